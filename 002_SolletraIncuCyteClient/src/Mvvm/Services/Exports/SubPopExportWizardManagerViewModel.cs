/*
 * Runs a two-page wizard that exports a sub-population job's objects, one file per scan time.
 * LoadContext must come first, because it sets the Api, Job, wells and times that the other
 * members read. Setting the folder, prefix or file type asks the wizard to check CanComplete
 * again. Complete checks the folder and asks before overwriting files, then starts Export on a
 * thread-pool task. Export writes each file, naming it with BuildExportFileNameAndFormat and
 * filling it with FormatScan. FormatScan makes one Api call for the scan time and passes the data
 * through SubPopObjectExportFormatter.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using DevExpress.Mvvm;
using DevExpress.Mvvm.DataAnnotations;
using DevExpress.Mvvm.POCO;
using Solletra.IncuCyte.Apis;
using Solletra.IncuCyte.Client.Mvvm.Services.Messaging;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.GraphingExporting.ObjectDataCommon;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.SubPopulation;
using Solletra.IncuCyte.Models.Domain.Scans;
using Solletra.IncuCyte.Models.Domain.Vessels;

namespace Solletra.IncuCyte.Client.Mvvm.Services.Exports
{
    /// <summary>
    /// The cell-by-cell object export of a sub-population job: the user picks scan times and wells,
    /// a folder and a name prefix; completing writes one file per scan time with a row per object
    /// of every image site of the chosen wells.
    /// </summary>
    public class SubPopExportWizardManagerViewModel : ExportWizardManagerViewModelBase
    {
        /// <summary>
        /// BindableProperty(false) stops the DevExpress POCO view model from adding change
        /// notification to these properties. Api is set only by LoadContext.
        /// </summary>
        [BindableProperty(false)]
        public ISubPopObjectExportApi Api { get; private set; }
        [BindableProperty(false)]
        public Job Job { get; private set; }
        [BindableProperty(false)]
        public ScanVessel ScanVessel { get; private set; }
        [BindableProperty(false)]
        public IEnumerable<ScanDateTime> AvailableScanTimes { get; private set; }
        /// <summary>
        /// The baseline for relative times in file names. When it is null, each scan is measured
        /// against itself, so its name ends in 00d00h00m.
        /// </summary>
        [BindableProperty(false)]
        public ScanDateTime FirstScanTime { get; private set; }
        [BindableProperty(false)]
        public List<Swell> SelectedSwells { get; set; }
        [BindableProperty(false)]
        public IEnumerable<ScanDateTime> SelectedScanTimes { get; set; }
        /// <summary>
        /// Calls Api on every read, so reading it before LoadContext has set Api throws
        /// NullReferenceException.
        /// </summary>
        [BindableProperty(false)]
        public IncuCyteUserPreferences UserPrefs => Api.UserPrefs();
        /// <summary>The folder, prefix and format are chosen on the wizard's last page: each choice tells the wizard to check its Finish again.</summary>
        [BindableProperty(false)]
        public string ExportDirectory { get => _exportDirectory; set { _exportDirectory = value; OnCompletionInputChanged(); } }
        [BindableProperty(false)]
        public string ExportPrefix { get => _exportPrefix; set { _exportPrefix = value; OnCompletionInputChanged(); } }
        /// <summary>File names carry the scan's date and time rather than the time since the first scan.</summary>
        [BindableProperty(false)]
        public bool ShowAbsTime { get; set; }
        /// <summary>The file format the format page picked; null while none is picked.</summary>
        [BindableProperty(false)]
        public ObjectDataExportType ExportType { get => _exportType; set { _exportType = value; OnCompletionInputChanged(); } }

        private string _exportDirectory;
        private string _exportPrefix;
        /// <summary>
        /// The format starts as Csv, so CanComplete's format check passes before the format page is
        /// visited.
        /// </summary>
        private ObjectDataExportType _exportType = ObjectDataExportType.Csv;

        /// <summary>
        /// Wizard may not be attached yet. In that case the change is stored but nothing re-checks
        /// Complete.
        /// </summary>
        private void OnCompletionInputChanged() => Wizard?.RaiseCanExecuteChanged(w => w.Complete());

        /// <summary>
        /// Looked up afresh on each read and may be null. Every caller uses ?. or checks for null.
        /// </summary>
        [ServiceProperty(false)]
        public virtual IObjectExportMessageService ObjectExportMessageService => this.GetService<IObjectExportMessageService>();

        [Command(false)]
        public void LoadContext(ISubPopObjectExportApi getSubPopObjs, Job job, ScanVessel scanVessel, List<Swell> swells,
            HashSet<ScanDateTime> scanTimes, ScanDateTime firstScanTime, List<ScanDateTime> lastScanTime)
        {
            Api = getSubPopObjs;
            Job = job;
            ScanVessel = scanVessel;
            SelectedSwells = swells;
            // Sorts the available times into ascending order, copying them into a new list.
            AvailableScanTimes = scanTimes.OrderBy(t => t.ToDateTime()).ToList();
            FirstScanTime = firstScanTime;
            // The caller's list becomes the starting selection of scan times.
            SelectedScanTimes = lastScanTime;
            // Goes through the setter, so the wizard re-checks Complete. A null job gives an empty
            // prefix, which CanComplete refuses.
            ExportPrefix = job?.Name ?? "";
            ShowAbsTime = UserPrefs?.SsaExportUseAbsTime ?? false;
        }

        public override IEnumerable<string> GetPageViews()
        {
            return new[] { "SsaDataExport.SelectScansAndWells", "SsaDataExport.SelectExportFormat" };
        }

        public override bool CanComplete()
        {
            return SelectedSwells != null && SelectedSwells.Any() && SelectedScanTimes != null && SelectedScanTimes.Any()
                   && !string.IsNullOrEmpty(ExportDirectory) && !string.IsNullOrEmpty(ExportPrefix) && ExportType != null;
        }

        /// <summary>The file written for one scan time: prefix, then the scan's time.</summary>
        [Command(false)]
        public string BuildExportFileNameAndFormat(ScanDateTime scanTime)
        {
            string time;
            if (ShowAbsTime)
            {
                time = scanTime.ToDateTime().ToString("yyyy-MM-dd_HH'h'mm'm'");
            }
            else
            {
                // For example, a scan 1 day, 2 hours and 30 minutes after FirstScanTime becomes
                // "01d02h30m". Days are cut to a whole number and padded to at least two digits,
                // so 100 days shows as "100d".
                var since = scanTime.ToDateTime() - (FirstScanTime ?? scanTime).ToDateTime();
                time = $"{(int)since.TotalDays:00}d{since.Hours:00}h{since.Minutes:00}m";
            }
            // Reads ExportType.FileExtension, so ExportType must not be null; CanComplete ensures
            // this before Complete can run. With prefix "Exp", the example above gives
            // "Exp_01d02h30m" followed by the extension.
            return ExportPrefix + "_" + time + ExportType.FileExtension;
        }

        public override bool Complete()
        {
            // The folder is checked again here because it was chosen earlier. If it is gone,
            // nothing is written and false is returned.
            if (!Directory.Exists(ExportDirectory))
            {
                ObjectExportMessageService?.FolderNoLongerExists(this, ExportDirectory);
                return false;
            }
            // Sorts the times ascending. Files are then written in time order, and files[0] is the
            // earliest name, which the overwrite prompt shows.
            var files = SelectedScanTimes.OrderBy(t => t.ToDateTime()).ToList();
            var existing = files.Count(t => File.Exists(Path.Combine(ExportDirectory, BuildExportFileNameAndFormat(t))));
            // Without a message service, existing files are overwritten without asking. A false
            // answer stops the export before any file is written.
            if (existing > 0 && ObjectExportMessageService != null
                && !ObjectExportMessageService.ConfirmFileOverwrite(this, files.Count, existing, BuildExportFileNameAndFormat(files[0])))
            {
                return false;
            }
            var progress = this.GetService<IExportProgressService>();
            progress?.ShowForm(this);
            // Complete returns true at once while the files are written in the background. Export
            // catches its own exceptions, so none reach the task.
            Task.Run(() => Export(files, progress));
            return true;
        }

        /// <summary>Writes the files; stops between files once the export is cancelled.</summary>
        [Command(false)]
        public void Export(IList<ScanDateTime> scanTimes, IExportProgressService progress = null)
        {
            // Sorts wells by Swell's default ordering. The progress totals are the number of files
            // and the number of wells per file.
            var swells = SelectedSwells.OrderBy(s => s).ToList();
            progress?.ResetProgress(scanTimes.Count, swells.Count);
            try
            {
                // Cancellation is checked only before each file, so a file that has been started
                // is always written in full.
                for (int i = 0; i < scanTimes.Count && !IsExportCancelled; i++)
                {
                    progress?.UpdateOverallProgressText(i + 1);
                    progress?.UpdateDataRetrievalProgress();
                    // The whole file text is built in memory first, then written, replacing any
                    // file with the same name.
                    File.WriteAllText(Path.Combine(ExportDirectory, BuildExportFileNameAndFormat(scanTimes[i])),
                        FormatScan(scanTimes[i], swells, progress));
                    progress?.UpdateOverallProgressBar(i + 1);
                }
            }
            catch (Exception ex)
            {
                // Any failure while fetching, formatting or writing stops the remaining files.
                // Files already written stay in the folder.
                progress?.DisplayError(GeneralMessageService, ex);
                progress?.CloseForm();
                return;
            }
            progress?.CloseForm();
            // The folder is opened only when the export ran to the end. The owner passed is null.
            if (!IsExportCancelled)
                ObjectExportMessageService?.OpenExportDirectory(null, ExportDirectory);
        }

        /// <summary>The text of one scan time's file: a header, then each image site of each well.</summary>
        [Command(false)]
        public string FormatScan(ScanDateTime scanTime, List<Swell> swells, IExportProgressService progress = null)
        {
            // One call fetches the data for all the chosen wells at this scan time. The formatter
            // then reads it site by site.
            var data = Api.GetSubPopObjectData(Job.ID, scanTime, swells, Job.JobType);
            var formatter = new SubPopObjectExportFormatter();
            var text = new StringBuilder();
            bool color3 = Job.ProcDef.AnalyzesColor3;
            // The header and every row get the same delimiter and color3 flag.
            formatter.FormatHeader(text, ExportType.CellDelimiter, color3);
            // With no scan pattern for this time, each well gets one site, site 0.
            int sites = Job.ScanPattern(scanTime)?.ImagesPerSwell ?? 1;
            for (int s = 0; s < swells.Count; s++)
            {
                progress?.UpdateIndividualProgress(s + 1);
                for (int site = 0; site < sites; site++)
                {
                    // For example, 2 wells with 4 sites each give 8 rows of calls: sites 0 to 3 of
                    // the first well, then sites 0 to 3 of the second.
                    formatter.FormatData(new ImageSite(swells[s], new SwellSite(site)), data, text, ExportType.CellDelimiter, color3);
                }
            }
            return text.ToString();
        }
    }
}
