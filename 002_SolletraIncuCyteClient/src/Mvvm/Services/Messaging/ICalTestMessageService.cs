/*
 * Declares the prompts and refusals around device calibration tests. These are a notice when a
 * test starts, confirmations for the optics and fluorescence tests, and refusals when device
 * activity, automation mode, missing objectives or invalid licensing block a test. The two
 * confirmations are the only members returning bool, and they receive the device build type and
 * edition. The activity-based refusals receive the DeviceActivity that blocked the start, while
 * the automation-mode variants need only the owner.
 */
using System.ComponentModel;
using Solletra.IncuCyte.Models.Devices.Editions;
using Solletra.IncuCyte.Models.Devices.BuildTypes;
using Solletra.IncuCyte.Models.Devices;

namespace Solletra.IncuCyte.Client.Mvvm.Services.Messaging
{
    public interface ICalTestMessageService
    {
        /// <summary>
        /// The duration is a whole number of minutes computed by the caller. ObjectivesNotFound
        /// covers the case where that estimate cannot be made.
        /// </summary>
        [Description("Displayed when starting any calibration test")]
        void RunCalTest(
            object owner,
            int minutesForCalibration);

        [Description("Displayed when starting the optics calibration test")]
        bool ConfirmOpticsCalTest(object owner, BuildType buildType, IcEdition icEdition);

        [Description("Displayed when starting the fluorescence calibration test")]
        bool ConfirmFlrCalTest(object owner, BuildType buildType, IcEdition icEdition);

        /// <summary>
        /// Spatial, fluorescence, optics and all-tests each get a parallel member receiving the
        /// blocking activity, so the refusal can refer to the current device state.
        /// </summary>
        [Description("Displayed when attempting to start a spatial calibration test while the current device status does not allow it")]
        void SpatialCalTestNotAllowed(
            object owner,
            DeviceActivity activity);

        [Description("Displayed when attempting to start a fluorescence calibration test while the current device status does not allow it")]
        void FlrCalTestNotAllowed(
            object owner,
            DeviceActivity activity);

        [Description("Displayed when attempting to start an optics calibration test while the current device status does not allow it")]
        void OpticsCalTestNotAllowed(
            object owner,
            DeviceActivity activity);

        [Description("Displayed when attempting to start all calibration tests while the current device status does not allow it")]
        void RunAllCalTestNotAllowed(
            object owner,
            DeviceActivity activity);

        /// <summary>
        /// These four automation-mode refusals carry no activity value, because the mode alone is
        /// the reason for refusing.
        /// </summary>
        [Description("Displayed when attempting to start optics calibration test while the current device status does not allow it because automation is enabled")]
        void OpticsCalTestDisallowedInAutomationMode(
            object owner);

        [Description("Displayed when attempting to start spatial calibration test while the current device status does not allow it because automation is enabled")]
        void SpatialCalTestDisallowedInAutomationMode(
            object owner);

        [Description("Displayed when attempting to start fluorescence calibration test while the current device status does not allow it because automation is enabled")]
        void FlrCalTestDisallowedInAutomationMode(
            object owner);

        [Description("Displayed when attempting to start all calibration tests while the current device status does not allow it because automation is enabled")]
        void RunAllCalTestsDisallowedInAutomationMode(
            object owner);

        /// <summary>
        /// Takes only the owner. No objective list or count is passed.
        /// </summary>
        [Description("Displayed when there are no licensed objectives found for calibration test time estimations")]
        void ObjectivesNotFound(object owner);

        [Description( "Displayed when calibration is blocked because licensing is invalid" )]
        void LicensingInvalidBlocksCalibration(object owner);
    }
}
