/*
 * Runs DetectFilterModuleController twice against one set of mocked filter-module API, messenger
 * and device-status hub. In the first run the expected and detected cubes differ, the user
 * accepts, the device is reset and the optics check is signalled. The mocked check raises status
 * events on the hub, and the last activity it raises decides the result the messenger shows. The
 * second run reuses every mock with matching cube ids, so the call counts checked at the end cover
 * both runs.
 */
using System.Threading.Tasks;
using Moq;
using Solletra.IncuCyte.Apis;
using Solletra.IncuCyte.Hubs.Clients;
using Solletra.IncuCyte.Models.Devices;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Win.MainViews.Admin;
using Solletra.Mvvm.Services;
using Xunit;

namespace Solletra.IncuCyte.Win.Tests
{
    /// <summary>
    /// Detecting the optical module. A changed module the user accepts resets the device and
    /// runs the optics check; the device status the check reports decides the result shown.
    /// </summary>
    public class DetectFilterModuleTests
    {
        /// <summary>
        /// Expected cube id 1 against a detected id of detectedId: 2 gives differing ids, while 1
        /// gives equal ids, which the second run relies on counting as no change.
        /// </summary>
        private static ExpectedAndDetectedCube Cubes(int detectedId) =>
            new ExpectedAndDetectedCube(new CubeState(1, "Green/Red", new CubeColorStateSet()),
                new CubeState(detectedId, "Orange/NIR", new CubeColorStateSet()), true);

        [Fact]
        public async Task AcceptedNewModuleRunsTheOpticsCheckAndReportsItsOutcome()
        {
            var hub = new Mock<IDeviceStatusHubClientWithEvents>();
            var api = new Mock<IFilterModuleApi>();
            api.Setup(a => a.DetectFilterModuleChanged()).ReturnsAsync(Cubes(2));
            api.Setup(a => a.ResetDeviceForNewFilterModule()).ReturnsAsync(true);
            // Events are raised synchronously, before the task is returned, so the controller must
            // already be subscribed to DeviceStatusChanged when it signals; OpticsTest comes first
            // and LampHouseMismatchError is the last status it sees.
            api.Setup(a => a.SignalOpticsCheck()).Returns(() =>
            {
                foreach (var activity in new[] { DeviceActivityTypeCode.OpticsTest, DeviceActivityTypeCode.LampHouseMismatchError })
                    hub.Raise(h => h.DeviceStatusChanged += null, hub.Object, new DeviceStatusState { DeviceActivity = activity });
                return Task.FromResult(true);
            });
            var messages = new Mock<IDetectFilterModuleMessengerService>();
            // Only this exact pair, expected name then detected name, returns true; any other
            // arguments get Moq's default false and the module would count as declined.
            messages.Setup(m => m.AskUserToAcceptNewCube("Green/Red", "Orange/NIR")).Returns(true);

            await new DetectFilterModuleController(messages.Object, api.Object, new Mock<IWaitService>().Object, hub.Object, 5000,
                SessionTypeCode.Device.ToSessionType()).CheckFilterModuleAndPromptUserForAnyActions();

            // The mismatch activity must map to LamphouseMismatch, shown with the detected cube's
            // name.
            messages.Verify(m => m.DisplaySuccessOrFailMessage(OpticsTestResults.LamphouseMismatch, "Orange/NIR"));

            // The same module again: nothing is reset, the user is told it has not changed.
            api.Setup(a => a.DetectFilterModuleChanged()).ReturnsAsync(Cubes(1));
            await new DetectFilterModuleController(messages.Object, api.Object, new Mock<IWaitService>().Object, hub.Object, 5000,
                SessionTypeCode.Device.ToSessionType()).CheckFilterModuleAndPromptUserForAnyActions();
            messages.Verify(m => m.DisplayDetectedCubeNotChanged("Orange/NIR"));
            // Once counts calls from both runs on the shared mock, so a reset during the unchanged
            // run would make the count two and fail.
            api.Verify(a => a.ResetDeviceForNewFilterModule(), Times.Once);
        }
    }
}
