/*
 * Collects the target folder, file name prefix, file format and calendar-time option for an image
 * or movie export, and shows a preview file name built from them. Each control change runs through
 * UpdateFilenamePreview, which checks the inputs, picks the export factory from the selected
 * format, asks that factory for a sample file name and stores a new SequenceExportFileInfo on the
 * shared export context. Activating the view rebuilds the format list, restores last-used settings
 * from user preferences on the first activation only, and then refreshes the labels and preview in
 * a fixed order. Several handlers also write the user's choices back to preferences.
 */
using Solletra.IncuCyte.Client.Mvvm.ViewModels.ImageExport;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.Common;
using Solletra.IncuCyte.Exports;
using Solletra.IncuCyte.Exports.Sequences;
using Solletra.IncuCyte.Models.Domain.Images.Exports.FormatProviders;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IO;
using DevExpress.Utils.MVVM.UI;
using DevExpress.XtraEditors;
using Solletra.Win.Controls;

namespace Solletra.IncuCyte.Win.Mvvm.Views.ImageExport {
	[ViewType( "ImageAndMoveExport.SpecifyFileInfo" )]
    public partial class SpecifyFileInfoPageView : SpecifyFileInfoPageViewBase {
        /// <summary>
        /// Type code of the format last applied by SetCurrentFactoryFromDescription; it is copied
        /// into each SequenceExportFileInfo that the preview builds.
        /// </summary>
        private string _selectedTypeCode;
        /// <summary>
        /// Format descriptions built from the context's AllDescriptions; rebuilt on every
        /// activation and filtered into _filteredDescriptions.
        /// </summary>
        private List<GenericImageFormatProviderDescription> _allGenericDescriptionsWithFactories;
        private List<GenericImageFormatProviderDescription> _filteredDescriptions;
        /// <summary>
        /// Cleared on the first activation so that preference values are restored once and later
        /// activations keep what the user changed.
        /// </summary>
        private bool _firstLoad = true;

        public SpecifyFileInfoPageView() {
            ViewModel = _mvvmContext.GetViewModel<SpecifyFileInfoPageViewModel>();

            // Registers the view as a service with the MVVM context.
            _mvvmContext.RegisterService( this );
            _directoryInputControl.OnDirectoryChanged += OnDirectoryTextChanged;

            // Directory 
            _directoryInputControl.BrowseButtonToolTip = "Browse to a destination for your export";
            _directoryInputControl.BrowseFormTitle = "Select a folder to export to";
            _directoryInputControl.DialogType = SnDirectoryInputControl.DialogBrowseType.Folder;
            _directoryInputControl.DefaultFolder = Environment.GetFolderPath( Environment.SpecialFolder.DesktopDirectory );
            // Passes the directory control's current placeholder path text to the view model.
            ViewModel.InitialBrowseFolderUserDirectiveText = _directoryInputControl.PathText;

            // File Format
            _fileFormatComboBox.SetSuperTip( this.FileFormatToolTipText, FileFormatToolTipTitle, DevExpress.Utils.ToolTipIconType.Hand );
            // The checkbox handler writes both the export context and user preferences, so any
            // programmatic change to Checked also updates preferences.
            this._showAbsTimesChck.CheckedChanged += new EventHandler( _showAbsTimesChck_CheckedChanged );
            // HTML is needed because the required-field markers added by the text handlers use
            // bold and color tags.
            _directoryLabelControl.AllowHtmlString = _prefixLabelControl.AllowHtmlString = true;
        }

        private void _showAbsTimesChck_CheckedChanged( object sender, EventArgs e ) {
            // Manager can be null when this fires before the view model is set up; the preview
            // still runs after the guard.
            if ( ViewModel.Manager != null ) {
                ViewModel.Manager.ExportContext.ShowAbsoluteTimeInFilenames = _showAbsTimesChck.Checked;
                ViewModel.Manager.Api.UserPrefs().ShowApsoluteTimesInFilenames = _showAbsTimesChck.Checked;
            }
            UpdateFilenamePreview();
        }

        #region Event handlers

        /// <summary>
        /// Allows the wizard to move forward and back and marks the page valid as soon as it loads;
        /// the preview messages do not block navigation here.
        /// </summary>
        protected override void OnLoad( EventArgs e ) {
            base.OnLoad( e );

            ViewModel.Manager.Wizard.CanGoForward = true;
            ViewModel.CanGoBack = true;
            ViewModel.IsValid = true;
        }

        protected override void OnActivateView() {
            base.OnActivateView();

            var descriptions = ViewModel.Manager.ExportContext.AllDescriptions;
            _allGenericDescriptionsWithFactories = ImageExportService.InitializeFormatDiscriptions( descriptions );
            _filteredDescriptions = ImageExportService.FilterDescriptions( ViewModel.Manager.ExportContext, _allGenericDescriptionsWithFactories );

            // Re-populate in case things happen to change
            _fileFormatComboBox.Properties.Items.Clear();
            // Clearing and refilling the items drops the old selection, so the code below always
            // selects an item again.
            _fileFormatComboBox.Properties.Items.AddRange( ImageExportService.FormatDescriptions( _filteredDescriptions, ViewModel.Manager.ExportContext ).ToArray() );

            bool found = false;
            if ( _firstLoad ) {
                // On the first load, we want the "last used" values for specific settings
                _firstLoad = false;
                var prefs = ViewModel.Manager.Api?.UserPrefs();
                // Movies and still images keep separate last-used formats in preferences; each is
                // matched against the items by dotless extension.
                var format = ViewModel.Manager.ExportContext.IsMovie ? prefs?.ExportSequenceLastMovieType : prefs?.ExportSequenceLastImageType;

                foreach ( var item in _fileFormatComboBox.Properties.Items ) {
                    if ( (item as IExportFormatProviderDescription)?.DotlessExtension == format.ToString() ) {
                        // Setting SelectedItem raises SelectedIndexChanged, which already
                        // refreshes the preview.
                        _fileFormatComboBox.SelectedItem = item;
                        found = true;
                        break;
                    }
                }

                // A remembered folder is restored only if it still exists on disk.
                if ( !string.IsNullOrEmpty( prefs.ExportSequenceLastFolder ) && Directory.Exists( prefs.ExportSequenceLastFolder ) ) {
                    _directoryInputControl.PathText = prefs.ExportSequenceLastFolder;
                }

                // Each first activation proposes a prefix of "VID" plus the vessel id, for example
                // "VID42" for vessel 42; setting Text fires the prefix handler.
                _namePrefixTextBox.Text = $"VID{ViewModel.Manager.ExportContext.VesselId}";
                _showAbsTimesChck.Checked = prefs.ShowApsoluteTimesInFilenames;
            }

            // On every load, regardless of whether we actually match the users "last" settings from their preferences, we
            // want to the active setting to be used, if possible.
            if ( !found ) {
                // Falls back to the exporter stored by an earlier preview; the items are matched
                // by their ToString text because the list was just rebuilt with new objects.
                var item = ViewModel.Manager.ExportContext?.SequenceExportFileInfo?.Exporter;
                if ( item != null ) {
                    foreach ( var check in _fileFormatComboBox.Properties.Items ) {
                        if ( check.ToString() == item.ToString() ) {
                            _fileFormatComboBox.SelectedItem = check;
                            found = true;

                            break;
                        }
                    }
                }

                // When no match is found, the first format is chosen; an empty list leaves
                // SelectedIndex at -1 and the preview asks for a format.
                if ( !found && _fileFormatComboBox.Properties.Items.Count > 0 ) {
                    _fileFormatComboBox.SelectedIndex = 0; //default to regardless
                }
            }

            // Need to call these in this order
            OnDirectoryTextChanged();	// Need to call first because it calls UpdateFilenamePreview()
            // Called directly so that the required marker on the prefix label is set even when the
            // text did not change.
            this._namePrefixTextBox_TextChanged( this._namePrefixTextBox, EventArgs.Empty );    //does the validation and calls update preview
            UpdateFilenamePreview();
        }

        #endregion

        #region Helper methods and other property handlers

        private void UpdateFilenamePreview() {
            // Clears the stored folder, prefix and exporter before validating, so any early return
            // below leaves the context without a usable selection.
            if ( ViewModel.Manager.ExportContext.SequenceExportFileInfo != null ) {
                ViewModel.Manager.ExportContext.SequenceExportFileInfo.Directory = null;
                ViewModel.Manager.ExportContext.SequenceExportFileInfo.FilenamePrefix = null;
                ViewModel.Manager.ExportContext.SequenceExportFileInfo.Exporter = null;
            }
            string dir = this._directoryInputControl.PathText;
            string namePrefix = this._namePrefixTextBox.Text;
            string errorText = string.Empty;

            // Checks run in a fixed order and only the first failing one is shown, so an empty
            // folder hides a missing prefix.
            if ( string.IsNullOrEmpty( dir ) ) {
                errorText = "(select a target folder)"; this._exampleTxt.Text = errorText;
                return;
            }
            if ( string.IsNullOrEmpty( namePrefix ) ) {
                errorText = "(enter a name prefix)"; this._exampleTxt.Text = errorText;
                return;
            }
            if ( _fileFormatComboBox.SelectedIndex == -1 ) {
                errorText = "(select a file format)"; this._exampleTxt.Text = errorText;
                return;
            }
            if ( !FileHelper.One.ValidFilename( namePrefix ) && string.IsNullOrEmpty( errorText ) ) {
                errorText = "(name prefix contains invalid characters)"; this._exampleTxt.Text = errorText;
                return;
            }

            // Must run before the factory is read, since it copies the selected description's
            // factory into the export context; it throws if the selected item is not a
            // description.
            SetCurrentFactoryFromDescription();
            ISequenceProcessorFactory factory = ViewModel.Manager.ExportContext.SelectedFactory;

            if ( factory == null ) {
                if ( string.IsNullOrEmpty( errorText ) ) {
                    errorText = "(choose a sequence type)"; this._exampleTxt.Text = errorText;
                    return;
                }
                return;
            }
            IExportFormatProviderDescription description = this.SelectedProviderDescription;

            if ( description == null ) {
                if ( string.IsNullOrEmpty( errorText ) ) {
                    errorText = "(choose an image type)"; this._exampleTxt.Text = errorText;
                    return;
                }
                return;
            }
            // A factory's override wins over the format's own extension; for example, an empty
            // override with a "tif" description gives "tif".
            string dotlessExtension = factory.OverriddenDotlessExtension;
            if ( string.IsNullOrEmpty( dotlessExtension ) ) {
                dotlessExtension = description.DotlessExtension;
            }

            int imageCount = description.NumberOfImages;
            int angle = 0;
            // The sample name uses the first export site and first scan time; First() throws if
            // ExportSites or ExportTimes is empty.
            string wellName = ViewModel.Manager.ExportContext.ExportSites.First().Swell.ToString();
            string zoneName = ViewModel.Manager.ExportContext.ExportSites.First().SwellSite.ToString();
            int zoneIndex = ViewModel.Manager.ExportContext.ExportSites.First().SwellSite.ValueZeroBased;
            int zoneCount = ViewModel.Manager.ExportContext.ExportSites.Count();

            var firstScanTime = ViewModel.Manager.ExportContext.ExportTimes.First();
            int timeCount = ViewModel.Manager.ExportContext.ExportTimes.Count();
            // Elapsed times are measured from the experiment start when timestamps are aligned
            // with the export, otherwise from the earliest selected scan time.
            ScanDateTime timeForExpTime = ViewModel.Manager.AlignTimestampsWithExport ? ViewModel.Manager.ExportContext.InitialExperimentTime : ViewModel.Manager.ExportContext.ExportTimes.Min();

            ExportFilenameContext exportFilenameContext = new ExportFilenameContext( null, namePrefix, dotlessExtension,
                wellName, zoneName, zoneIndex, zoneCount, imageCount, ViewModel.Manager.ExportContext.ShowAbsoluteTimeInFilenames,
                timeForExpTime, firstScanTime, angle, timeCount );

            if ( string.IsNullOrEmpty( errorText ) ) {
                // From here errorText holds the factory's sample file name, which is both
                // displayed and used to build FullPathSingle.
                errorText = factory.GetPreviewFilename( exportFilenameContext, true );
            }
            int fileCount = factory.GetFileCount( exportFilenameContext );
            bool isFileCountEstimated = factory.IsFileCountEstimated( exportFilenameContext );
            string msg = GetExportFileCountMessage( factory, exportFilenameContext );

            this._exampleTxt.Text = errorText;

            // A new object is stored each time so the context only ever holds info that passed
            // every check above.
            SequenceExportFileInfo sequenceExportFileInfo = new SequenceExportFileInfo();
            sequenceExportFileInfo.Directory = _directoryInputControl.PathText;
            sequenceExportFileInfo.FilenamePrefix = _namePrefixTextBox.Text;
            sequenceExportFileInfo.FullPathSingle = Path.Combine( sequenceExportFileInfo.Directory, errorText );
            sequenceExportFileInfo.Factory = ViewModel.Manager.ExportContext.SelectedFactory;
            sequenceExportFileInfo.TypeCode = _selectedTypeCode;
            sequenceExportFileInfo.DotlessExtension = dotlessExtension;
            sequenceExportFileInfo.Exporter = description;
            ViewModel.Manager.ExportContext.SequenceExportFileInfo = sequenceExportFileInfo;

            // Must follow the assignment above, because the row height is read from the factory
            // stored there.
            ManageFileTimestampRowHeight();
        }

        /// <summary>
        /// Row 3 holds the calendar-time label and checkbox; it is shrunk to 1 pixel and disabled
        /// when the factory puts no times in file names, and restored to 30 pixels when it does.
        /// </summary>
        private void ManageFileTimestampRowHeight() { //supports showing the toggle for timestamps
            bool includesTimestamps = ViewModel.Manager.ExportContext.SequenceExportFileInfo.Factory.IncludesTimesInFilenames;
            int height = 1;

            if ( includesTimestamps ) {
                height = 30;
            }
            _absFileChkLayout.Enabled = _absFileLblLayout.Enabled = includesTimestamps;
            this._rootLayoutControlGroup.OptionsTableLayoutGroup.GetRow( File_Timestamp_Row_Index ).Height = height;
            this._rootLayoutControlGroup.Invalidate();
        }

        private void SetCurrentFactoryFromDescription() {

            // The pattern match both checks the type and binds the description; a null selection
            // also takes the exception path.
            if ( !( this._fileFormatComboBox.SelectedItem is IExportFormatProviderDescription description ) ) {
                throw new UnexpectedCaseException( "There was something in the format description box that wasn't a description" );
            }
            ViewModel.Manager.ExportContext.SelectedFactory = description.Factory;
            _selectedTypeCode = description.TypeCode;

        }

        private IExportFormatProviderDescription SelectedProviderDescription {
            get {
                return this._fileFormatComboBox.SelectedItem as IExportFormatProviderDescription;
            }
        }

        /// <summary>
        /// Builds a count such as "12 files" for an exact count of 12, or "≈1 file" when the
        /// factory reports an estimate of 1.
        /// </summary>
        private string GetExportFileCountMessage( ISequenceProcessorFactory factory, ExportFilenameContext exportFilenameContext ) {
            Solletra.SnAssert.NotNull( factory );

            int count = factory.GetFileCount( exportFilenameContext );
            bool isApprox = factory.IsFileCountEstimated( exportFilenameContext );
            string prefix = isApprox ? '≈'.ToString() : string.Empty;
            string suffix = count > 1 ? "s" : string.Empty;
            string formalAnswer = $"{prefix}{count} file{suffix}";

            return formalAnswer;
        }

        public SequenceExportFileInfo ExportFileInfo { get; private set; }

        /// <summary>
        /// An empty folder adds a bold red asterisk to the label; the folder, even empty, is saved
        /// to preferences on every change.
        /// </summary>
        private void OnDirectoryTextChanged() {
            if ( !string.IsNullOrEmpty( this._directoryInputControl.PathText ) ) {
                _directoryLabelControl.Text = "Target Folder";
            } else {
                _directoryLabelControl.Text = "Target Folder <b><color=red>*</color></b>";
            }
            ViewModel.Manager.Api.UserPrefs().ExportSequenceLastFolder = this._directoryInputControl.PathText;
            this.UpdateFilenamePreview();
        }

        /// <summary>
        /// Same required marker rule as the folder label, applied to the prefix.
        /// </summary>
        private void _namePrefixTextBox_TextChanged( object sender, EventArgs e ) {
            if ( !string.IsNullOrEmpty( _namePrefixTextBox.Text ) ) {
                _prefixLabelControl.Text = "File Name Prefix";
            } else {
                _prefixLabelControl.Text = "File Name Prefix <b><color=red>*</color></b>";
            }
            UpdateFilenamePreview();
        }

        private void _fileFormatComboBox_SelectedIndexChanged( object sender, EventArgs e ) {
            UpdateFilenamePreview();
        }

        /// <summary>
        /// Text for the super tip that the constructor attaches to the format combo box.
        /// </summary>
        private string FileFormatToolTipText {
            get {
                StringBuilder sb = new StringBuilder();
                sb.AppendLine( "In many cases, this option allows you to select the file format of your" );
                sb.AppendLine( "export from 2 or more choices.  In some cases, only a single option is" );
                sb.AppendLine( "available because of the Image Type." );
                sb.AppendLine( "" );
                sb.AppendLine( "Selecting a file format is a complex topic, and there are many internet" );
                sb.AppendLine( "resources to consult.  There are a number of factors to consider when" );
                sb.AppendLine( "selecting a format:" );
                sb.AppendLine( "" );
                sb.AppendLine( " • Compatibility with other applications:  image viewers," );
                sb.AppendLine( "   3rd-party tools, etc." );
                sb.AppendLine( " • Size of file(s) on disk" );
                sb.AppendLine( " • Fidelity of export;  the JPEG format, for instance, is lossy" );

                return sb.ToString();
            }
        }

        private const string FileFormatToolTipTitle = "File Format";

        #endregion

    }
}
