/*
 * Runs the fluorescence calibration over the standard web-service connection and fetches its
 * results from the front-panel API. RunTest adapts the connection's event-based call into a Task:
 * it creates a fresh completion source, subscribes the handler, starts the call and returns the
 * task. The handler later settles that task and unsubscribes.
 */
using System.Threading.Tasks;
using Core.OutputLoggers;
using WebServices.DTO;
using WebServices.Implementations.Utilities;
using WebServices.Interfaces;
using Constants = Core.Constants;

namespace WebServices.Implementations
{
    public class FluorescenceCalibrationService : IFluorescenceCalibrationService
    {
        private readonly IIncuCyteWsStandard _standardWs;

        private TaskCompletionSource<bool> _tcs;

        public FluorescenceCalibrationService(IIncuCyteWsStandard standardWs)
        {
            _standardWs = standardWs;
        }

        public async Task<TestResultsDto> GetResults()
        {
            return await HttpClientUtility.GetObjectFromServer<TestResultsDto>(Constants.FrontPanelApiUrl + "CalibrationResults/Fluorescence", 30);
        }

        public Task RunTest()
        {
            _tcs = new TaskCompletionSource<bool>();
            // Subscribed before the call starts so a fast completion is not missed.
            _standardWs.Connection.RunFlrCalTestsCompleted += ConnectionOnRunFlrCalTestsCompleted;
            _standardWs.Connection.RunFlrCalTestsAsync();

            return _tcs.Task;
        }

        private void ConnectionOnRunFlrCalTestsCompleted(object sender, WebServices.IncuCyteWS.Standard.RunFlrCalTestsCompletedEventArgs args)
        {
            // Checked in order cancellation, error, success; an error also gets logged.
            if (args.Cancelled)
            {
                _tcs.SetCanceled();
            }
            else if (args.Error != null)
            {
                _tcs.SetException(args.Error);
                BasicLogger.LogException(args.Error, "Exception");
            }
            else
            {
                _tcs.SetResult(true);
            }

            _standardWs.Connection.RunFlrCalTestsCompleted -= ConnectionOnRunFlrCalTestsCompleted;
        }
    }
}
