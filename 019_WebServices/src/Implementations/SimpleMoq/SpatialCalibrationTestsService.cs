/*
 * Implements ISpatialCalibrationTestsService by sleeping on thread-pool tasks. RunTest ignores its
 * tray and flag and only waits two seconds. The front, middle and rear getters each wait two
 * seconds and then return a new TestResultHelper result, so the three positions do not depend on
 * each other or on any earlier RunTest call.
 */
namespace WebServices.Implementations.SimpleMoq
{
	using System.Threading;
	using System.Threading.Tasks;

	using WebServices.DTO;
	using WebServices.IncuCyteWS.Standard;
	using WebServices.Interfaces;

	public class SpatialCalibrationTestsService : ISpatialCalibrationTestsService
    {
	    public Task RunTest(DrawerPositionCode selectedTray, bool runConfirmTests)
	    {
		    return Task.Run(() =>
				{
					Thread.Sleep(2000);
				});
	    }

	    public Task<TestResultsDto> GetFrontResults()
	    {
		    return Task.Run(() =>
			    {
					Thread.Sleep(2000);
				    // Each call draws its results again, so two reads of the same position can
				    // differ.
				    var frontResults = TestResultHelper.GetRandomTestResultsForTurret();
				    return frontResults;
			    });
	    }

	    public Task<TestResultsDto> GetMiddleResults()
	    {
		    return Task.Run(() =>
			    {
					Thread.Sleep(2000);
				    var middleResults = TestResultHelper.GetRandomTestResultsForTurret();
				    return middleResults;
			    });
	    }

	    public Task<TestResultsDto> GetRearResults()
	    {
		    return Task.Run(() =>
			    {
					Thread.Sleep(2000);
				    var rearResults = TestResultHelper.GetRandomTestResultsForTurret();
				    return rearResults;
			    });
	    }
    }
}
