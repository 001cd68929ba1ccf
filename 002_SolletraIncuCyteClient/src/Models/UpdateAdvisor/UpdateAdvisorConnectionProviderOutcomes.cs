/*
 * Receives each possible outcome of a connection attempt and reports it as a message through the
 * supplied output callback. Only a completed connection sets IsSuccessful, so the caller can read
 * that flag after the attempt to tell success from any failure path.
 */
using System;
using Solletra.IncuCyte.Activities.Connections;
using Solletra.IncuCyte.Models.Devices;
using Solletra.IncuCyte.Models.Domain;

namespace Solletra.IncuCyte.Client.Models.UpdateAdvisor
{
    public class UpdateAdvisorConnectionProviderOutcomes : IIncuCyteConnectionProviderOutcomes
    {
        public Action<object> Output { get; }
        public bool IsSuccessful { get; private set; }

        public UpdateAdvisorConnectionProviderOutcomes(Action<object> output)
        {
            // The output callback is required because every handler writes through it.
            SnAssert.NotNull(output);
            this.Output = output;
        }

        public void OnConnectCompleted(ConnectState val)
        {
            this.Output("Connection Successful");
            // IsSuccessful has a private setter and is set only here, so it stays false unless
            // this callback runs.
            this.IsSuccessful = true;
        }
        
        public void OnDeviceError(DeviceCriticalErrorState val)
        {
            Output($"The ConnectState response returned indicates the device is in an ErrorState: {nameof(DeviceCriticalErrorState)}.{val}");
        }

        public void OnExceptionPingFailed()
        {
            Output("Unable to find device: Ping failed");
        }

        public void OnExceptionPingSucceeded(Exception val)
        {
            Output("Error connecting to device (but Ping succeeded)");
            // The exception object itself is passed to the output after the text, leaving its
            // formatting to the receiver.
            Output(val);
        }

        public void OnLoginFailed()
        {
            Output("An UnauthorizedAccessException was thrown, indicating the login failed");
        }

        public void OnNotConnectable(ConnectState val)
        {
            // The client version is parsed from the assembly's informational version string so
            // that it can be shown alongside the server's reported web version and minimum GUI
            // version.
            var clientVersion = new IncuCyteVersion(AssemblyInformationalVersion.ClientVersionString);
            this.Output($"Invalid Version: Your client version is '{clientVersion}', but the test server is '{val.WebVersion}' with a minimum required version of '{val.MinimumGuiVersion}'");
        }

        public void OnUpdating()
        {
            Output("Response indicates that the device is updating");
        }

        public void OnWebMethodNotFound()
        {
            Output("Connection failed: Response indicates that the Controller webservice method was not found");
        }
    }
}
