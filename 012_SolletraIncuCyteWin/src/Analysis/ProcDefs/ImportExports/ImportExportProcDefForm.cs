/*
 * Runs a small dialog that imports an analysis definition from a file or exports the one passed
 * in, depending on the Mode given to the constructor. OnLoad relabels the shared controls for that
 * mode and fills in a default folder taken from user preferences, falling back to the desktop. In
 * import mode, choosing a file makes the handler read just the definition's name into the
 * read-only name box. The button then checks readiness and runs DoImport or DoExport through the
 * injected API. Both paths store the last-used directory in user preferences and close the form,
 * leaving the result in ProcDef.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.Mvvm;
using Solletra.Diagnostics;
using Solletra.FlowControl;
using Solletra.IncuCyte.Apis;
using Solletra.IncuCyte.Client.Mvvm.Services.Messaging;
using Solletra.IncuCyte.Models.Data.Management.DBs.Updaters;
using Solletra.IncuCyte.Models.Devices.BuildTypes;
using Solletra.IncuCyte.Models.Domain;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs.ImportExports;
using Solletra.IncuCyte.Models.Domain.Graphing;
using Solletra.IncuCyte.Models.Domain.Scans;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.IncuCyte.Win.Forms;
using Solletra.IO;
using Solletra.Win.Controls;
using Solletra.Win.Forms;

namespace Solletra.IncuCyte.Win.Analysis.ProcDefs.ImportExports
{
    public partial class ImportExportProcDefForm : IcFormBase
    {
        /// <summary>
        /// Picks which of the two flows the shared controls and the button serve; Import is 1 and
        /// Export is 2, so a default(Mode) of 0 reaches the UnexpectedCaseException branches.
        /// </summary>
        public enum Mode
        {
            Import = 1,
            Export,
        }

        private const string _invalidXmlMessageTitle = "Analysis Definition Import Error";

        /// <summary>
        /// Composite format with one {0} slot that takes the chosen file path; the import handler
        /// and DoImport both pass it to GenericExceptionWithDetails.
        /// </summary>
        private static readonly string _invalidXmlMessage = string.Concat(
            "Analysis Definition file {0} cannot be imported because",
            Environment.NewLine,
            "     (A) it is a ZOOM processing definition, and/or",
            Environment.NewLine,
            "     (B) it has been altered, and/or",
            Environment.NewLine,
            "     (C) it is corrupt.",
            Environment.NewLine,
            Environment.NewLine,
            "Click the Details button for more information.");


        private IImportExportProcDefFormApi _api;

        /// <summary>
        /// Each access resolves the service afresh from the default ServiceContainer, and
        /// GetRequiredService is expected to fail rather than return null when nothing is
        /// registered.
        /// </summary>
        private IAnalysisJobMessageService AnalysisJobMessageService
        {
            get { return ServiceContainer.Default.GetRequiredService<IAnalysisJobMessageService>(); }
        }

        private IExportMessageService ExportMessageService
        {
            get { return ServiceContainer.Default.GetRequiredService<IExportMessageService>(); }
        }

        private IGeneralMessageService GeneralMessageService
        {
            get { return ServiceContainer.Default.GetRequiredService<IGeneralMessageService>(); }
        }

        /// <summary>
        /// Builds a file-dialog filter as a description|pattern pair; with {0} filled by
        /// "*.icalysdef" it reads "Analysis Def. (*.icalysdef)|*.icalysdef", the same extension
        /// GetProcDefFilename uses.
        /// </summary>
        private string GetProcDefFileFilter()
        {
            var fileSpecList = new StringBuilder();
            fileSpecList.AppendFormat("*{0}", ".icalysdef");
            return "Analysis Def. ({0})|{0}".FormatSafe(fileSpecList.ToString());
        }

        private ProcDef _ProcDef = null;

        /// <summary>
        /// In export mode this holds the definition to write; after an import it holds what the API
        /// returned, or null when any exception was caught.
        /// </summary>
        public ProcDef ProcDef
        {
            get { return _ProcDef; }
            private set { _ProcDef = value; }
        }

        private Mode _mode = Mode.Import;

        private bool _showSearchButton;

        /// <summary>
        /// Only the API is asserted non-null; exportProcDef may be null, and in export mode
        /// ReadyToExport then refuses to proceed.
        /// </summary>
        public ImportExportProcDefForm(IImportExportProcDefFormApi importExportProcDefFormApi,
            ProcDef exportProcDef,
            Mode mode,
            bool showSearchButton = false)
        {
            SnAssert.NotNull(importExportProcDefFormApi);

            _showSearchButton = showSearchButton;
            // Caps the name box at the database column's maximum length for the
            // procedure-definition name.
            _txtName.Properties.MaxLength = IncuCyteConstants.DB.IncuCyteDB.Tables.ProcDefs.Columns.Name.MaxLen;
            _api = importExportProcDefFormApi;
            ProcDef = exportProcDef;
            // The mode is stored before the directory-changed handler is subscribed, so the
            // handler always sees the final mode.
            _mode = mode;
            _txtFileNameControl.OnDirectoryChanged += _txtFilename_TextChanged;

            // This desktop default is provisional, because OnLoad replaces DefaultFolder with the
            // stored preference for the active mode.
            _txtFileNameControl.DefaultFolder = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
            InitializeStyles();
        }

        private void InitializeStyles()
        {
            _lblFilename.ApplyStandardLookAndFeel();
            _lblName.ApplyStandardLookAndFeel();
            _txtName.ApplyStandardLookAndFeel(false);

            _btnImportExport.ApplyStandardLookAndFeel(_buttonLayoutControlItem, true);
        }

        /// <summary>
        /// Mode-specific setup waits for load, so the captions, filters and paths are in place
        /// before the form is shown.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            switch (_mode)
            {
                case Mode.Import:
                    EnableImport();
                    break;
                case Mode.Export:
                    // UpdateExport fills the name box from ProcDef, and EnableExport then sets the
                    // captions and the dialog type and sets PathText again from the export
                    // preference.
                    UpdateExport();
                    EnableExport();
                    break;
                default:
                    throw new UnexpectedCaseException();
            }
        }

        /// <summary>
        /// While muted, _txtFilename_TextChanged returns at once, so the code can clear the path
        /// without that change triggering another load attempt.
        /// </summary>
        private Muteable FileNameChangedMute = new Muteable();

        /// <summary>
        ///     Mostly intended for when the user loads a new file.
        /// </summary>
        private void _txtFilename_TextChanged()
        {
            // Only import mode reacts; in export mode the chosen path is used as typed or browsed.
            if (FileNameChangedMute.IsMuted)
                return;

            if (_mode == Mode.Import)
            {
                // A path that is not an existing file, such as an empty string or a folder, clears
                // the path instead of loading.
                if (File.Exists(_txtFileNameControl.PathText))
                {
                    try
                    {
                        using (new ControlDisableEnabler(this))
                        {
                            // Only the name is read here, using the per-user temp folder; the full
                            // import waits until DoImport.
                            var loader = new ProcDefExportLoader(new FileInfo(_txtFileNameControl.PathText));
                            var userTempDir = GetUserTempDir();
                            _txtName.Text = loader.LoadName(userTempDir);
                        }
                    }
                    catch (CantUpdateNewerThanMeDbException dbe)
                    {
                        SnTrace.WriteLine(dbe);
                        AnalysisJobMessageService.ProcDefImportOfNewerVersionThanMeProhibited(this,
                            dbe.UnexpectedDbUpdateParts);
                        this._txtName.Text = String.Empty;
                        using (new Mute(FileNameChangedMute))
                        {
                            this._txtFileNameControl.PathText = String.Empty;
                        }
                    }
                    catch (Exception e)
                    {
                        SnTrace.WriteLine(e);
                        GeneralMessageService.GenericExceptionWithDetails(this,
                            _invalidXmlMessage.FormatSafe(_txtFileNameControl.PathText),
                            _invalidXmlMessageTitle,
                            e);
                        this._txtFileNameControl.PathText = String.Empty;
                    }
                }
                else
                    this._txtFileNameControl.PathText = String.Empty;
            }
        }

        private void _btnImportExport_Click(object sender, EventArgs e)
        {
            switch (_mode)
            {
                case Mode.Import:
                    DoImport();
                    break;
                case Mode.Export:
                    DoExport();
                    break;
                default:
                    throw new UnexpectedCaseException();
            }
        }

        /// <summary>
        /// Path.ChangeExtension swaps any trailing extension, so a name that becomes "Cells v1.2"
        /// gives "Cells v1.icalysdef" and "Cells" gives "Cells.icalysdef"; without a definition or
        /// name the result is empty.
        /// </summary>
        private string GetProcDefFilename()
        {
            if (ProcDef != null && ProcDef.Name != null)
            {
                return
                    Path.ChangeExtension(
                        ProcDef.Name.ToFilenamePart(),
                        ".icalysdef");
            }
            return string.Empty;
        }

        /// <summary>
        /// With a definition present, the path defaults to the last export folder (or the desktop)
        /// joined with the file name built from the definition's name.
        /// </summary>
        private void UpdateExport()
        {
            if (ProcDef != null)
            {
                _txtName.Text = ProcDef.Name;
                var filename = GetProcDefFilename();
                
                // The null-conditional only guards a null _api; a null UserPrefs() result would
                // still throw on the property access.
                _txtFileNameControl.DefaultFolder =
                    _api?.UserPrefs()
                        .ImportExportProcDefLastExportFileDirectory;

                if (string.IsNullOrEmpty(_txtFileNameControl.DefaultFolder))
                    _txtFileNameControl.DefaultFolder =
                        Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);

                _txtFileNameControl.PathText = Path.Combine(_txtFileNameControl.DefaultFolder, filename);
            }
            else
            {
                _txtName.Text = String.Empty;
                _txtFileNameControl.PathText = String.Empty;
            }
        }

        /// <summary>
        /// The dialog becomes a file-open browser filtered to .icalysdef, starting in the last
        /// import folder, or the desktop when that folder is unset or no longer exists.
        /// </summary>
        private void EnableImport()
        {
            this.Text = "Import Analysis Definition";
            this._txtName.Enabled = true;
            this._txtName.ApplyStandardLookAndFeel(!SnDev.IsDebug);
            this._btnImportExport.Text = "&Import";
            this._txtFileNameControl.FileFilters = GetProcDefFileFilter();
            this._txtFileNameControl.BrowseButtonToolTip = "Browse to an Analysis Definition for import";
            this._txtFileNameControl.BrowseFormTitle = "Import Analysis Definition";
            this._txtFileNameControl.DialogType = SnDirectoryInputControl.DialogBrowseType.FileOpen;
            this._txtFileNameControl.DefaultFolder =
                _api?.UserPrefs()
                    .ImportExportProcDefLastImportFileDirectory;
            if (String.IsNullOrEmpty(_txtFileNameControl.DefaultFolder) ||
                !Directory.Exists(_txtFileNameControl.DefaultFolder))
                this._txtFileNameControl.DefaultFolder =
                    Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
            // The path box starts at the folder itself, so no name is shown until a real file is
            // picked.
            this._txtFileNameControl.PathText = _txtFileNameControl.DefaultFolder;
        }

        /// <summary>
        /// Unlike UpdateExport, this also checks that the remembered export folder still exists
        /// before using it.
        /// </summary>
        private void EnableExport()
        {
            this.Text = "Export Analysis Definition";
            this._txtName.Enabled = true;
            this._txtName.ReadOnly = true;
            this._txtName.ApplyStandardLookAndFeel(true);
            this._btnImportExport.Text = "&Export";
            this._txtFileNameControl.FileFilters = GetProcDefFileFilter();
            this._txtFileNameControl.BrowseButtonToolTip = "Browse to a file to export the Analysis Definition";
            this._txtFileNameControl.BrowseFormTitle = "Export Analysis Definition As";
            this._txtFileNameControl.DialogType = SnDirectoryInputControl.DialogBrowseType.FileSave;
            this._txtFileNameControl.DefaultFolder = _api?.UserPrefs()
                .ImportExportProcDefLastExportFileDirectory;

            if (String.IsNullOrEmpty(_txtFileNameControl.DefaultFolder) ||
                !Directory.Exists(_txtFileNameControl.DefaultFolder))
                this._txtFileNameControl.DefaultFolder =
                    Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);

            var filename = GetProcDefFilename();

            _txtFileNameControl.PathText = Path.Combine(_txtFileNameControl.DefaultFolder, filename);
        }

        /// <summary>
        /// The checks run in order and stop at the first failure, each showing its own message, so
        /// every read of this property can open a dialog.
        /// </summary>
        private bool ReadyToImport
        {
            get
            {
                // The name is filled only by a successful load in the handler, so an empty name
                // means no valid file has been chosen.
                if (String.IsNullOrEmpty(this._txtName.Text))
                {
                    AnalysisJobMessageService.ImportProcDefRequiresFileSelection(this);
                    return false;
                }

                var existingProcDefNames = this._api.AllProcDefNames();
                // The duplicate check ignores case, so "Confluence" is refused when "confluence"
                // already exists; a null list skips the check.
                if (existingProcDefNames != null &&
                    existingProcDefNames.Contains(this._txtName.Text, StringComparer.OrdinalIgnoreCase))
                {
                    AnalysisJobMessageService.UniqueProcDefNameRequired(this, this._txtName.Text, true);
                    return false;
                }

                if (String.IsNullOrEmpty(_txtFileNameControl.PathText))
                {
                    ExportMessageService.FilenameRequired(this);
                    return false;
                }

                // The FileInfo constructor throws on malformed paths, which is reported as a bad
                // filename instead of escaping the click handler.
                try
                {
                    var fileInfo = new FileInfo(this._txtFileNameControl.PathText);
                    if (!fileInfo.Exists)
                    {
                        ExportMessageService.NotExistingFile(this);
                        return false;
                    }
                }
                catch (Exception ex)
                {
                    SnTrace.WriteLine(ex);
                    ExportMessageService.BadFilename(this);
                    return false;
                }

                return true;
            }
        }

        private DirectoryInfo GetUserTempDir()
        {
            return new
                DirectoryInfo(IncuCyteWinConstants.FilenamesAndPaths.User.GetTempDir(true));
        }

        /// <summary>
        /// Imports the file under the displayed name, then records the file's folder as the last
        /// import directory and closes with OK.
        /// </summary>
        private void DoImport()
        {
            if (!ReadyToImport)
                return;

            try
            {
                using (new ControlDisableEnabler(this))
                {
                    var icalysdefImportFileInfo = new FileInfo(this._txtFileNameControl.PathText);

                    var userTempDir = GetUserTempDir();

                    // The form's controls are held by the ControlDisableEnabler scope only while
                    // the API performs the import.
                    this.ProcDef = _api.ImportProcDef(icalysdefImportFileInfo, this._txtName.Text, userTempDir);
                }
            }
            catch (BuildTypeMismatchException be)
            {
                SnTrace.WriteLine(be);
                AnalysisJobMessageService.ImportedProcDefBuildTypeMismatch(this);
                this.ProcDef = null;
            }
            catch (CantUpdateNewerThanMeDbException dbe)
            {
                SnTrace.WriteLine(dbe);
                AnalysisJobMessageService.ProcDefImportOfNewerVersionThanMeProhibited(
                    this,
                    dbe.UnexpectedDbUpdateParts);
                this._txtName.Text = String.Empty;
                // Clearing the path under the mute keeps the handler from trying to reload an
                // empty path.
                using (new Mute(FileNameChangedMute))
                {
                    this._txtFileNameControl.PathText = null;
                }
                this.ProcDef = null;
            }
            catch (Exception ex)
            {
                SnTrace.WriteLine(ex);
                GeneralMessageService.GenericExceptionWithDetails(
                    this,
                    _invalidXmlMessage.FormatSafe(_txtFileNameControl.PathText),
                    _invalidXmlMessageTitle,
                    ex);
                this.ProcDef = null;
            }
            // These steps run after every caught failure as well, so the dialog closes with OK
            // even when ProcDef is null.
            var iuPrefs = _api.UserPrefs();
            if (iuPrefs != null)
            {
                iuPrefs.ImportExportProcDefLastImportFileDirectory =
                    Path.GetDirectoryName(this._txtFileNameControl.PathText);
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// A read-only target is refused outright; an existing writable file is replaced only after
        /// the user confirms.
        /// </summary>
        private bool ReadyToExport
        {
            get
            {
                if (this.ProcDef == null)
                {
                    ExportMessageService.ProcDefRequired(this);
                    return false;
                }

                if (String.IsNullOrEmpty(_txtFileNameControl.PathText))
                {
                    ExportMessageService.FilenameRequired(this);
                    return false;
                }

                try
                {
                    var fileInfo = new FileInfo(this._txtFileNameControl.PathText);
                    if (fileInfo.Exists)
                    {
                        if (fileInfo.IsReadOnly)
                        {
                            ExportMessageService.ReadOnlyFileWillNotBeOverwritten(this);
                            return false;
                        }
                        else if (!ExportMessageService.SureToReplaceFile(this))
                            return false;
                    }
                }
                catch (Exception ex)
                {
                    SnTrace.WriteLine(ex);
                    ExportMessageService.BadFilename(this);
                    return false;
                }

                return true;
            }
        }

        /// <summary>
        /// Exports a copy of ProcDef into the chosen file, built from a template file shipped next
        /// to the executable.
        /// </summary>
        private void DoExport()
        {
            if (!ReadyToExport)
                return;

            try
            {
                var imageProcessing = true;
                User createdByUser = null;
                // The copy is made with image processing on, no creating user, false and null, and
                // every later change applies to this copy.
                var exportProcDef = this.ProcDef.CreateCopy(
                    _api.ScanVesselImageFactory(),
                    imageProcessing,
                    createdByUser,
                    false,
                    null);

                // By-scan metrics are not exported: the user either agrees to drop them from the
                // copy, or the dialog closes with Abort and nothing is written.
                if (exportProcDef.Metrics.GetByScanMetrics().Any())
                {
                    if (!AnalysisJobMessageService.ImportWithoutByScanMetrics(this))
                    {
                        this.DialogResult = DialogResult.Abort;
                        this.Close();
                        return;
                    }
                    exportProcDef.ClearByScanMetrics();
                }

                // The template path is the executable's folder joined with a relative file name
                // from application settings.
                var binPath = new FileInfo(System.Windows.Forms.Application.ExecutablePath).DirectoryName;

                var sdfTemplateFileInfo =
                    new FileInfo(
                        Path.Combine(
                            binPath,
                            Solletra.IncuCyte.Win.Properties.Settings.Default.ProcDefExportTemplateSdfRelativeFileName));

                var icalysdefExportFileInfo = new FileInfo(this._txtFileNameControl.PathText);
                _api.ExportProcDef(exportProcDef, sdfTemplateFileInfo, icalysdefExportFileInfo);
            }
            catch (SnIoFileNotCreatableException fnce)
            {
                SnTrace.WriteLine(fnce);
                ExportMessageService.FileNotCreatableException(this, fnce.Message);
                return;
            }
            catch (Exception ex)
            {
                SnTrace.WriteLine(ex);
                GeneralMessageService.GenericExceptionWithDetails(this,
                    "Analysis Definition XML file cannot be exported.<br>Refer to details for more information.",
                    "Analysis Definition Export Error", ex);
            }

            // Saving the export folder uses the path box, so the next export starts in the same
            // directory.
            var iuPrefs = _api.UserPrefs();
            if (iuPrefs != null)
            {
                iuPrefs.ImportExportProcDefLastExportFileDirectory = Path.GetDirectoryName(this._txtFileNameControl.PathText);
            }


            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
