/*
 * Answers questions about the device's state and downloads or removes app packages. Each
 * permission check builds its own list of blocking activity codes and passes it to
 * DeviceIsNotInListOfActivities. That method turns the event-based web service call into a task:
 * it stores a fresh completion source in a field, subscribes the completion handler, starts the
 * request and awaits the source. The handler completes the source and then unsubscribes itself.
 * GetStatusResultsOfOpticsTest uses the same steps but maps the code to an optics result, while
 * service availability, device information and package calls go over plain HTTP.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using Core;
using Core.OutputLoggers;
using WebServices.DTO;
using WebServices.IncuCyteWS.Standard;
using WebServices.Interfaces;
using WebServices.Implementations.Utilities;
using DeviceActivityTypeCode = WebServices.DTO.DeviceActivityTypeCode;

namespace WebServices.Implementations
{
    public class SystemStatusService : ISystemStatusService
    {
        private readonly IIncuCyteWsStandard _standardWs;
        /// <summary>
        /// Holds the completion source for the request in flight. Each query replaces it before
        /// starting, and the handler completes whichever source the field holds when the response
        /// arrives.
        /// </summary>
        private TaskCompletionSource<DeviceActivityTypeCode> _systemIdleStateTcs;

        public SystemStatusService(IIncuCyteWsStandard standardWs)
        {
            _standardWs = standardWs;
        }

        public async Task<bool> IsServiceAvailable()
        {
            // Reports true only for a success status from the standard endpoint. Any exception,
            // including a timeout after GetHttpClient's default 30 seconds, is logged and reported
            // as false.
            var httpClient = HttpClientUtility.GetHttpClient();

            try
            {
                var message = await httpClient.GetAsync(Constants.ServerBaseUrl + "standard.asmx");

                return message.IsSuccessStatusCode;
            }
            catch (Exception ex)
            {
                BasicLogger.LogException(ex, "ServiceException");
                return false;
            }
        }

        public async Task<bool> IsSystemIdle()
        {
            // Busy states only: errors, restarting, updating and an open front panel are absent,
            // so a device in DeviceError still reports idle.
            var notIdleTypeCodes = new List<DeviceActivityTypeCode>
            {
                DeviceActivityTypeCode.Scanning,
                DeviceActivityTypeCode.FluorescenceCalibration,
                DeviceActivityTypeCode.FrontSpatialCalibration,
                DeviceActivityTypeCode.MiddleSpatialCalibration,
                DeviceActivityTypeCode.RearSpatialCalibration,
                DeviceActivityTypeCode.ActivityPaused,
                DeviceActivityTypeCode.WarmingUp,
                DeviceActivityTypeCode.OpticsTest,
                DeviceActivityTypeCode.FrontSpatialConfirmTest,
                DeviceActivityTypeCode.MiddleSpatialConfirmTest,
                DeviceActivityTypeCode.RearSpatialConfirmTest,
                DeviceActivityTypeCode.PrintingVesselMarks
            };

            return await DeviceIsNotInListOfActivities(notIdleTypeCodes);
        }

        public async Task<bool> CanStartActivity()
        {
            // Holds the idle list plus DeviceError, Restarting, Updating, both mismatch errors,
            // FrontPanelOpen and RaidOffline, so an activity can start only from a state that is
            // neither busy nor in one of those conditions.
            var typeCodesWhenUnableToStartActivity = new List<DeviceActivityTypeCode>
            {
                DeviceActivityTypeCode.Scanning,
                DeviceActivityTypeCode.DeviceError,
                DeviceActivityTypeCode.FluorescenceCalibration,
                DeviceActivityTypeCode.FrontSpatialCalibration,
                DeviceActivityTypeCode.MiddleSpatialCalibration,
                DeviceActivityTypeCode.RearSpatialCalibration,
                DeviceActivityTypeCode.ActivityPaused,
                DeviceActivityTypeCode.WarmingUp,
                DeviceActivityTypeCode.OpticsTest,
                DeviceActivityTypeCode.FrontSpatialConfirmTest,
                DeviceActivityTypeCode.MiddleSpatialConfirmTest,
                DeviceActivityTypeCode.RearSpatialConfirmTest,
                DeviceActivityTypeCode.Restarting,
                DeviceActivityTypeCode.Updating,
                DeviceActivityTypeCode.OpticsMismatchError,
                DeviceActivityTypeCode.LampHouseMismatchError,
                DeviceActivityTypeCode.FrontPanelOpen,
                DeviceActivityTypeCode.RaidOffline,
                DeviceActivityTypeCode.PrintingVesselMarks
            };


            return await DeviceIsNotInListOfActivities(typeCodesWhenUnableToStartActivity);
        }

        public async Task<bool> CanStartOpticsReconfiguration()
        {
            // Matches the start-activity list minus the optics and lamp house mismatch errors and
            // FrontPanelOpen, so reconfiguration is allowed in those three states while a new
            // activity is not.
            var typeCodesWhenUnableToStartOpticsReconfiguration = new List<DeviceActivityTypeCode>
            {
                DeviceActivityTypeCode.ActivityPaused,
                DeviceActivityTypeCode.FluorescenceCalibration,
                DeviceActivityTypeCode.FrontSpatialCalibration,
                DeviceActivityTypeCode.MiddleSpatialCalibration,
                DeviceActivityTypeCode.RearSpatialCalibration,
                DeviceActivityTypeCode.DeviceError,
                DeviceActivityTypeCode.OpticsTest,
                DeviceActivityTypeCode.FrontSpatialConfirmTest,
                DeviceActivityTypeCode.MiddleSpatialConfirmTest,
                DeviceActivityTypeCode.RearSpatialConfirmTest,
                DeviceActivityTypeCode.Scanning,
                DeviceActivityTypeCode.PrintingVesselMarks,
                DeviceActivityTypeCode.Restarting,
                DeviceActivityTypeCode.Updating,
                DeviceActivityTypeCode.WarmingUp,
                DeviceActivityTypeCode.RaidOffline
            };

            return await DeviceIsNotInListOfActivities(typeCodesWhenUnableToStartOpticsReconfiguration);
        }

        /// <summary>
        /// Returns true when the current activity code is absent from the given list. A cancelled
        /// request makes the await throw TaskCanceledException, and a failed one rethrows the
        /// service error, so callers see an exception rather than false.
        /// </summary>
        public async Task<bool> DeviceIsNotInListOfActivities(List<DeviceActivityTypeCode> activeTypeCodes)
        {
            // This must be assigned before the request starts, because the handler reads the field
            // when the response arrives.
            _systemIdleStateTcs = new TaskCompletionSource<DeviceActivityTypeCode>();

            // The handler removes itself after one response, so each query subscribes again. If it
            // did not, handlers would pile up, and later responses would try to complete an
            // already completed source, which throws.
            _standardWs.Connection.GetDeviceActivityCompleted += ConnectionOnGetDeviceActivityCompleted;
            _standardWs.Connection.GetDeviceActivityAsync();

            var systemIdelType = await _systemIdleStateTcs.Task;
            return !activeTypeCodes.Contains(systemIdelType);
        }

        public async Task<OpticsTestResults> GetStatusResultsOfOpticsTest()
        {
            _systemIdleStateTcs = new TaskCompletionSource<DeviceActivityTypeCode>();

            _standardWs.Connection.GetDeviceActivityCompleted += ConnectionOnGetDeviceActivityCompleted;
            _standardWs.Connection.GetDeviceActivityAsync();

            var currentStatus = await _systemIdleStateTcs.Task;

            // This uses the same completion steps as the list checks, so cancellation and service
            // errors surface the same way here.
            return GetCurrentOpticsTestResult(currentStatus);
        }

        /// <summary>
        /// Any activity other than the three listed, including busy states, maps to Success; warming up
        /// means the check has no result yet.
        /// </summary>
        private OpticsTestResults GetCurrentOpticsTestResult(DeviceActivityTypeCode currentStatus)
        {
            if (currentStatus == DeviceActivityTypeCode.LampHouseMismatchError)
                return OpticsTestResults.LamphouseMismatch;

            if (currentStatus == DeviceActivityTypeCode.OpticsMismatchError)
                return OpticsTestResults.Failed;

            if (currentStatus == DeviceActivityTypeCode.WarmingUp)
                return OpticsTestResults.Unknown;

            return OpticsTestResults.Success;
        }

        private void ConnectionOnGetDeviceActivityCompleted(
            object sender,
            GetDeviceActivityCompletedEventArgs args)
        {
            // Exactly one of cancelled, faulted or result is set, so the awaiting caller resumes
            // in every case.
            if (args.Cancelled)
                _systemIdleStateTcs.SetCanceled();
            else if (args.Error != null)
            {
                _systemIdleStateTcs.SetException(args.Error);
                BasicLogger.LogException(args.Error, "Exception");
            }
            else
                _systemIdleStateTcs.SetResult(args.Result.Value);
            // This runs after every outcome, so one subscription handles exactly one response.
            _standardWs.Connection.GetDeviceActivityCompleted -= ConnectionOnGetDeviceActivityCompleted;
        }

        public async Task<bool> GetPowerdownAvailability()
        {
            // Matches the start-activity list minus DeviceError and both mismatch errors, so
            // power-down is offered in those error states but not while busy, restarting,
            // updating, with the front panel open or with RAID offline.
            var typeCodesWhenUnableToPowerDown = new List<DeviceActivityTypeCode>
            {
                DeviceActivityTypeCode.Scanning,
                DeviceActivityTypeCode.FluorescenceCalibration,
                DeviceActivityTypeCode.FrontSpatialCalibration,
                DeviceActivityTypeCode.MiddleSpatialCalibration,
                DeviceActivityTypeCode.RearSpatialCalibration,
                DeviceActivityTypeCode.ActivityPaused,
                DeviceActivityTypeCode.WarmingUp,
                DeviceActivityTypeCode.OpticsTest,
                DeviceActivityTypeCode.FrontSpatialConfirmTest,
                DeviceActivityTypeCode.MiddleSpatialConfirmTest,
                DeviceActivityTypeCode.RearSpatialConfirmTest,
                DeviceActivityTypeCode.Restarting,
                DeviceActivityTypeCode.Updating,
                DeviceActivityTypeCode.FrontPanelOpen,
                DeviceActivityTypeCode.RaidOffline,
                DeviceActivityTypeCode.PrintingVesselMarks
            };

            return await DeviceIsNotInListOfActivities(typeCodesWhenUnableToPowerDown);
        }

        public async Task<DeviceInformationDto> GetZoomInformation()
        {
            // GetObjectFromServer logs a failure and rethrows it wrapped in an AggregateException,
            // so no default object is returned on error.
            return await HttpClientUtility.GetObjectFromServer<DeviceInformationDto>(
                Constants.FrontPanelApiUrl + "SystemStatus/DeviceInfo");
        }

        public async Task DownloadNewApk(string apkPath, string apkName)
        {
            // The package is fetched from the server root under its own name, with a 180-second
            // timeout instead of the default 30.
            HttpResponseMessage getResult = await HttpClientUtility.GetHttpClient(180).GetAsync(Constants.ServerBaseUrl + apkName);

            // A non-success status is only logged: no file is written and the caller gets no
            // exception.
            if (getResult.IsSuccessStatusCode)
            {
                // FileMode.Create replaces any existing file of the same name in apkPath.
                using (var fileStream = new System.IO.FileStream(System.IO.Path.Combine(apkPath, apkName), System.IO.FileMode.Create, System.IO.FileAccess.Write))
                {
                    try
                    {
                        await getResult.Content.CopyToAsync(fileStream);
                    }
                    catch (Exception ex)
                    {
                        // Copy failures are logged and then rethrown unchanged, so the caller
                        // still sees the original exception.
                        BasicLogger.LogException(ex, "DownloadError");
                        throw;
                    }
                    finally
                    {
                        fileStream.Close();
                    }
                }
            }
            else
            {
                BasicLogger.LogInfo("DownloadError", $"Status Code: {getResult.StatusCode}");
            }
        }

        public async Task<bool> DeleteOldApk(string apkPath, string apkName)
        {
            try
            {
                // Asks the server to delete the package by name, with a 10-second timeout.
                var result = await HttpClientUtility.GetHttpClient(10).DeleteAsync(Constants.FrontPanelApiUrl + "Apk?filePath=" + apkName);

                // The local file is removed before the status is checked, so a rejected server
                // delete still removes the local copy and then returns false through the catch. A
                // missing local file does not throw.
                System.IO.File.Delete(System.IO.Path.Combine(apkPath, apkName));

                result.EnsureSuccessStatusCode();

                return true;
            }
            catch (Exception ex)
            {
                // Any failure, whether from the network, the file or the status, is logged and
                // reported as false.
                BasicLogger.LogException(ex, "DeleteApkException");
                return false;
            }
        }
    }
}
