/*
 * Gathers export settings for a wizard page (target folder, file format, file name prefix,
 * calendar-time option), writes each change into ViewModel.Manager and shows a preview file name.
 * The constructor takes the view model from the designer-created MVVM context, hooks the control
 * events and sets up the folder browser. Each activation runs PopulateUI, which rebuilds the
 * format list from ViewModel.ExportTypes. Only the first activation also restores the saved folder
 * and calendar-time choice. Every change handler updates the manager, and sometimes UserPrefs,
 * then calls UpdateFilenamePreview.
 */
#region using

using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils.MVVM;
using DevExpress.Utils.MVVM.UI;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.GraphingExporting.ObjectDataCommon;

#endregion

namespace Solletra.IncuCyte.Win.Mvvm.Views.GraphingExporting.SSA
{
    [ViewType("SsaDataExport.SelectExportFormat")]
    public partial class SsaSelectExportFormatPageView : SsaSelectExportFormatPageViewBase
    {
        #region Constructors

        public SsaSelectExportFormatPageView()
        {
            ViewModel = _mvvmContext.GetViewModel<SelectExportFormatPageViewModel>();
            _mvvmContext.RegisterService(this);

            MVVMContextFluentAPI<SelectExportFormatPageViewModel> fluentApi = _mvvmContext.OfType<SelectExportFormatPageViewModel>();

            InitializeBindings(fluentApi);
            BindCommands(fluentApi);

            _fileFormatComboBox.SelectedIndexChanged += OnFileFormatChanged;
            _namePrefixTextBox.TextChanged += OnPrefixChanged;
            _showAbsTimesChck.CheckedChanged += OnShowAbsTimeChanged;

            _directoryInputControl.OnDirectoryChanged += OnDirectoryTextChanged;
            _directoryInputControl.BrowseButtonToolTip = "Browse to a destination for your export";
            _directoryInputControl.BrowseFormTitle = "Select a folder to export to";
            _directoryInputControl.DialogType = Solletra.Win.Controls.SnDirectoryInputControl.DialogBrowseType.Folder;
            _directoryInputControl.DefaultFolder = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);

            // Needed so the red asterisk markup set by the change handlers renders instead of
            // showing as literal text.
            _directoryLabelControl.AllowHtmlString = _prefixLabelControl.AllowHtmlString = true;

            // At this point PathText still holds the designer's prompt text, because no saved
            // folder has been applied yet.
            ViewModel.InitialBrowseFolderUserDirectiveText = _directoryInputControl.PathText;
        }

        #endregion Constructors

        #region Initialization

        private void InitializeBindings(MVVMContextFluentAPI<SelectExportFormatPageViewModel> fluentApi)
        {
        }

        private void BindCommands(MVVMContextFluentAPI<SelectExportFormatPageViewModel> fluentApi)
        {
        }

        #endregion Initialization

        #region Event Handlers

        protected override void OnActivateView()
        {
            base.OnActivateView();

            PopulateUI();
        }

        private void PopulateUI()
        {
            // The list is cleared and refilled on every activation, so the old index is kept and
            // reapplied only if it still fits. Example: index 2 is kept when three or more types
            // come back, and dropped when only two do.
            int selectedFormatIndex = _fileFormatComboBox.SelectedIndex;
            _fileFormatComboBox.Properties.Items.Clear();
            foreach (ObjectDataExportType exportType in ViewModel.ExportTypes)
            {
                _fileFormatComboBox.Properties.Items.Add(exportType);
            }
            if (selectedFormatIndex >= 0 && selectedFormatIndex < _fileFormatComboBox.Properties.Items.Count)
            {
                _fileFormatComboBox.SelectedIndex = selectedFormatIndex;
            }

            // Running this once keeps later activations from overwriting what the user has
            // changed. A saved folder is used only if it is non-empty and still exists on disk.
            // Setting the checkbox, combo index and prefix text can raise their change handlers,
            // which write the values back into the manager.
            if (_firstLoad) //don't do if switched back and forth
            {
                _firstLoad = false;
                IncuCyteUserPreferences prefs = ViewModel.Manager.UserPrefs;
                if (!String.IsNullOrEmpty(prefs.SsaExportLastDirectory)
                    && System.IO.Directory.Exists(prefs.SsaExportLastDirectory)) // remember past folders
                {
                    _directoryInputControl.PathText = prefs.SsaExportLastDirectory;
                    ViewModel.Manager.ExportDirectory = prefs.SsaExportLastDirectory;
                }
                _showAbsTimesChck.Checked = prefs.SsaExportUseAbsTime;

                _fileFormatComboBox.SelectedIndex = 0;
                _namePrefixTextBox.Text = ViewModel.Manager.ExportPrefix;
            }

            UpdateFilenamePreview();
        }

        /// <summary>
        /// Checks run in a fixed order and the first failing one decides the message: folder, then
        /// prefix, then format, then invalid prefix characters. Only when all pass is a real name
        /// built, using the first selected scan time.
        /// </summary>
        private void UpdateFilenamePreview()
        {
            string folder = _directoryInputControl.PathText;
            string prefix = _namePrefixTextBox.Text;
            string error = string.Empty;

            if (String.IsNullOrEmpty(folder))
            {
                error = "(select a target folder)";
                _exampleTxt.Text = error;
                return;
            }
            if (String.IsNullOrEmpty(prefix))
            {
                error = "(enter a name prefix)";
                _exampleTxt.Text = error;
                return;
            }
            if (_fileFormatComboBox.SelectedIndex == -1)
            {
                error = "(select a file format)";
                _exampleTxt.Text = error;
                return;
            }
            if (!Solletra.IO.FileHelper.One.ValidFilename(prefix)
                && string.IsNullOrEmpty(error))
            {
                error = "(name prefix contains invalid characters)";
                _exampleTxt.Text = error;
                return;
            }

            _exampleTxt.Text = ViewModel.Manager
                .BuildExportFileNameAndFormat(ViewModel.Manager.SelectedScanTimes.First());
        }

        private void OnDirectoryTextChanged()
        {
            // An empty path marks the label as required and leaves the manager's directory and the
            // saved preference unchanged.
            if (!String.IsNullOrEmpty(_directoryInputControl.PathText))
            {
                _directoryLabelControl.Text = "Target Folder";
                ViewModel.Manager.ExportDirectory = _directoryInputControl.PathText;
                ViewModel.Manager.UserPrefs.SsaExportLastDirectory = _directoryInputControl.PathText;
            }
            else
            {
                _directoryLabelControl.Text = "Target Folder <b><color=red>*</color></b>";
            }

            UpdateFilenamePreview();
        }

        private void OnPrefixChanged(object sender, EventArgs e)
        {
            // Unlike the folder handler, an empty prefix is also written to the manager as an
            // empty string.
            if (!String.IsNullOrEmpty(_namePrefixTextBox.Text))
            {
                _prefixLabelControl.Text = "File Name Prefix";
                ViewModel.Manager.ExportPrefix = _namePrefixTextBox.Text;
            }
            else
            {
                _prefixLabelControl.Text = "File Name Prefix <b><color=red>*</color></b>";
                ViewModel.Manager.ExportPrefix = "";
            }

            UpdateFilenamePreview();
        }

        private void OnFileFormatChanged(object sender, EventArgs e)
        {
            // The as cast yields null when nothing is selected.
            ViewModel.Manager.ExportType = _fileFormatComboBox.SelectedItem as ObjectDataExportType;
            UpdateFilenamePreview();
        }

        private void OnShowAbsTimeChanged(object sender, EventArgs e)
        {
            // Updates both the current export and the stored preference, so the next first load
            // restores this choice.
            ViewModel.Manager.ShowAbsTime = _showAbsTimesChck.Checked;
            ViewModel.Manager.UserPrefs.SsaExportUseAbsTime = _showAbsTimesChck.Checked;
            UpdateFilenamePreview();
        }

        #endregion Event Handlers
    }
}
