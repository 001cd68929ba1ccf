/*
 * Shows the device's latest status as a thin colored strip above a label with one value per line.
 * The constructor takes the view model from the DevExpress MVVM context and sets a trigger, so
 * each new StatusResult is drawn by ShowStatus.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils.MVVM;
using DevExpress.Utils.MVVM.UI;
using Solletra.IncuCyte.Client.Models.Status;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.Status;

namespace Solletra.IncuCyte.Win.Mvvm.Views.Main
{
    /// <summary>
    /// The device status window that the main window's status panel opens: the latest status read
    /// from the device, one line per value.
    /// </summary>
    [ViewType("Main.DeviceStatus")]
    public class DeviceStatusView : DeviceStatusViewBase
    {
        private IContainer components;
        private MVVMContext _mvvmContext;
        private Panel _statusColorPanel;
        private Label _statusLabel;

        public DeviceStatusView()
        {
            ViewModel = _mvvmContext.GetViewModel<DeviceStatusViewModel>();
            _mvvmContext.RegisterService(this);
            _mvvmContext.OfType<DeviceStatusViewModel>().SetTrigger(vm => vm.StatusResult, ShowStatus);
        }

        private void ShowStatus(DeviceStatusResult result)
        {
            if (result == null)
            {
                // A null result only blanks the text; the strip keeps its last color.
                _statusLabel.Text = string.Empty;
                return;
            }

            // Both relative strings use one timestamp, so status and next scan are measured from
            // the same moment.
            var now = DateTime.Now;
            _statusColorPanel.BackColor = result.StatusColor;
            // A temperature of float.MinValue means no reading and shows N/A; otherwise one
            // decimal, so 37.04 shows as 37.0 °C.
            _statusLabel.Text = string.Join(Environment.NewLine, new[]
            {
                "Status: " + result.GetStatusString(now),
                "Next scan: " + result.GetNextScanString(now),
                "Drawer: " + result.DrawerStatus,
                "Automation mode: " + (result.IsAutomationModeEnabled ? "On" : "Off"),
                "Active objective: " + result.ActiveObjective,
                "Optical module: " + result.Cube,
                "Temperature: " + (result.DegreesCelsius == float.MinValue ? "N/A" : result.DegreesCelsius.ToString("0.0") + " \u00B0C"),
                "Free disk space: " + result.FreeDiskSpace,
                "Free database space: " + result.FreeDbSpace,
                "Read at: " + result.DateTime,
            });
        }

        protected override void Dispose(bool disposing)
        {
            // components is only created in InitializeComponent; the null check covers disposal
            // before that ran.
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// The label is added before the panel because WinForms docks in reverse add order: the Top
        /// panel takes its 8 pixels first and the Fill label gets the rest.
        /// </summary>
        protected override void InitializeComponent()
        {
            components = new Container();
            _mvvmContext = new MVVMContext(components);
            _statusColorPanel = new Panel();
            _statusLabel = new Label();
            ((ISupportInitialize)_mvvmContext).BeginInit();
            SuspendLayout();

            _mvvmContext.ContainerControl = this;
            _mvvmContext.ViewModelType = typeof(DeviceStatusViewModel);

            _statusColorPanel.Dock = DockStyle.Top;
            _statusColorPanel.Height = 8;
            _statusColorPanel.Name = "_statusColorPanel";

            _statusLabel.Dock = DockStyle.Fill;
            _statusLabel.Padding = new Padding(12);
            _statusLabel.Name = "_statusLabel";

            Controls.Add(_statusLabel);
            Controls.Add(_statusColorPanel);
            Name = "DeviceStatusView";
            Size = new Size(360, 260);
            ((ISupportInitialize)_mvvmContext).EndInit();
            ResumeLayout(false);
        }
    }

    /// <summary>
    /// Closes the generic view base over DeviceStatusViewModel for the designer.
    /// </summary>
    public class DeviceStatusViewBase : IcControlViewBase<DeviceStatusViewModel>
    {
    }
}
