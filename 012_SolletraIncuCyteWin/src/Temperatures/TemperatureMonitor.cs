using System.Drawing;
using System.Windows.Forms;
using Solletra.IncuCyte.Apis;
using Solletra.IncuCyte.Win.Forms;

namespace Solletra.IncuCyte.Win.Temperatures
{
    /// <summary>
    /// The temperature history window that the status service shows for a session: the
    /// temperature history control filling a tool window.
    /// </summary>
    public class TemperatureMonitor : IcFormBase
    {
        private TemperatureHistoryControl _temperatureHistoryControl;

        public void LoadContext(ITemperatureMonitorApi api)
        {
            _temperatureHistoryControl.LoadContext(api);
        }

        protected override void InitializeComponent()
        {
            _temperatureHistoryControl = new TemperatureHistoryControl();
            SuspendLayout();
            _temperatureHistoryControl.Dock = DockStyle.Fill;
            _temperatureHistoryControl.Name = "_temperatureHistoryControl";
            ClientSize = new Size(720, 420);
            Controls.Add(_temperatureHistoryControl);
            Name = "TemperatureMonitor";
            ShowInTaskbar = false;
            Text = "Temperature History";
            ResumeLayout(false);
        }
    }
}
