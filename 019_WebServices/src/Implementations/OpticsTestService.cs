/*
 * Runs the optics calibration through the standard web-service connection and reads the results
 * back with a GET of CalibrationResults/Optics. RunTest returns a task from a new
 * TaskCompletionSource that the completed-event handler finishes; the source is kept in a field
 * because the handler has no other way to reach it.
 */
using System.Threading.Tasks;
using Core.OutputLoggers;
using WebServices.DTO;
using WebServices.Implementations.Utilities;
using WebServices.Interfaces;
using Constants = Core.Constants;

namespace WebServices.Implementations
{
    public class OpticsTestService : IOpticsTestService
    {
        private readonly IIncuCyteWsStandard _standardWs;

        private TaskCompletionSource<bool> _tcs;

        public OpticsTestService(IIncuCyteWsStandard standardWs)
        {
            _standardWs = standardWs;
        }

        public async Task<TestResultsDto> GetResults()
        {
            return await HttpClientUtility.GetObjectFromServer<TestResultsDto>(Constants.FrontPanelApiUrl + "CalibrationResults/Optics", 30);
        }

        public Task RunTest()
        {
            _tcs = new TaskCompletionSource<bool>();
            // Hooked up before RunOpticsCalTestsAsync so the completion event cannot fire with no
            // listener.
            _standardWs.Connection.RunOpticsCalTestsCompleted +=ConnectionOnRunTestsCompleted;
            _standardWs.Connection.RunOpticsCalTestsAsync();

            return _tcs.Task;
        }

        private void ConnectionOnRunTestsCompleted(object sender, WebServices.IncuCyteWS.Standard.RunOpticsCalTestsCompletedEventArgs args)
        {
            if(args.Cancelled)
            {
                _tcs.SetCanceled();
            }
            else if(args.Error != null)
            {
                _tcs.SetException(args.Error);
                BasicLogger.LogException(args.Error, "Exception");
            }
            else
            {
                _tcs.SetResult(true);
            }

            // Removed after each run so the next RunTest leaves only one handler attached.
            _standardWs.Connection.RunOpticsCalTestsCompleted -= ConnectionOnRunTestsCompleted;
        }
    }
}
