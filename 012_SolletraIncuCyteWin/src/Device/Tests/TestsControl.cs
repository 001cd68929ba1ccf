/*
 * Hosts three calibration test panels (optics, spatial, fluorescence) and a toolbar that drives
 * them through one ICalTestsApi. LoadContext stores the api and gives each panel its own sub-api
 * plus the build type and edition, while a null api clears every panel instead. Single-test
 * buttons hand off to their panel's RunTest. The run-all button passes a series of gates, asks the
 * user to confirm tray position, then starts all tests and reports the summed time estimate.
 * BuildType and IcEdition are cached by RefreshContext and later passed to the tray-position
 * dialog.
 */
using System;
using Solletra.IncuCyte.Apis;
using Solletra.IncuCyte.Models.Devices;
using Solletra.IncuCyte.Win.Controls;
using Solletra.IncuCyte.Win.MainViews.Admin.CalTestViewer;
using Solletra.IncuCyte.Win.MainViews.Admin.DeviceTests;
using Solletra.IncuCyte.Win.Properties;
using Solletra.Mvvm.Services;
using DevExpress.Mvvm;
using Solletra.IncuCyte.Client.Mvvm.Services.Messaging;
using Solletra.IncuCyte.Models.Devices.Drawers;
using Solletra.IncuCyte.Models.Devices.Editions;
using Solletra.IncuCyte.Models.Devices.Models;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Win.MainViews.Admin;

namespace Solletra.IncuCyte.Win.Device.Tests
{
    public partial class TestsControl : IcControlBase
    {
        /// <summary>
        /// Null means no device context; the refresh and run-all handlers return early in that
        /// case.
        /// </summary>
        private ICalTestsApi _api;
        /// <summary>
        /// Cached with IcEdition by RefreshContext and reused by ConfirmTrayInPosition, so the
        /// dialog sees the values from the last load or refresh.
        /// </summary>
        IncuCyte.Models.Devices.BuildTypes.BuildType BuildType;
        IcEdition IcEdition;

        private void RefreshContext()
        {
            // Callers only reach here after storing a non-null _api, so the assertion guards that
            // order.
            SnAssert.NotNull(_api);
            // Read once so all three panels load with the same build type and edition.
            BuildType = _api.OpticsApi().GetHardwareConfig().BuildType;
            IcEdition = _api.GetIcEdition();
            _opticsTests1.LoadContext(_api.OpticsApi(), BuildType, IcEdition);
            _spatialCalTests1.LoadContext(_api.SpatialApi(), BuildType, IcEdition);
            _flrCalTests1.LoadContext(_api.FlrApi(), BuildType, IcEdition);
        }

        #region IIcDataContextControl

        public void LoadContext(ICalTestsApi iCalTestsApi)
        {
            // A null api detaches the control: the field is cleared before the panels, so later
            // toolbar clicks find no api and do nothing.
            if (iCalTestsApi == null)
            {
                _api = null;
                ClearContext();
                return;
            }
            _api = iCalTestsApi;
            RefreshContext();

        }

        public void ClearContext()
        {
            _opticsTests1.ClearContext();
            _spatialCalTests1.ClearContext();
            _flrCalTests1.ClearContext();
        }

        #endregion

        #region EVENTS

        private void _refreshButton_Click(object sender, EventArgs e)
        {
            if (_api == null) return;
            RefreshContext();
        }

        private void _viewCalTests_Click(object sender, EventArgs e)
        {
            // The finally block hides the indicator even if building or loading the viewer throws.
            IWaitService waitService = ServiceContainer.Default.GetService<IWaitService>(ServiceSearchMode.PreferLocal);
            try
            {
                waitService.ShowIndicator("Opening Calibration");
                CalTestViewerForm viewer = new CalTestViewerForm();
                viewer.LoadContext(_api.ViewableCalTestsApi());
                viewer.Show();
            }
            finally
            {
                waitService.HideIndicator();
            }
        }

        private void _opticsTestBtn_Click(object sender, EventArgs e)
        {
            _opticsTests1.RunTest();
        }

        private void _spatialCalBtn_Click(object sender, EventArgs e)
        {
            _spatialCalTests1.RunTest();
        }

        private void _flrCalBtn_Click(object sender, EventArgs e)
        {
            _flrCalTests1.RunTest();
        }
        private void _allTestBtn_Click(object sender, EventArgs e)
        {
            // Gates run in order: demo session, licensing, automation mode, then device activity.
            // The first one that fails shows its message and stops, so a demo session never
            // reaches the licensing check.
            if (_api == null) return;

            if (_api.SessionType().IsDemo)
            {
                ServiceContainer.Default.GetRequiredService<IDemoMessageService>().CannotRunAllCalTests(this);
                return;
            }

            if (!_api.IsLicensingValid())
            {
                ServiceContainer.Default.GetRequiredService<ICalTestMessageService>().LicensingInvalidBlocksCalibration(this);
                return;
            }

            if (_api.GetIsAutomationMode())
            {
                ServiceContainer.Default.GetRequiredService<ICalTestMessageService>().RunAllCalTestsDisallowedInAutomationMode(this);
                return;
            }

            DeviceActivity deviceActivity = _api.DeviceActivity(false);

            // All three test kinds must be allowed; otherwise the whole activity goes to the
            // message so it can describe what blocks the run.
            if (deviceActivity.IsFlrCalTestAllowed &&
                deviceActivity.IsOpticsCalTestAllowed &&
                deviceActivity.IsSpatialCalTestAllowed)
            {
                int minutes = 0;
                int optMins = 0;
                int spatialMins = 0;

                // Both estimates are read before the tray dialog opens, so a missing objective
                // aborts before the user is asked anything.
                try
                {
                    minutes = _api.FlrApi().FlrCalTestMinutesForCalibration();
                    optMins = _api.OpticsApi().OpticsCalTestMinutesForCalibration();
                }
                catch (ObjectiveNotFoundException)
                {
                    ServiceContainer.Default.GetRequiredService<ICalTestMessageService>().ObjectivesNotFound(this);
                    return;
                }

                AllCalTestLaunchConfig launchConfig = ConfirmTrayInPosition();

                // A null config or RunTest false means the user declined, and nothing starts.
                if (launchConfig != null && launchConfig.RunTest)
                {
                    IcModel icModel = _api.GetIcModel();
                    spatialMins = _api.SpatialApi().SpatialCalTestMinutesForCalibration(launchConfig.Confirm, DrawerTrayPositionCode.Front);

                    // Example: front 10, middle 12, rear 12 minutes gives 34 when the model counts
                    // middle and rear trays, else only the front's 10.
                    if (icModel.SpatialCalTestTimeIncludesMiddleAndRearTray)
                    {
                        spatialMins += _api.SpatialApi().SpatialCalTestMinutesForCalibration(launchConfig.Confirm, DrawerTrayPositionCode.Middle);
                        spatialMins += _api.SpatialApi().SpatialCalTestMinutesForCalibration(launchConfig.Confirm, DrawerTrayPositionCode.Rear);
                    }

                    // Example: fluorescence 20 + optics 15 + spatial 34 = 69 minutes, shown only
                    // after RunAllCalTests has been called.
                    int totalMinutesForStarting = minutes + optMins + spatialMins;
                   
                    _api.RunAllCalTests(launchConfig.Confirm);
                    ServiceContainer.Default.GetRequiredService<ICalTestMessageService>().RunCalTest(this, totalMinutesForStarting);
                }
            }
            else
            {
                ServiceContainer.Default.GetRequiredService<ICalTestMessageService>().RunAllCalTestNotAllowed(this, deviceActivity);
            }
        }
        private AllCalTestLaunchConfig ConfirmTrayInPosition()
        {
            // Modal; LaunchConfig is read only after the dialog closes.
            AllCalTestPositionControlForm controlForm = new AllCalTestPositionControlForm(BuildType, IcEdition);
            controlForm.ShowDialog(this);
            return controlForm.LaunchConfig;
        }
        #endregion
    }
}
