/*
 * Implements IRaidService without touching any device: each call blocks a thread-pool task for a
 * fixed time, and GetResults then returns details from Helpers.DummyResults with a randomly chosen
 * status.
 */
namespace WebServices.Implementations.SimpleMoq
{
	using System.Threading;
	using System.Threading.Tasks;

	using WebServices.DTO;
	using WebServices.Interfaces;

	public class RaidService : IRaidService
    {
	    public Task<RaidStatusDto> GetResults()
	    {
		    return Task.Run(() =>
			    {
					Thread.Sleep(2000);
					var results = new RaidStatusDto
					{
						ResultDetails = Helpers.DummyResults,
					};

				    // Next(0, 4) yields 0 to 3, one value per case, so Fail, Optimal, SubOptimal
				    // and a null status each come up about one time in four.
				    var random = new System.Random().Next(0, 4);
					switch (random)
					{
						case 0:
						results.RaidStatus = RaidStatus.Fail;
						break;
						case 1:
						results.RaidStatus = RaidStatus.Optimal;
							break;
						case 2:
						results.RaidStatus = RaidStatus.SubOptimal;
						break;
						case 3:
						results.RaidStatus = null;
						break;
					}

				    return results;
			    });
	    }

	    public Task SilenceAlarm()
	    {
			return Task.Run(() =>
				{
					Thread.Sleep(500);
				});
	    }
    }
}
