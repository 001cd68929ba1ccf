/*
 * Registers a mocked ICalTestMessageService in DevExpress's process-wide ServiceContainer.Default
 * and takes it out again in finally, so later tests do not get it. The API mock gives a device
 * session, valid licensing, a current cube and a 12-minute calibration time. RunTest is called
 * twice on one FLRCalTests: while the device is scanning it must refuse, and once the device is
 * idle it must start the calibration and report its length.
 */
using DevExpress.Mvvm;
using Moq;
using Solletra.IncuCyte.Apis;
using Solletra.IncuCyte.Client.Mvvm.Services.Messaging;
using Solletra.IncuCyte.Models.Devices;
using Solletra.IncuCyte.Models.Devices.BuildTypes;
using Solletra.IncuCyte.Models.Devices.Editions;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Win.MainViews.Admin.DeviceTests;
using Xunit;

namespace Solletra.IncuCyte.Win.Tests
{
    /// <summary>
    /// The fluorescence calibration starts on the device only while its activity allows a
    /// calibration and the user confirms the tray; the user is told how long it takes.
    /// </summary>
    public class FlrCalTestTests
    {
        [Fact]
        public void CalibrationRunsOnlyWhenTheDeviceActivityAllowsIt()
        {
            var messages = new Mock<ICalTestMessageService>();
            // Confirmation succeeds for any arguments, so the device activity alone decides the
            // outcome.
            messages.Setup(m => m.ConfirmFlrCalTest(It.IsAny<object>(), It.IsAny<BuildType>(), It.IsAny<IcEdition>())).Returns(true);
            // The messenger verifications can only pass if FLRCalTests finds its message service
            // in this default container.
            ServiceContainer.Default.RegisterService(messages.Object);
            var api = new Mock<IFlrCalTestApi>();
            api.Setup(a => a.SessionType()).Returns(SessionTypeCode.Device.ToSessionType());
            api.Setup(a => a.IsLicensingValid()).Returns(true);
            api.Setup(a => a.GetCurrentCube()).Returns(new Cube(new CubeState(1, "Green/Red", new CubeColorStateSet())));
            api.Setup(a => a.FlrCalTestMinutesForCalibration()).Returns(12);
            // The setup matches the argument false exactly; a call with true would get Moq's
            // default value instead.
            api.Setup(a => a.DeviceActivity(false)).Returns(DeviceActivityTypeCode.Scanning.ToDeviceActivity());
            try
            {
                using (var tests = new FLRCalTests())
                {
                    tests.LoadContext(api.Object, null, null);
                    tests.RunTest();
                    api.Verify(a => a.RunFlrCalTest(), Times.Never);
                    // The refusal message receives the control itself as its owner.
                    messages.Verify(m => m.FlrCalTestNotAllowed(tests, It.IsAny<DeviceActivity>()));

                    // A new setup for the same call replaces the earlier one, so the second
                    // RunTest sees Idle.
                    api.Setup(a => a.DeviceActivity(false)).Returns(DeviceActivityTypeCode.Idle.ToDeviceActivity());
                    tests.RunTest();
                    // Once counts both runs, which also shows that the scanning run started
                    // nothing.
                    api.Verify(a => a.RunFlrCalTest(), Times.Once);
                    // The minutes from FlrCalTestMinutesForCalibration are passed through to the
                    // message.
                    messages.Verify(m => m.RunCalTest(tests, 12));
                }
            }
            finally
            {
                // Runs even when an assertion throws, so the registration never outlives the test.
                ServiceContainer.Default.UnregisterService(messages.Object);
            }
        }
    }
}
