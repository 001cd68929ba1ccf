/*
 * Runs spatial calibration tests for a chosen drawer position over the standard web-service
 * connection and reads per-position results from the front-panel API. RunTest wraps the
 * connection's async call and completed event in a Task through a TaskCompletionSource held in a
 * field, which the handler settles before removing itself.
 */
using System.Threading.Tasks;
using Core.OutputLoggers;
using WebServices.DTO;
using WebServices.Implementations.Utilities;
using WebServices.IncuCyteWS.Standard;
using WebServices.Interfaces;
using Constants = Core.Constants;

namespace WebServices.Implementations
{
    public class SpatialCalibrationTestsService : ISpatialCalibrationTestsService
    {
        private readonly IIncuCyteWsStandard _standardWs;

        private TaskCompletionSource<bool> _tcs;

        public SpatialCalibrationTestsService(IIncuCyteWsStandard standardWs)
        {
            _standardWs = standardWs;
        }

        /// <summary>
        /// The three result getters differ only in the drawerPosition query value: 1 here, 2 for
        /// middle, 3 for rear.
        /// </summary>
        public async Task<TestResultsDto> GetFrontResults()
        {
            return await HttpClientUtility.GetObjectFromServer<TestResultsDto>(Constants.FrontPanelApiUrl + "CalibrationResults/Spatial?drawerPosition=1", 30);
        }

        public async Task<TestResultsDto> GetMiddleResults()
        {
            return await HttpClientUtility.GetObjectFromServer<TestResultsDto>(Constants.FrontPanelApiUrl + "CalibrationResults/Spatial?drawerPosition=2", 30);
        }

        public async Task<TestResultsDto> GetRearResults()
        {
            return await HttpClientUtility.GetObjectFromServer<TestResultsDto>(Constants.FrontPanelApiUrl + "CalibrationResults/Spatial?drawerPosition=3", 30);
        }

        public Task RunTest(DrawerPositionCode selectedTray, bool runConfirmTests)
        {
            // A new source per run; calling RunTest again before completion replaces the one the
            // handler will settle.
            _tcs = new TaskCompletionSource<bool>();
            _standardWs.Connection.RunSpatialCalTestsCompleted += ConnectionOnRunTestsCompleted;
            // selectedTray and runConfirmTests pass straight through to the service call; the
            // subscription above must come first to catch its completion.
            _standardWs.Connection.RunSpatialCalTestsAsync(selectedTray, runConfirmTests);

            return _tcs.Task;
        }

        private void ConnectionOnRunTestsCompleted(object sender, WebServices.IncuCyteWS.Standard.RunSpatialCalTestsCompletedEventArgs args)
        {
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

            _standardWs.Connection.RunSpatialCalTestsCompleted -= ConnectionOnRunTestsCompleted;
        }
    }
}
