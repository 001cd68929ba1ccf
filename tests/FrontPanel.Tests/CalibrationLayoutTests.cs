/*
 * Checks the labels on the spatial calibration screen. It sets the device to idle, walks from the
 * dashboard through the administer and tests menus by menu index, then reads the tray radio
 * buttons and the confirm-tests checkbox on the main thread through the shared panel host.
 */
using System.Linq;
using Android.Views;
using Android.Widget;
using FrontPanel.Fragments;
using FrontPanel.Fragments.Tests;
using Xunit;

namespace FrontPanel.Tests
{
    /// <summary>
    /// The spatial calibration screen of a standard build offers the three trays by name, and the
    /// confirm-tests choice says what it does.
    /// </summary>
    [Collection("Front panel")]
    public class CalibrationLayoutTests
    {
        private readonly PanelHost _panel;

        public CalibrationLayoutTests(PanelHost panel)
        {
            _panel = panel;
            // The panel is shared by the whole collection, so each test starts from the dashboard
            // whatever screen the previous test left open.
            _panel.GoHome();
        }

        [Fact]
        public void SpatialCalibrationScreenShowsLabelledTrays()
        {
            _panel.DeviceActivity("Idle");
            _panel.Open<AdministerMenuFragment>(view => view.FindViewById(Resource.Id.administer_button));
            _panel.OpenMenuItem<TestsMenuFragment>(1);
            _panel.OpenMenuItem<SpatialCalibrationMenuFragment>(1);
            _panel.OpenMenuItem<SpatialCalibrationActionFragment>(0);

            var trays = new[] { Resource.Id.FrontRadioButton, Resource.Id.MiddleRadioButton, Resource.Id.BackRadioButton };
            // The screen can still be filling in its views after navigation settles, so the texts
            // are read only once the front tray button is visible.
            _panel.WaitFor(() => _panel.Ui(() => _panel.Shown.View.FindViewById(Resource.Id.FrontRadioButton).Visibility == ViewStates.Visible), "the tray choice");
            Assert.Equal(new[] { "Front Tray", "Middle Tray", "Rear Tray" }, _panel.Ui(() => trays.Select(id => _panel.Shown.View.FindViewById<RadioButton>(id).Text).ToArray()));
            Assert.Equal("Also run the confirm tests", _panel.Ui(() => _panel.Shown.View.FindViewById<CheckBox>(Resource.Id.ConfirmTestsCheckbox).Text));
        }
    }
}
