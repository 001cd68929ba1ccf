/*
 * Exports data from the selected device to files the user chooses: setup files, event logs, test
 * logs, the database, scan diagnostics, the GUI log, or all of these bundled into one .piz
 * archive. LoadContext stores the device API, the log-control API taken from it, and the device
 * descriptor, and the descriptor setter enables or disables the whole control. Each button handler
 * reads _api and DeviceDescriptor, so LoadContext must have run with a non-null API before any
 * click. Most handlers follow the same order: reject demo sessions, ask for a target file, show
 * the wait indicator, fetch bytes from DeviceService and write them, then hide the indicator and
 * report success; an exception is logged, the indicator is hidden, and a failure message is shown.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using DevExpress.Mvvm;
using Solletra.IncuCyte.Apis;
using Solletra.IncuCyte.Client;
using Solletra.IncuCyte.Client.DeviceServices;
using Solletra.IncuCyte.Models.Devices.Logs.System;
using Solletra.IncuCyte.Win.Diagnostics;
using Solletra.IO;
using Solletra.Mvvm.Services;
using Solletra.Win.Controls;
using Solletra.Log;
using Solletra.IncuCyte.Client.Mvvm.Services.Messaging;
using Solletra.Win.LocalSystem.FileBrowsing;

namespace Solletra.IncuCyte.Win.MainViews.Admin {
    /// <summary>
    /// Generic device export control that can be embedded in a
    /// tabbed layout.  This control expects to always be
    /// accessed via selection in the device explorer first
    /// </summary>
    public partial class DeviceExportControl : Controls.IcControlBase {
        /// <summary>
        /// Null means no device is loaded. The DeviceDescriptor setter keeps the control's Enabled
        /// state in step with this field.
        /// </summary>
        private string _deviceDescriptor;

        /// <summary>
        /// Set from the export API in LoadContext. Only the Export All path uses it, for the device
        /// name, the session id, the about details and the log entries.
        /// </summary>
        private ILogControlApi _logControlApi;
        /// <summary>
        /// Provides the session type, the current user and the scan time services. It is null after
        /// ClearContext.
        /// </summary>
        private IDeviceExportApi _api;

        /// <summary>
        /// Device descriptor of the located device.
        /// </summary>
        public string DeviceDescriptor {
            get { return _deviceDescriptor; }
            // Only LoadContext and ClearContext assign this. When the value is null the control
            // itself is disabled, and every child button then appears disabled with it. When the
            // value is non-null, the setup and database buttons are also enabled explicitly.
            private set {
                _deviceDescriptor = value;

                Enabled = _deviceDescriptor != null;

                if (_deviceDescriptor != null) {
                    _btnExportSetupFiles.Enabled = true;
                    _btnExportDatabase.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Applies the shared look and feel to the designer-created labels, layouts and buttons.
        /// </summary>
        public DeviceExportControl() {
            InitializeStyles();
        }

        /// <summary>
        /// A null API is treated as losing the device, so the control is cleared and disabled
        /// instead of keeping stale state.
        /// </summary>
        public void LoadContext(IDeviceExportApi api) {
            if (api == null) {
                ClearContext();
                return;
            }

            _api = api;

            // Setting the property rather than the field runs the setter, which enables the
            // control.
            DeviceDescriptor = api.DeviceDescriptor();
            _logControlApi = api.LogControlApi();
        }


        /// <summary>
        /// Reset the context, should be called when the device is removed.
        /// </summary>
        public void ClearContext() {
            // Drops all three references together so that no handler can use a stale device.
            _api = null;

            DeviceDescriptor = null;
            _logControlApi = null;
        }

        /// <summary>
        /// Header labels get the menu style. Layouts and buttons get the standard style.
        /// </summary>
        private void InitializeStyles() {
            databaseHeaderLabel.ApplyMenuLookAndFeel();
            databaseLayout.ApplyStandardLookAndFeel();
            _btnExportDatabase.ApplyStandardLookAndFeel();

            scanHeaderLabel.ApplyMenuLookAndFeel();
            scanLayout.ApplyStandardLookAndFeel();
            _btnExportScanDiagnostics.ApplyStandardLookAndFeel();

            supportHeaderLabel.ApplyMenuLookAndFeel();
            supportLayout.ApplyStandardLookAndFeel();
            _btnExportApplicationEvents.ApplyStandardLookAndFeel();
            _btnExportSetupFiles.ApplyStandardLookAndFeel();
            _btnExportTestLogs.ApplyStandardLookAndFeel();
            _btnExportGUI.ApplyStandardLookAndFeel();
            _btnExportAll.ApplyStandardLookAndFeel();
        }

        /// <summary>
        /// There is no demo check here. The form gets the scan time services, the descriptor and
        /// the current user's name. LaunchExportProgressWindow runs once the modal dialog closes,
        /// whatever its result, and the using block then disposes the form.
        /// </summary>
        private void _btnExportScanDiagnostics_Click(object sender, EventArgs e) {
            using (var diagnosticsWin = new DiagnosticExportForm(
                            _api.ScanTimeInfoServices(),
                            _deviceDescriptor,
                            _api.CurrentUser().UserName)) {
                diagnosticsWin.ShowDialog();

                diagnosticsWin.LaunchExportProgressWindow();
            }
        }

        /// <summary>
        /// Demo sessions get an explanatory message and return before any file dialog opens.
        /// </summary>
        private void _btnExportApplicationEvents_Click(object sender, EventArgs e) {
            if (_api.SessionType().IsDemo) {
                ServiceContainer.Default.GetRequiredService<IDemoMessageService>().CannotExportEvents(this);

                return;
            }

            string exportFile;
            // GetExportFile returns false only when the dialog result is Cancel.
            if (!GetExportFile("Events", "Piz Files (*.piz)|*.piz", out exportFile)) {
                return;
            }

            // The wait service is fetched as optional here, while the message service below is
            // required.
            ServiceContainer.Default.GetService<IWaitService>().ShowIndicator("Exporting Events...");
            try {
                ExportEventLogs(exportFile);
                ServiceContainer.Default.GetService<IWaitService>().HideIndicator();
                ServiceContainer.Default.GetRequiredService<IManagementMessageService>().ExportEventsCompleted(this);
            }
            catch (Exception ex) {
                SnTrace.WriteLine(ex);
                GUILogger.Instance.WriteLog(ex);
                ServiceContainer.Default.GetService<IWaitService>().HideIndicator();
                ServiceContainer.Default.GetRequiredService<IManagementMessageService>().ExportEventsFailure(this, ex);
            }
        }

        /// <summary>
        /// The .evtx files are written next to the chosen archive. For example, choosing
        /// C:\Out\Events.piz writes C:\Out\ApplicationEvents.evtx and C:\Out\SystemEvents.evtx and
        /// then zips both into C:\Out\Events.piz. FileMode-style overwrites apply to same-named
        /// files already in that folder.
        /// </summary>
        private void ExportEventLogs(string basePath) {
            var appEventsPath = Path.GetDirectoryName(basePath) + Path.DirectorySeparatorChar + "ApplicationEvents.evtx";
            var systemEventsPath = Path.GetDirectoryName(basePath) + Path.DirectorySeparatorChar + "SystemEvents.evtx";
            ExportApplicationEventsBin(appEventsPath);
            ExportSystemEventsBin(systemEventsPath);

            var files = new List<string> {appEventsPath, systemEventsPath};
            ZipFiles.CreateZipFile(basePath, files);
        }

        /// <summary>
        /// When the device returns null bytes, nothing is written and any existing file at the path
        /// stays untouched.
        /// </summary>
        private void ExportSystemEventsBin(string path) {
            var sourceBytes = DeviceService.GetSystemEventLogsBin(DeviceDescriptor);
            if (sourceBytes != null) {
                File.WriteAllBytes(path, sourceBytes);
            }
        }

        /// <summary>
        /// Same rule as the system log: null bytes mean no write.
        /// </summary>
        private void ExportApplicationEventsBin(string path) {
            var sourceBytes = DeviceService.GetApplicationEventLogsBin(DeviceDescriptor);
            if (sourceBytes != null) {
                File.WriteAllBytes(path, sourceBytes);
            }
        }

        /// <summary>
        /// The raw bytes returned by GetSetupFiles are written unchanged as the chosen .piz file.
        /// </summary>
        private void _btnExportSetupFiles_Click(object sender, EventArgs e) {
            if (_api.SessionType().IsDemo) {
                ServiceContainer.Default.GetRequiredService<IDemoMessageService>().CannotCompleteExportSetupFiles(this);
                return;
            }

            string exportFile;
            if (!GetExportFile("IncuCyte Files", "Piz Files (*.piz)|*.piz", out exportFile)) {
                return;
            }

            ServiceContainer.Default.GetService<IWaitService>().ShowIndicator("Exporting IncuCyte Files...");

            try {
                WriteExportFile(exportFile, DeviceService.GetSetupFiles(DeviceDescriptor));

                ServiceContainer.Default.GetService<IWaitService>().HideIndicator();
                ServiceContainer.Default.GetRequiredService<IManagementMessageService>().ExportSetupFilesCompleted(this);
            }
            catch (Exception ex) {
                SnTrace.WriteLine(ex);
                GUILogger.Instance.WriteLog(ex);
                ServiceContainer.Default.GetService<IWaitService>().HideIndicator();
                ServiceContainer.Default.GetRequiredService<IManagementMessageService>().ExportSetupFilesFailure(this, ex);
            }
        }

        /// <summary>
        /// The device prepares a backup, which is then copied to the chosen file. Failures go to
        /// ExceptionTracer instead of SnTrace and GUILogger.
        /// </summary>
        private void _btnExportDatabase_Click(object sender, EventArgs e) {
            if (_api.SessionType().IsDemo) {
                ServiceContainer.Default.GetRequiredService<IDemoMessageService>().CannotExportDatabase(this);

                return;
            }

            string exportFile;
            if (!GetExportFile("Database", "Piz Files (*.piz)|*.piz", out exportFile)) {
                return;
            }

            ServiceContainer.Default.GetService<IWaitService>().ShowIndicator("Exporting Database...");
            try {
                ExportDatabase(exportFile);

                ServiceContainer.Default.GetService<IWaitService>().HideIndicator();
                ServiceContainer.Default.GetRequiredService<IManagementMessageService>().ExportDatabaseCompleted(this);
            }
            catch (Exception ex) {
                ExceptionTracer.One.WriteLine(ex);
                ServiceContainer.Default.GetService<IWaitService>().HideIndicator();
                ServiceContainer.Default.GetRequiredService<IManagementMessageService>().ExportDatabaseFailed(this, ex);
            }
        }

        /// <summary>
        /// No wait indicator is shown for this export.
        /// </summary>
        private void _btnExportTestLogs_Click(object sender, EventArgs e) {
            if (_api.SessionType().IsDemo) {
                ServiceContainer.Default.GetRequiredService<IDemoMessageService>().CannotCompleteExportDeviceTestLogs(this);

                return;
            }

            string exportFile;
            if (!GetExportFile("Tests", "Piz Files (*.piz)|*.piz", out exportFile)) {
                return;
            }

            try {
                var bytes = DeviceService.GetDeviceTests(DeviceDescriptor);
                // An empty result shows the no-files message but does not return. An empty file is
                // still written, and the completed message follows. Null bytes throw here and end
                // in the failure message.
                if (bytes.Length == 0) {
                    ServiceContainer.Default.GetRequiredService<IManagementMessageService>().NoDeviceTestFiles(this);
                }

                WriteExportFile(exportFile, bytes);

                ServiceContainer.Default.GetRequiredService<IManagementMessageService>().ExportDeviceTestFilesCompleted(this);
            }
            catch (Exception ex) {
                SnTrace.WriteLine(ex);
                GUILogger.Instance.WriteLog(ex);
                ServiceContainer.Default.GetRequiredService<IManagementMessageService>().ExportDeviceTestFilesFailure(this, ex);
            }
        }

        /// <summary>
        /// Demo sessions reuse the events message. The user must then confirm through
        /// ExportAllQuery before the save dialog opens.
        /// </summary>
        private void _btnExportAll_Click(object sender, EventArgs e) {
            if (_api.SessionType().IsDemo) {
                ServiceContainer.Default.GetRequiredService<IDemoMessageService>().CannotExportEvents(this);

                return;
            }

            if (!ServiceContainer.Default.GetRequiredService<IManagementMessageService>().ExportAllQuery(this)) {
                return;
            }

            var desktopName = _logControlApi.DeviceDescriptor();
            // The default file name is the device name, except that "localhost" is replaced by
            // this machine's name. For example, "localhost" on machine LAB01 proposes
            // Desktop\LAB01.piz.
            desktopName = desktopName.Equals("localhost") ? Environment.MachineName : desktopName;

            var dlg = new SnSaveFileDialog(Path.Combine(
                Environment.GetFolderPath(Environment.SpecialFolder.Desktop),
                desktopName + ".piz")) {
                    Filter = "Piz Files (*.piz)|*.piz",
                    Title = "Export All",
                };
            using (dlg) {
                // Any result other than OK, not only Cancel, abandons the export.
                if (dlg.ShowDialog(this) != DialogResult.OK) {
                    return;
                }

                ServiceContainer.Default.GetService<IWaitService>().ShowIndicator("Exporting All...");

                try {
                    var builtFile = dlg.FileName;
                    CreateExportAllZipFile(builtFile);

                    ServiceContainer.Default.GetService<IWaitService>().HideIndicator();
                    ServiceContainer.Default.GetRequiredService<IManagementMessageService>().ExportAllComplete(this);
                } catch (Exception ex) {
                    SnTrace.WriteLine(ex);

                    ServiceContainer.Default.GetService<IWaitService>().HideIndicator();
                    ServiceContainer.Default.GetRequiredService<IGeneralMessageService>().GenericExceptionWithDetails(this,
                        "An error occurred while exporting All.", "Export All", ex);
                }
            }
        }

        /// <summary>
        /// Writes each part as a fixed-name file in the target's folder, then zips them into the
        /// target. Parts whose bytes are null are skipped and left out of the archive. Same-named
        /// files already in that folder are overwritten, and the staged files remain there after
        /// zipping.
        /// </summary>
        private void CreateExportAllZipFile(string fileName) {
            var stagedFiles = new List<string>();
            var directory = Path.GetDirectoryName(fileName);

            //event logs
            var appLogBytes = DeviceService.GetApplicationEventLogsBin(DeviceDescriptor);
            var appLogFn = "ApplicationEvents.evtx";
            StageZipFileByteArray(directory, appLogFn, appLogBytes, stagedFiles);

            var sysLogBytes = DeviceService.GetSystemEventLogsBin(DeviceDescriptor);
            var sysLogFn = "SystemEvents.evtx";
            StageZipFileByteArray(directory, sysLogFn, sysLogBytes, stagedFiles);

            //setup files
            var setupBytes = DeviceService.GetSetupFiles(DeviceDescriptor);
            var setupFn = "setup.zip";
            StageZipFileByteArray(directory, setupFn, setupBytes, stagedFiles);

            //test logs
            var testBytes = DeviceService.GetDeviceTests(DeviceDescriptor);
            var testFn = "tests.zip";
            StageZipFileByteArray(directory, testFn, testBytes, stagedFiles);

            //log lines
            var footerBuilder = new System.Text.StringBuilder();
            // The device report footer comes first in logs.txt, and every log line follows it.
            IcWinDiagnosticReporter.AppendDeviceReportFooter(footerBuilder, _logControlApi.SessionIdentifier(), _logControlApi.GetAboutDeviceDetails());
            // The cast assumes GetLogEntries returns a List; any other collection type throws
            // InvalidCastException and fails the whole export. Passing -1 is forwarded as is,
            // together with the filter that keeps every line (init lines, warnings and errors among them).
            var lines = (List<LogEntry>)_logControlApi.LogEntryApi().GetLogEntries(-1, LogEntryFilterTypeCode.All);
            foreach (var line in lines) {
                // Each line is written as "<DateTime> <Entry>".
                footerBuilder.AppendLine("{0} {1}".FormatSafe(line.DateTime, line.Entry));
            }
            var logsContent = footerBuilder.ToString();
            var logsFn = "logs.txt";
            StageZipFileString(directory, logsFn, logsContent, stagedFiles);

            //gui log lines
            var guiLogContent = GUILogger.Instance.GetLog(false);
            var guiLogFn = SolletraConstants.Program.GUILogFileName;
            StageZipFileString(directory, guiLogFn, guiLogContent, stagedFiles);

            // Only the paths collected in stagedFiles are zipped.
            ZipFiles.CreateZipFile(fileName, stagedFiles);
        }

        /// <summary>
        /// FileMode.Create truncates an existing file. The StreamWriter uses its default encoding.
        /// The path is recorded only after the write succeeds.
        /// </summary>
        private void StageZipFileString(string dir, string filename, string content, List<string> files) {
            var path = Path.Combine(dir, filename);
            using (var streamWriter = new StreamWriter(new FileStream(path, FileMode.Create))) {
                streamWriter.Write(content);
            }

            files.Add(path);
        }

        /// <summary>
        /// Null content adds no file and no path. An empty array still produces a zero-length file
        /// and is listed.
        /// </summary>
        private void StageZipFileByteArray(string dir, string filename, byte[] content, List<string> files) {
            if (content == null) {
                return;
            }

            var path = Path.Combine(dir, filename);
            using (var fs = new FileStream(path,FileMode.Create)) {
                fs.Write(content, 0, content.Length);
            }

            files.Add(path);
        }

        /// <summary>
        /// The dialog title is built from the export type, so "Events" gives "Export Events As".
        /// fileName stays empty when the result is Cancel; any other result is accepted.
        /// </summary>
        private bool GetExportFile(string exportType, string filter, out string fileName) {
            fileName = string.Empty;

            using (var dlg = new SnSaveFileDialog {
                Filter = filter,
                Title = "Export {0} As".FormatSafe(exportType),
            }) {
                if (dlg.ShowDialog(this) == DialogResult.Cancel) {
                    return false;
                }

                fileName = dlg.FileName;
            }

            return true;
        }

        /// <summary>
        /// Always creates or truncates the file, so zero bytes give an empty file. It returns true
        /// whenever no exception is thrown.
        /// </summary>
        private bool WriteExportFile(string exportFile, byte[] b) {
            using (var fs = new FileStream(exportFile, FileMode.Create)) {
                if (b.Length > 0) {
                    fs.Write(b, 0, b.Length);
                }
            }

            return true;
        }

        /// <summary>
        /// A null or empty string still produces an empty file.
        /// </summary>
        private bool WriteExportFile(string exportFile, string s) {
            using (var sw = new StreamWriter(new FileStream(exportFile, FileMode.Create))) {
                if (!string.IsNullOrEmpty(s)) {
                    sw.Write(s);
                }
            }

            return true;
        }

        /// <summary>
        /// DeviceService returns the path of a prepared backup. The copy uses the mode that fails
        /// when any file fails. Cleanup runs only after Copy returns; an exception from Copy skips
        /// cleanup and propagates to the click handler.
        /// </summary>
        private void ExportDatabase(string targetFileName) {
            var dbPath = DeviceService.PrepareDatabaseBackup(DeviceDescriptor);

            var fileCopier = new FilesCopier(
                false);

            fileCopier.Add(dbPath, targetFileName);
            fileCopier.Copy(true, FilesCopierFileHandlingTypeCode.FailOnAnyFailureWithNoOtherFilesCopied);

            DeviceService.CleanupDatabaseBackup(DeviceDescriptor, dbPath);
        }

        /// <summary>
        /// There is no demo check here. The GUI log is copied to the chosen .txt file.
        /// </summary>
        private void _btnExportGUI_Click(object sender, EventArgs e) {
            //start the save as dialog
            string exportFile;
            if (!GetExportFile("GUI", "Text Files (*.txt)|*.txt", out exportFile)) {
                return;
            }

            ServiceContainer.Default.GetService<IWaitService>().ShowIndicator("Exporting GUI Log...");

            try {
                GUILogger.Instance.CopyLog(exportFile);
                ServiceContainer.Default.GetService<IWaitService>().HideIndicator();
                ServiceContainer.Default.GetRequiredService<IManagementMessageService>().ExportGuiLogCompleted(this);
            }
            catch (Exception ex) {
                SnTrace.WriteLine(ex);
                ServiceContainer.Default.GetService<IWaitService>().HideIndicator();
                ServiceContainer.Default.GetRequiredService<IManagementMessageService>().ExportGuiLogFailure(this, ex);
            }
        }
    }
}
