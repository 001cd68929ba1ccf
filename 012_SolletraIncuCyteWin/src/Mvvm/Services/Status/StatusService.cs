/*
 * Keeps at most one open window of each of three kinds: an analysis job status window, an archive
 * job status window and a temperature monitor. Each Show method restores and raises a window
 * already open. Otherwise it creates the form, hooks its FormClosed handler, loads the api
 * context, centers the form on the main form and shows it. The FormClosed handlers clear the
 * matching field, so the next Show builds a fresh form. HandleSessionClosed closes whatever is
 * still open and leaves all three fields null.
 */
using System.Windows.Forms;
using Solletra.Win.Forms;

namespace Solletra.IncuCyte.Win.Mvvm.Services.Status {

    /// <summary>
    /// Client service that displays status related windows.
    /// </summary>
    public class StatusService : Client.Mvvm.Services.Status.IStatusService {
        
        /// <summary>
        /// A null field means that kind of window is not open. Each field is set when its form is
        /// created and cleared when that form closes; IsAnalysisJobStatusOpen reads the first one.
        /// </summary>
        Win.Jobs.Statusing.AlysJobStatusForm AlysJobStatus = null;
        Win.Archives.Jobs.Statusing.ArchiveJobStatusForm ArchiveJobStatus = null;
        Win.Temperatures.TemperatureMonitor TempMonitor = null;

        #region Analysis Job Status

        /// <summary>
        /// Shows or restores window.
        /// </summary>
        public void ShowAnalysisJobStatus(Apis.IAlysJobStatusApi api) {
            // When the window is already open, a second call reuses it rather than opening a
            // duplicate; a minimized window is restored before it is raised.
            if (AlysJobStatus != null) {
                AlysJobStatus.RestoreFormWindowState();
                AlysJobStatus.BringToFront();
                return;
            }

            AlysJobStatus = new Win.Jobs.Statusing.AlysJobStatusForm();
            // The handler is attached before Show so that a close by the user resets the field.
            // Without it, the field would keep pointing at a closed form and later calls would try
            // to restore it.
            AlysJobStatus.FormClosed += AlysJobStatus_FormClosed;
            AlysJobStatus.LoadContext(api);
            MainForm.Current.LocateAtMyCenter(AlysJobStatus);
            AlysJobStatus.Show();
        }

        /// <summary>
        /// Is the window open?
        /// </summary>
        public bool IsAnalysisJobStatusOpen {
            get { return AlysJobStatus != null; }
        }

        void AlysJobStatus_FormClosed(object sender, FormClosedEventArgs e) {
            AlysJobStatus = null;
        }

        #endregion Analysis Job Status

        #region Archive Job Status

        /// <summary>
        /// Restores or shows the status window.
        /// </summary>
        public void ShowArchiveJobStatus(IArchJobStatusApi api) {
            if (ArchiveJobStatus != null) {
                ArchiveJobStatus.RestoreFormWindowState();
                ArchiveJobStatus.BringToFront();
                return;
            }

            ArchiveJobStatus = new Win.Archives.Jobs.Statusing.ArchiveJobStatusForm();
            ArchiveJobStatus.FormClosed += ArchiveJobStatus_FormClosed;
            ArchiveJobStatus.LoadContext(api);
            MainForm.Current.LocateAtMyCenter(ArchiveJobStatus);
            ArchiveJobStatus.Show();
        }

        void ArchiveJobStatus_FormClosed(object sender, FormClosedEventArgs e) {
            ArchiveJobStatus = null;
        }

        #endregion Archived Job Status

        #region Temperature Monitor

        /// <summary>
        /// Restores or shows temp monitor.
        /// </summary>
        public void ShowTemperatureMonitor(Apis.ITemperatureMonitorApi api) {
            if (TempMonitor != null) {
                TempMonitor.RestoreFormWindowState();
                TempMonitor.BringToFront();
                return;
            }

            TempMonitor = new Win.Temperatures.TemperatureMonitor();
            TempMonitor.FormClosed += TempMonitor_FormClosed;
            TempMonitor.LoadContext(api);
            MainForm.Current.LocateAtMyCenter(TempMonitor);
            TempMonitor.Show();
        }

        void TempMonitor_FormClosed(object sender, FormClosedEventArgs e) {
            TempMonitor = null;
        }

        #endregion Temperature Monitor

        #region Session

        /// <summary>
        /// Handles closing of session - i.e. explicity closes any open stauts windows.
        /// </summary>
        public void HandleSessionClosed() {
            if (AlysJobStatus != null) {
                // Unhooking before Close keeps the handler from running while the session is torn
                // down. The field is cleared right after Close instead, so it ends null either
                // way.
                AlysJobStatus.FormClosed -= AlysJobStatus_FormClosed;
                AlysJobStatus.Close();
                AlysJobStatus = null;
            }
            if (ArchiveJobStatus != null) {
                ArchiveJobStatus.FormClosed -= ArchiveJobStatus_FormClosed;
                ArchiveJobStatus.Close();
                ArchiveJobStatus = null;
            }
            if (TempMonitor != null) {
                TempMonitor.FormClosed -= TempMonitor_FormClosed;
                TempMonitor.Close();
                TempMonitor = null;
            }
        }

        #endregion Session
    }
}
