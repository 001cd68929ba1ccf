/*
 * Sends system tool commands to the device's HTTP API through HttpClientUtility, using its default
 * 30-second timeout. Commands with no reply use the post or put helpers, whose tasks fault when
 * the status is not a success. Queries use GET and parse the JSON body into the return type;
 * failures are logged and rethrown wrapped in an AggregateException.
 */
using System.Threading.Tasks;
using Core;
using WebServices.DTO;
using WebServices.Interfaces;
using WebServices.Implementations.Utilities;

namespace WebServices.Implementations
{
    public class SystemToolsService : ISystemToolsService
    {
        /// <summary>
        /// Zero is sent as the delay in both the shutdown and the restart request.
        /// </summary>
        private const int DelayMs = 0;
        private const string UserName = "Front Panel";

        public async Task DisengageGantryLockPin()
        {
            // Json.NET serializes a null body as the JSON literal null, so the request still
            // carries a JSON body.
            await HttpClientUtility.PutAndEnsureSuccessAsync(
                Constants.SystemToolApiUrl + "DisengageGantryLockPin", null);
        }

        public async Task ShutDownController()
        {
            // Shutdown and restart post to the same endpoint and differ only in Mode.
            var dto = new PowerDownRequest() {Mode = PowerDownModeCode.ShutDown, Delay_MS = DelayMs, UserName = UserName};

            await HttpClientUtility.PostAndEnsureSuccessAsync(
                Constants.DeviceApiUrl + "reshut", dto);
        }

        public async Task RestartController()
        {
            var dto = new PowerDownRequest() {Mode = PowerDownModeCode.Restart, Delay_MS = DelayMs, UserName = UserName};

            await HttpClientUtility.PostAndEnsureSuccessAsync(
                Constants.DeviceApiUrl + "reshut", dto);
        }

        public async Task WarmupController()
        {
            await HttpClientUtility.PostAndEnsureSuccessAsync(
                Constants.SystemToolApiUrl + "WarmupController", null);
        }

        public async Task<DetectFilterModuleDto> DetectFilterModule()
        {
            return await HttpClientUtility.GetObjectFromServer<DetectFilterModuleDto>(
                Constants.SystemToolApiUrl + "getdetectedfiltermodule");
        }

        public async Task<bool> ResetFilterModule()
        {
            // This is a GET whose JSON body is parsed as a bool.
            return await HttpClientUtility.GetObjectFromServer<bool>(
                Constants.SystemToolApiUrl + "resetdevice");
        }

        public async Task<bool> SignalOpticsCheck()
        {
            return await HttpClientUtility.GetObjectFromServer<bool>(
                Constants.SystemToolApiUrl + "signalopticscheck");
        }
    }
}
