/*
 * A dialog that collects where an archive job should be written and what to call it, then runs a
 * chain of checks before closing with OK. LoadContext must run before the form is shown, because
 * OnLoad and the device radio caption both read the injected API. The two radio buttons pick a
 * mode: a folder reachable from this computer, or a drive attached to the controller. Browsing
 * fills the shared directory control, and switching modes swaps its path through two remembered
 * fields. The Next button's handler checks the name, the destination, the scan selection, the size
 * estimate and the free space before closing the dialog.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.Mvvm;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using Solletra.IncuCyte.Client.Mvvm.Services.Messaging;
using Solletra.IncuCyte.Apis;
using Solletra.IncuCyte.IO;
using Solletra.IncuCyte.Models.Domain.Archiving.Jobs;
using Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Estimating;
using Solletra.IncuCyte.Models.Domain.Archiving.IO;
using Solletra.IncuCyte.Models.Domain.Scans;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Models.Domain.VesselWares;
using Solletra.IncuCyte.Win.Analysis.Creation.Contexts;
using Solletra.IncuCyte.Win.Forms;
using Solletra.Messaging;
using Solletra.Mvvm.Services;
using Solletra.Validation;
using Solletra.Win;
using Solletra.Win.Controls;
using Solletra.Win.Forms;
using Solletra.IO;
using Solletra.Win.LocalSystem.FolderBrowsing;


namespace Solletra.IncuCyte.Win.Archives.Jobs
{
    public class LaunchArchiveJobForm : IcFormBase
    {      
        /// <summary>
        /// Builds a new explanation on every read. The constructor uses its Title and Text for the
        /// My Computer radio button's super tip.
        /// </summary>
        InfoBubbleExplanation _myComputerInfo
            {
            get
                {                 
                var sb = new StringBuilder();
                sb.Append("Use the Browse button to select a folder that can be written to from your computer.\u00A0 Examples include using one of your computer’s internal hard drives, ");
                sb.AppendLine("an external drive, network storage, etc.");
                sb.AppendLine();
                sb.Append("In general, we recommend that you organize your archives by selecting a single parent folder of your choice.  ");
                sb.Append("Sub-folders inside the parent will be created using the Archive Name.");

                return new InfoBubbleExplanation("My Computer", sb.ToString());
                }
            }

        /// <summary>
        /// Built the same way as the My Computer explanation and shown as the super tip of the
        /// device radio button.
        /// </summary>
        InfoBubbleExplanation _deviceAttachedStorageInfo
            {
            get
                {          
                var sb = new StringBuilder();
                sb.Append("Writing an archive to an external drive connected to the IncuCyte controller is usually the fastest way to archive.\u00A0 Use the Browse button ");
                sb.AppendLine("to select the drive via the drive letter it has been assigned.\u00A0 Recommendations:");
                sb.AppendLine();
                sb.AppendLine("- To avoid ambiguity, attach a single external drive at a time.\u00A0 Otherwise, use the drive’s Volume Label if possible to identify it");
                sb.AppendLine("- Do not remove an external drive when it is being archived to!");
                sb.AppendLine();
                sb.AppendLine("Note that the drive letter of your external drive might change as you attach and unplug multiple drives to the device.");
                sb.AppendLine();

                return new InfoBubbleExplanation("IncuCyte-Attached Storage", sb.ToString());
                }
            }
            
        /// <summary>
        /// Must equal the PathText placeholder set in InitializeComponent. The OK handler compares
        /// against it to tell that no destination has been chosen yet.
        /// </summary>
        string _defaultText = "Click Browse button to set";

        ILaunchArchiveJobFormApi _api;
        IEnumerable<int> _vesselIDs;

        /// <summary>
        /// The two remembered paths let each mode get back its own folder when the user toggles
        /// between the radio buttons.
        /// </summary>
        string _lastMyComputerDir;
        string _lastDeviceDir;

        /// <summary>
        /// Set only after a successful device browse. SelectedArchiveDrive reads it in device mode,
        /// so it stays null until the user has picked a drive through DeviceArchiveDirBrowerDialog.
        /// </summary>
        IArchDriveInfo _lastDeviceDriveInfo;
        /// <summary>
        /// Called by the OK handler with the vessel IDs. A true result closes the dialog with
        /// Cancel instead of continuing.
        /// </summary>
        Func<int[], bool> _checkForDeletedVesselsMessaged;

        /// <summary>
        /// Becomes true only after a device-mode space check passes. From then on, later OK clicks
        /// on this form instance skip the controller-side space query.
        /// </summary>
        bool _alreadyCheckedVirtualSpace = false;

        /// <summary>
        /// Maps the checked radio button to a job type. It throws if neither button is checked.
        /// </summary>
        public ArchiveJobType SelectedArchiveJobType
            {
            get
                {
                if(_myComputerRadioButton.Checked)
                    {
                    return ArchiveJobTypeCode.ViaClient.ToArchiveJobType();
                    }
                else if(_deviceRadioButton.Checked)
                    {
                    return ArchiveJobTypeCode.ViaDevice.ToArchiveJobType();
                    }
                else
                    {
                    throw new UnexpectedCaseException();
                    }
                }
            }

        /// <summary>
        /// Gives the same path that the OK handler builds as destArchiveDir: the chosen base folder
        /// joined with the typed archive name.
        /// </summary>
        public string SelectedArchiveDir
            {
            get
                {
                return Path.Combine(_browseDirectoryControl.PathText, _archiveNameTextBox.Text);
                }
            }       

        /// <summary>
        /// Client mode queries the live drive each time it is read, using the root of the chosen
        /// path. For example, Path.GetPathRoot(@"D:\Archives") gives @"D:\". Device mode copies the
        /// drive picked in the last device browse instead.
        /// </summary>
        public ArchiveDriveMinInfo SelectedArchiveDrive
            {
            get
                {
                if(_myComputerRadioButton.Checked)
                    {
                    string pathRoot = Path.GetPathRoot(_browseDirectoryControl.PathText);
                    string volumeSerialNumber = SnIO.MappedDriveAndUncIO.GetVolumeSerialNumber(pathRoot);
                    long availableByte = SnIO.MappedDriveAndUncIO.GetAvailableFreeSpace_bytes(pathRoot);
                    System.IO.DriveType driveType = SnIO.MappedDriveAndUncIO.GetDriveType(pathRoot);
                    string volumeName = SnIO.MappedDriveAndUncIO.GetVolumeName(pathRoot);

                    return new ArchiveDriveMinInfo(pathRoot, availableByte, volumeName, driveType, volumeSerialNumber);
                    }
                else if(_deviceRadioButton.Checked)
                    {
                    return new ArchiveDriveMinInfo(_lastDeviceDriveInfo.DriveName
                                                  ,_lastDeviceDriveInfo.AvailableFreeSpace
                                                  ,_lastDeviceDriveInfo.VolumeName
                                                  ,_lastDeviceDriveInfo.DriveType
                                                  ,_lastDeviceDriveInfo.VolumeSerialNumber);
                    }
                else
                    {
                    throw new UnexpectedCaseException();
                    }
                }
            }

        /// <summary>
        /// Null until the estimating dialog returns OK. After that, later clicks on Next reuse the
        /// stored estimate instead of estimating again.
        /// </summary>
        public ArchEst Estimate
            {
            get;
            private set;
            
            }

        /// <summary>
        /// Attaches the two explanations as tooltips. It also routes the directory control's browse
        /// click to _browseButton_Click, so the custom per-mode browsing replaces the control's own
        /// dialog.
        /// </summary>
        public LaunchArchiveJobForm()
            {
            _deviceRadioButton.SetSuperTip(_deviceAttachedStorageInfo.Text, _deviceAttachedStorageInfo.Title);
            _myComputerRadioButton.SetSuperTip(_myComputerInfo.Text, _myComputerInfo.Title);
            _browseDirectoryControl.ClickEventOverride = _browseButton_Click;

            InitializeStyles();            
            }
       
        void InitializeStyles()
            {
            _archiveBaseDirLabel.ApplyStandardLookAndFeel();
            _archiveNameLabel.ApplyStandardLookAndFeel();
            _archiveNameTextBox.ApplyStandardLookAndFeel();

            _okButton.ApplyStandardLookAndFeel();
            }

        /// <summary>
        /// Only the API and the vessel IDs are asserted non-null. The deleted-vessel callback is
        /// invoked later without a check, so callers must supply it.
        /// </summary>
        public void LoadContext(ILaunchArchiveJobFormApi aApi, IEnumerable<int> aVesselIDs, Func<int[], bool> checkForDeletedVesselsMessaged)
            {
            SnAssert.NotNull(aApi, aVesselIDs);

            _api = aApi;
            _vesselIDs = aVesselIDs;
            _checkForDeletedVesselsMessaged = checkForDeletedVesselsMessaged;

            SetDeviceRadioButtonText();
            }

     
        /// <summary>
        /// Zoom console mode disables the My Computer choice, and the user's permission level
        /// decides whether device mode is available. If only device mode is allowed it is selected.
        /// If neither is allowed, every input and the Next button are disabled.
        /// </summary>
        protected override void OnLoad(EventArgs e)
            {
            base.OnLoad(e);

            _myComputerRadioButton.Enabled = !IncuCyteZoomConsoleMode.IsZoomConsoleMode;
            _deviceRadioButton.Enabled = _api.CurrentUser().PermissionLevel.CanLaunchToDeviceArchiveJob;

            SetDeviceRadioButtonText();

            if(_myComputerRadioButton.Enabled == false && _deviceRadioButton.Enabled == true)
                {
                _deviceRadioButton.Checked = true;              
                }
            else if(_myComputerRadioButton.Enabled == false && _deviceRadioButton.Enabled == false)
                {
                _archiveBaseDirLabel.Enabled = _browseDirectoryControl.Enabled = false;
                _archiveNameLabel.Enabled = _archiveNameTextBox.Enabled = false;
                _okButton.Enabled = false;
                }

                {
                // The last client parent folder is prefilled whichever mode ends up checked. A
                // preference that is null or no longer exists leaves the placeholder, because
                // Directory.Exists returns false for both.
                var lastUsed_dir = _api.UserPrefs().LastArchiveViaClientArchiveDirParentDir;
                if(Directory.Exists(lastUsed_dir))
                    _browseDirectoryControl.PathText = lastUsed_dir;
                }
            }

        /// <summary>
        /// The two buttons share a radio group, so this one handler runs on every switch. It stores
        /// the path of the mode being left and restores the other mode's path. For example, with
        /// C:\Arch shown, switching to device mode stores C:\Arch in _lastMyComputerDir and shows
        /// _lastDeviceDir.
        /// </summary>
        private void _deviceRadioButton_CheckedChanged(object sender, EventArgs e)
            {
            if(_myComputerRadioButton.Checked)
                {
                _lastDeviceDir = _browseDirectoryControl.PathText;
                _browseDirectoryControl.PathText = _lastMyComputerDir;
                }
            else if(_deviceRadioButton.Checked)
                {
                _lastMyComputerDir = _browseDirectoryControl.PathText;
                _browseDirectoryControl.PathText = _lastDeviceDir;
                }
            else
                {
                throw new UnexpectedCaseException();
                }
            }

        /// <summary>
        /// Runs the action under a wait indicator and returns any exception instead of throwing it,
        /// or null on success. The finally block removes the indicator on both paths.
        /// </summary>
        Exception ShowWaitDialog(string waitMessage, Action action)
            {
            IWaitService svc = DevExpress.Mvvm.ServiceContainer.Default.GetService<IWaitService>(DevExpress.Mvvm.ServiceSearchMode.PreferLocal);
            svc.ShowIndicator(waitMessage);
            try
                {
                action?.Invoke();
                return null;
                }
            catch(Exception ex)
                {
                return ex;
                }
            finally
                {
                svc.HideIndicator();
                }
            }

        /// <summary>
        /// Client mode opens a plain folder browser seeded with the current path. Device mode lists
        /// the controller's candidate drives and lets the user choose a folder on one of them.
        /// </summary>
        void _browseButton_Click()
            {
            if(_myComputerRadioButton.Checked)
                {
                using(var dialog = new SnFolderBrowser(_browseDirectoryControl.PathText, false))
                    {
                    if(dialog.ShowDialog(this) == DialogResult.OK)
                        _browseDirectoryControl.PathText = _browseDirectoryControl.PathTextBoxToolTip = dialog.DirectoryName;
                    }
                }
            else if(_deviceRadioButton.Checked)
                {                
                // The destination message is shown before the drive search starts. It receives the
                // user preferences along with the owner form.
                DevExpress.Mvvm.ServiceContainer.Default.GetRequiredService<IArchiveMessageService>().SpecifyArchDestinationMessageOnBrowseIfDeviceSelected(this, _api.UserPrefs());

                IArchDriveInfo[] drives = null;

                Action libraryOperation = () => 
                    {
                    drives = _api.GetViaDeviceOrAutoArchiveTargetDriveCandidates().ToArray();
                    };

                // The returned exception is not examined. If the search throws, drives stays null
                // and the user gets the no-drives message below.
                ShowWaitDialog("Searching for attached drives ...", libraryOperation);

                // Null covers a failed search, and an empty array covers a search that found
                // nothing. Both stop here without changing the path.
                if(drives == null || drives.Any() == false)
                    {
                    DevExpress.Mvvm.ServiceContainer.Default.GetRequiredService<IArchiveMessageService>().DeviceHasNoArchiveDrivesReady(this, _api.SessionDescriptor());
                    return;
                    }

                using(var deviceFolderBrowerDialog = new DeviceArchiveDirBrowerDialog())
                    {                    
                    deviceFolderBrowerDialog.LoadContext(_api.DeviceArchiveDirBrowserDialogApi(), drives);

                    if(deviceFolderBrowerDialog.ShowDialog(this) != DialogResult.OK)
                        return;

                    _lastDeviceDriveInfo = deviceFolderBrowerDialog.SelectedDrive;
                    // The chosen drive's root is joined with a fixed sub-folder. If DriveName were
                    // E:\, the path would become E:\IncuCyteArchives.
                    _browseDirectoryControl.PathText = _browseDirectoryControl.PathTextBoxToolTip = Path.Combine(deviceFolderBrowerDialog.SelectedDrive.DriveName, "IncuCyteArchives");
                    }
                }
            else
                {
                throw new UnexpectedCaseException();
                }
            }

        /// <summary>
        /// Keeps the directory control's super tip in step with the path it shows.
        /// </summary>
        void _browseDirectoryControl_DirectoryChanged()
            {
            _browseDirectoryControl.SetSuperTip(_browseDirectoryControl.PathText);
            }

        /// <summary>
        /// Each check below either shows a message and returns, leaving the dialog open, or sets
        /// DialogResult to close it. The using block scopes ControlDisableEnabler over every one of
        /// those exits.
        /// </summary>
        void _okButton_Click(object sender, EventArgs e)
            {
            using(new ControlDisableEnabler(this))
                {
                // Catches the case where Browse was never used and the placeholder text is still
                // showing.
                if(_browseDirectoryControl.PathText == _defaultText)
                    {
                    DevExpress.Mvvm.ServiceContainer.Default.GetRequiredService<IArchiveMessageService>().SpecifyArchiveDestination(this);
                    return;
                    }

                string baseDir = _browseDirectoryControl.PathText;
                // Only client mode can test the folder locally. Device paths are checked on the
                // controller further down.
                if(_myComputerRadioButton.Checked && Directory.Exists(baseDir) == false)
                    {
                    DevExpress.Mvvm.ServiceContainer.Default.GetRequiredService<IArchiveMessageService>().ArchiveDriveUnavailable(this);
                    return;
                    }

                // Checks that the archive name is a valid name without a path. The result carries
                // a description that the error message shows.
                DescribedBooleanResult booleanResult = IcIO.IsValidPathlessFilename(_archiveNameTextBox.Text, "Archive");
                if(booleanResult.Value == false)
                    {
                    DevExpress.Mvvm.ServiceContainer.Default.GetRequiredService<IArchiveMessageService>().ArchiveBooleanResultError(this, booleanResult);
                    return;
                    }

                // Writing into an existing archive folder is not supported, so the job's own
                // sub-folder must not exist yet. Client mode tests the local disk, and device mode
                // asks the controller.
                string destArchiveDir = Path.Combine(_browseDirectoryControl.PathText, _archiveNameTextBox.Text);
                bool archiveDirAlreadyExists;
                if(_myComputerRadioButton.Checked)
                    {
                    archiveDirAlreadyExists = Directory.Exists(destArchiveDir);
                    }
                else if(_deviceRadioButton.Checked)
                    {
                    archiveDirAlreadyExists = _api.DoesDeviceDirExist(destArchiveDir);
                    }
                else
                    {
                    throw new UnexpectedCaseException();
                    }

                if(archiveDirAlreadyExists)
                    {
                    DevExpress.Mvvm.ServiceContainer.Default.GetRequiredService<IArchiveMessageService>().ArchiveExistsInDirAppendUnsupported(this);
                    return;
                    }

                // A true result means some selected vessels were deleted and the user was already
                // told. The dialog then closes with Cancel.
                if(_checkForDeletedVesselsMessaged(_vesselIDs.ToArray()))
                    {
                    DialogResult = DialogResult.Cancel;
                    return;
                    }

                // Only a single-vessel job shows the scan and swell picker, and cancelling it
                // keeps this dialog open. With several vessels the selection properties keep their
                // earlier values, which start out null.
                if(_vesselIDs.Count() == 1 && !ShowScanSwellSelectionView(_vesselIDs.ElementAt(0)))
                    return;

                if(Estimate == null)
                    {
                    try
                        {
                        using(var archEstimatingForm = new EstimateArchiveForm())
                            {
                            IEnumerable<ScanDateTime> select_scans = null;
                            IEnumerable<Swell> select_swells = null;
                            if(UserDeselectedScansOrSwells)
                                {
                                // A user may have deselected multiple vessels scans/swells, in which case we only want to show this form
                                // for one of the vessels, but we will take the user scan/swell selection for that vessel and apply
                                // it to the all the vessels being archived.
                                select_scans = SelectedScans;
                                select_swells = SelectedSwells;
                                }

                            // The client-mode flag and any narrowed scan and swell choice are
                            // passed on so the estimate matches what will actually be archived.
                            archEstimatingForm.LoadContext(_api.EstimateArchiveFormApi(), _vesselIDs, _myComputerRadioButton.Checked, select_scans, select_swells);

                            if(archEstimatingForm.ShowDialog() != DialogResult.OK)
                                {
                                return;
                                }

                            Estimate = archEstimatingForm.Estimate;
                            }
                        }
                    catch(Exception ex)
                        {
                        SnTrace.WriteLine(ex);

                        if(!DevExpress.Mvvm.ServiceContainer.Default.GetRequiredService<IArchiveMessageService>().ArchiveSizeEstimationFailed(this))
                            {
                            DialogResult = DialogResult.Cancel;
                            return;
                            }
                        }
                    }

                var archDriveInfo = SelectedArchiveDrive;
                // A missing estimate counts as zero bytes. Then the free-space checks and both
                // size limits below pass trivially.
                long estimatedSize = Estimate?.EstimateTotal_bytes ?? 0;

                // Seeded from the cached flag, so a device check that already passed does not run
                // again.
                bool deviceFits = _alreadyCheckedVirtualSpace;
                try
                    {
                    if(_deviceRadioButton.Checked)
                        {
                        // Because we're going to write the archive to a device on a drive that may be
                        // a virtual drive (e.g. NTFS) we can't know how much space is available for the job.
                        // For now, just check once and then let the request throw if the archiving fails.
                        // This means if you want to archive a bunch of sessions and space is limited,
                        // you should break up the archives into individually do-able sessions.
                        if(!_alreadyCheckedVirtualSpace)
                            {
                            // The controller decides whether the reported free space is enough.
                            // Only a passing result is cached, so a failed check runs again on the
                            // next click.
                            deviceFits = _api.VirtualDriveAvailableBytesGreatEnough(archDriveInfo.AvailableFreeSpace_bytes, estimatedSize);
                            _alreadyCheckedVirtualSpace = deviceFits;
                            }
                        if(!deviceFits)
                            {
                            DevExpress.Mvvm.ServiceContainer.Default.GetRequiredService<IArchiveMessageService>().ArchiveDoesntFitOnDriveToDevice(this);
                            return;
                            }
                        }
                    else
                        {
                        // Client mode compares bytes directly. For example, 5,000,000,000 free
                        // against an estimate of 6,000,000,000 blocks the job.
                        deviceFits = archDriveInfo.AvailableFreeSpace_bytes >= estimatedSize;
                        if(deviceFits == false)
                            {
                            DevExpress.Mvvm.ServiceContainer.Default.GetRequiredService<IArchiveMessageService>().ArchiveDoesntFitOnDriveToClient(this);
                            return;
                            }
                        }

                    // Going over the soft limit only asks for confirmation. Going over the hard
                    // limit always blocks. For example, an estimate of 1,500,000,000 bytes is
                    // shown as "1.5 GB".
                    long sizeLimit = _api.ArchiveSoftSizeLimit();
                    if((estimatedSize > sizeLimit) && !DevExpress.Mvvm.ServiceContainer.Default.GetRequiredService<IArchiveMessageService>().ContinueDespiteExceedingRecomendedSize(this, GetBytesDisplay(estimatedSize), GetBytesDisplay(sizeLimit)))
                        {
                        return;
                        }
                    sizeLimit = _api.ArchiveHardSizeLimit();
                    if(estimatedSize > sizeLimit)
                        {
                        DevExpress.Mvvm.ServiceContainer.Default.GetRequiredService<IArchiveMessageService>().ArchiveExceedsMaximumSize(this, GetBytesDisplay(estimatedSize), GetBytesDisplay(sizeLimit));
                        return;
                        }
                    }
                catch(IncuCyteDbArchiveEstimateException ex)
                    {
                    SnTrace.WriteLine(ex);

                    if(!DevExpress.Mvvm.ServiceContainer.Default.GetRequiredService<IArchiveMessageService>().CannotVerifyArchiveJobWillFitOnTargetDrive(this))
                        return;
                    }

                // An estimate that finished with errors needs explicit consent before the job goes
                // ahead.
                if(Estimate != null && Estimate.HasAnyErrors && (!DevExpress.Mvvm.ServiceContainer.Default.GetRequiredService<IArchiveMessageService>().ContinueDespiteIncompleteArchiveEstimate(this)))
                    return;

                // The base folder must not already lie inside an archive. Client mode checks this
                // locally and device mode asks the controller.
                bool dirAlreadyInArchive;
                if(_myComputerRadioButton.Checked)
                    dirAlreadyInArchive = ArchIO.IsDirInArchive(_browseDirectoryControl.PathText);
                else if(_deviceRadioButton.Checked)
                    dirAlreadyInArchive = _api.IsDirInArchive(_browseDirectoryControl.PathText);
                else
                    throw new UnexpectedCaseException();

                if(dirAlreadyInArchive)
                {
                    DevExpress.Mvvm.ServiceContainer.Default.GetRequiredService<IArchiveMessageService>().ArchiveDirMayNotBeInsideAnotherArchive(this);
                    return;
                }

                // This notice is informational and does not stop the job. It is skipped if the
                // user preference to stop showing it is set.
                if(UserDeselectedScans && !_api.UserPrefs().DontShowArchiveRemovesByScanMetricsIfScanNotArchivedMessageAgain)
                    {
                    DevExpress.Mvvm.ServiceContainer.Default.GetRequiredService<IArchiveMessageService>().ByScanMetricsRemovedIfScanNotArchived(this, _api.UserPrefs());
                    }

                // Only a client-mode base folder is remembered, which matches the prefill that
                // OnLoad does.
                if(_myComputerRadioButton.Checked)
                    _api.UserPrefs().LastArchiveViaClientArchiveDirParentDir = _browseDirectoryControl.PathText;

                DialogResult = DialogResult.OK;
                }
            }

       

        /// <summary>
        /// Uses decimal steps of 1000, not 1024, and stops at TB. For example, 1,500,000 becomes
        /// 1500 after one division and 1.5 after two, giving "1.5 MB". Values below 1000, including
        /// negative ones, stay in B, and 2,000,000,000,000,000 gives "2,000.0 TB".
        /// </summary>
        public static string GetBytesDisplay(long bytes)
            {
            var suf = new string[] { "B", "KB", "MB", "GB", "TB" };
            int counter = 0;
            double d = bytes;
            while(d >= 1000 && counter < suf.Length - 1)
                {
                d /=  1000;
                counter++;
                }
            return string.Format("{0:#,##0.0} {1}", d, suf[counter]);
            }

        /// <summary>
        /// Replaces the designer placeholder caption with the controller's session descriptor. It
        /// needs _api, so it can only run after LoadContext.
        /// </summary>
        private void SetDeviceRadioButtonText()
            {
            _deviceRadioButton.Text = "Storage attached to " + _api.SessionDescriptor();
            }

        /// <summary>
        /// True when either the scans or the swells were narrowed. The OK handler then passes the
        /// selections to the estimate.
        /// </summary>
        public bool UserDeselectedScansOrSwells => UserDeselectedScans || UserDeselectedSwells;

        public bool UserDeselectedScans
            {
            get;
            private set;
            }

        public bool UserDeselectedSwells
            {
            get;
            private set;
            }

        public IEnumerable<ScanDateTime> SelectedScans
            {
            get;
            private set;
            }

        public IEnumerable<Swell> SelectedSwells
            {
            get;
            private set;
            }

        /// <summary>
        /// True only when both selections are non-null and contain at least one item.
        /// </summary>
        public bool HasScanAndSwellSelections => SelectedScans != null && SelectedScans.Any() && SelectedSwells != null && SelectedSwells.Any();

        /// <summary>
        /// Scan times are sorted ascending, and the vessel is loaded at the earliest one. A vessel
        /// with no scan times makes First throw. Returns true and stores the choice when the picker
        /// ends with OK. Otherwise it clears both selections and returns false.
        /// </summary>
        private bool ShowScanSwellSelectionView(int vesselID)
            {
            ScanDateTime[] times = _api.ScanVesselTimes(vesselID).OrderBy(dt => dt).Select(dt => new ScanDateTime(dt)).ToArray();
            ScanVessel selectedVessel = _api.GetScanVessel(vesselID, times.First());
            TimeRangeScanPatternSet patterns = _api.GetTimeRangeScanPatterns(selectedVessel);

            var selectScatterProbesForm = new SelectScansAndSwellsForm();
            selectScatterProbesForm.LoadContext(selectedVessel, times, patterns);

            selectScatterProbesForm.ShowDialog(this);
            if(selectScatterProbesForm.DialogResult == DialogResult.OK)
                {
                TimeSpaceScopeSelections selection = selectScatterProbesForm.GetSelection();

                // Collects every scan key and the distinct swells across all pattern entries, so
                // deselection can be found by comparing counts. For example, entries with swells
                // {A,B} and {B,C} give three swells. Choosing two of them sets
                // UserDeselectedSwells.
                List<ScanDateTime> allScans = new List<ScanDateTime>();
                List<Swell> allSwells = new List<Swell>();
                foreach(var de in patterns.GetEntries())
                    {
                    allScans.Add(de.Key);
                    foreach(var s in de.Value.Swells)
                        {
                        if(allSwells.Contains(s) == false)
                            allSwells.Add(s);
                        }
                    }

                UserDeselectedScans = allScans.Count != selection.SelectedScans.Count();
                UserDeselectedSwells = allSwells.Count != selection.SelectedSwells.Count();
                SelectedScans = selection.SelectedScans;
                SelectedSwells = selection.SelectedSwells;
                return true;
                }
            else
                {
                SelectedScans = null;
                SelectedSwells = null;
                return false;
                }
            }

        #region Boilerplate

        /// <summary>
        /// Disposes the designer component container, if one was created, before the base form
        /// cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
            {
            if(disposing && (components != null))
                {
                components.Dispose();
                }
            base.Dispose(disposing);
            }

        /// <summary>
        /// Lays out the controls and hooks up the Next click and the device CheckedChanged
        /// handlers. My Computer starts checked through EditValue, and the path starts as the same
        /// placeholder that _defaultText holds.
        /// </summary>
        protected override void InitializeComponent()
            {
            _archiveBaseDirLabel = new DevExpress.XtraEditors.LabelControl();
            _okButton = new Solletra.Win.Controls.SnSimpleButton();
            _myComputerRadioButton = new SnRadioButton();
            _deviceRadioButton = new SnRadioButton();
            _archiveNameTextBox = new DevExpress.XtraEditors.TextEdit();
            _archiveNameLabel = new DevExpress.XtraEditors.LabelControl();
            _browseDirectoryControl = new SnDirectoryInputControl();
            ((System.ComponentModel.ISupportInitialize)_myComputerRadioButton.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)_deviceRadioButton.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_archiveNameTextBox.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // _archiveBaseDirLabel
            // 
            this._archiveBaseDirLabel.Appearance.Font = new System.Drawing.Font("Arial", 10F);
            this._archiveBaseDirLabel.Appearance.Options.UseFont = true;
            this._archiveBaseDirLabel.Location = new System.Drawing.Point(12, 84);
            this._archiveBaseDirLabel.Name = "_archiveBaseDirLabel";
            this._archiveBaseDirLabel.Size = new System.Drawing.Size(115, 16);
            this._archiveBaseDirLabel.TabIndex = 4;
            this._archiveBaseDirLabel.Text = "Archive Drive/Folder";
            // 
            // _okButton
            // 
            this._okButton.Anchor = AnchorStyles.Right | AnchorStyles.Bottom;
            this._okButton.Appearance.Font = new Font("Arial", 10F);
            this._okButton.Appearance.Options.UseFont = true;
            this._okButton.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this._okButton.Location = new System.Drawing.Point(470, 155);
            this._okButton.MinimumSize = new Size(76, 0);
            this._okButton.Name = "_okButton";
            this._okButton.Size = new Size(76, 22);
            this._okButton.TabIndex = 9;
            this._okButton.Text = "Next";
            this._okButton.Click += _okButton_Click;
            // 
            // _myComputerRadioButton
            // 
            this._myComputerRadioButton.Properties.Appearance.Font = new Font("Arial", 10F);
            this._myComputerRadioButton.Properties.Appearance.Options.UseFont = true;
            this._myComputerRadioButton.Properties.Appearance.Options.UseTextOptions = true;
            this._myComputerRadioButton.Properties.Appearance.TextOptions.Trimming = Trimming.None;
            this._myComputerRadioButton.Properties.AutoWidth = true;
            this._myComputerRadioButton.Properties.Caption = "My Computer";
            this._myComputerRadioButton.Properties.RadioGroupIndex = 0;
            this._myComputerRadioButton.EditValue = true;
            this._myComputerRadioButton.Location = new System.Drawing.Point(12, 12);
            this._myComputerRadioButton.Name = "_myComputerRadioButton";
            this._myComputerRadioButton.Size = new System.Drawing.Size(101, 20);
            this._myComputerRadioButton.TabIndex = 1;
            // 
            // _deviceRadioButton
            // 
            this._deviceRadioButton.Properties.Appearance.Font = new Font("Arial", 10F);
            this._deviceRadioButton.Properties.Appearance.Options.UseFont = true;
            this._deviceRadioButton.Properties.AutoWidth = true;
            this._deviceRadioButton.Properties.Caption = "Storage attached to [deviceName]";
            this._deviceRadioButton.Properties.RadioGroupIndex = 0;
            this._deviceRadioButton.Location = new System.Drawing.Point(12, 43);
            this._deviceRadioButton.Name = "_deviceRadioButton";
            this._deviceRadioButton.Size = new System.Drawing.Size(218, 20);
            this._deviceRadioButton.TabIndex = 3;
            this._deviceRadioButton.TabStop = false;
            this._deviceRadioButton.CheckedChanged += new EventHandler(_deviceRadioButton_CheckedChanged);
            // 
            // _archiveNameTextBox
            // 
            this._archiveNameTextBox.Location = new System.Drawing.Point(163, 118);
            this._archiveNameTextBox.Name = "_archiveNameTextBox";
            this._archiveNameTextBox.Properties.Appearance.Font = new Font("Arial", 10F);
            this._archiveNameTextBox.Properties.Appearance.Options.UseFont = true;
            this._archiveNameTextBox.Size = new System.Drawing.Size(382, 22);
            this._archiveNameTextBox.TabIndex = 8;
            // 
            // _archiveNameLabel
            // 
            this._archiveNameLabel.Appearance.Font = new Font("Arial", 10F);
            this._archiveNameLabel.Appearance.Options.UseFont = true;
            this._archiveNameLabel.Location = new System.Drawing.Point(12, 121);
            this._archiveNameLabel.Name = "_archiveNameLabel";
            this._archiveNameLabel.Size = new System.Drawing.Size(80, 16);
            this._archiveNameLabel.TabIndex = 7;
            this._archiveNameLabel.Text = "Archive Name";
            // 
            // _browseDirectoryControl
            // 
            this._browseDirectoryControl.BackColor = Color.Transparent;
            this._browseDirectoryControl.BrowseButtonToolTip = "Browse to a destination";
            this._browseDirectoryControl.BrowseFormTitle = "Select a folder";
            this._browseDirectoryControl.DefaultFolder = null;
            this._browseDirectoryControl.DialogType = SnDirectoryInputControl.DialogBrowseType.Folder;
            this._browseDirectoryControl.FileFilters = "Text Files (*.txt)|*.txt";
            this._browseDirectoryControl.Location = new System.Drawing.Point(163, 81);
            this._browseDirectoryControl.Margin = new System.Windows.Forms.Padding(0);
            this._browseDirectoryControl.MinimumSize = new Size(0, 24);
            this._browseDirectoryControl.Name = "_browseDirectoryControl";
            this._browseDirectoryControl.OverwritePrompt = true;
            this._browseDirectoryControl.PathText = "Click Browse button to set";
            this._browseDirectoryControl.PathTextBoxToolTip = null;
            this._browseDirectoryControl.Size = new System.Drawing.Size(383, 24);
            this._browseDirectoryControl.TabIndex = 10;
            // 
            // LaunchArchiveJobForm
            // 
            this.AcceptButton = this._okButton;
            this.Appearance.Options.UseFont = true;
            this.Appearance.Options.UseTextOptions = true;
            this.Appearance.TextOptions.HAlignment = HorzAlignment.Near;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(560, 191);
            this.Controls.Add(this._browseDirectoryControl);
            this.Controls.Add(this._archiveNameTextBox);
            this.Controls.Add(this._archiveNameLabel);
            this.Controls.Add(this._deviceRadioButton);
            this.Controls.Add(this._myComputerRadioButton);           
            this.Controls.Add(this._okButton);            
            this.Controls.Add(this._archiveBaseDirLabel);
            this.Font = new System.Drawing.Font("Arial", 10F);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LaunchArchiveJobForm";
            this.SizeGripStyle = SizeGripStyle.Hide;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Specify Archive Destination";            
            ((System.ComponentModel.ISupportInitialize)_myComputerRadioButton.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)_deviceRadioButton.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)(_archiveNameTextBox.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
            }

        /// <summary>
        /// Stays null unless designer components are added. Dispose checks for that.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.LabelControl _archiveBaseDirLabel;
        private SnSimpleButton _okButton;
        private SnRadioButton _myComputerRadioButton;
        private SnRadioButton _deviceRadioButton;
        private DevExpress.XtraEditors.TextEdit _archiveNameTextBox;
        private DevExpress.XtraEditors.LabelControl _archiveNameLabel;
        private SnDirectoryInputControl _browseDirectoryControl;

        #endregion

        /// <summary>
        /// An arch drive is a drive property of the destination of an archive.
        /// </summary>
        public class ArchiveDriveMinInfo
            {
            /// <summary>
            /// Creates an empty record: empty strings, zero free bytes and an unknown drive type.
            /// </summary>
            public ArchiveDriveMinInfo()
                : this("", 0, "", DriveType.Unknown, "")
                {
                }

            /// <summary>
            /// Copies each argument straight into the public field of the same meaning. No value is
            /// checked.
            /// </summary>
            public ArchiveDriveMinInfo(string aPathRoot, long aAvailableFreeSpace_bytes
                                                       , string aVolumeName
                                                       , DriveType aDriveType
                                                       , string aVolumeSerialNumber)
                {
                PathRoot = aPathRoot;
                AvailableFreeSpace_bytes = aAvailableFreeSpace_bytes;
                DriveType = aDriveType;
                VolumeSerialNumber = aVolumeSerialNumber;
                VolumeName = aVolumeName;

                }

            /// <summary>
            /// The root of the path, as returned by Path.GetPathRoot in client mode or as the drive
            /// name in device mode.
            /// </summary>
            public string PathRoot;
            /// <summary>
            /// Compared with the estimated archive size in the OK handler's space checks.
            /// </summary>
            public long AvailableFreeSpace_bytes;
            public DriveType DriveType;
            public string VolumeSerialNumber;
            public string VolumeName;
            }
        }
    }
