/*
 * A modal DevExpress WinForms dialog that turns the metric records supplied by an
 * IMetricExportProvider into text. The user picks a record layout, a destination (the clipboard,
 * one file, or one file per record) and some options, and the records are then written there. The
 * constructor fills the controls from an IncuCyteUserPreferences object, rearranges the form for
 * the caller's grouping and chart kind, and then runs the change handlers once so that the enabled
 * states match. Those handlers write each choice back into the preferences as it is made. At
 * export time the properties Destination, ExportLayout, StatisticShown and BreakDownToImages read
 * the radio and check states back. Callers go through the static ShowDialog, because the
 * constructor is private.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Mvvm;
using Solletra.IncuCyte.Client.Mvvm.Services.Messaging;
using Solletra.IncuCyte.Models.Domain.Graphing;
using Solletra.IncuCyte.Models.Domain.PlateMaps;
using Solletra.IncuCyte.Win.Forms;
using Solletra.IO;
using Solletra.Win.Controls;
using Color = System.Drawing.Color;
using Font = System.Drawing.Font;
using Point = System.Drawing.Point;
using Size = System.Drawing.Size;

namespace Solletra.IncuCyte.Win.GraphingExporting
{
    public class GraphExporter : IcFormBase
    {
        /// <summary>
        /// Source of the header text and the export records. Its TableLayoutAvailable and
        /// StatisticsAvailable flags decide whether the table layout and the error-bar option can
        /// be enabled.
        /// </summary>
        private IMetricExportProvider ExportProvider { get; set; }
        /// <summary>
        /// Shared preferences object. Change handlers assign to it as soon as a control changes,
        /// before Export or Cancel is pressed, so closing with Cancel does not undo what was
        /// written.
        /// </summary>
        private IncuCyteUserPreferences UserPrefs { get; set; }
        /// <summary>
        /// Maps the three destination radio buttons to one value. The getter falls back to
        /// Clipboard when neither file option is checked. The setter ignores values outside the
        /// three cases.
        /// </summary>
        private MetricExportDestination Destination
        {
            get
            {
                if (_toSingleFile.Checked)
                {
                    return MetricExportDestination.SingleFile;
                }
                if (_toManyFiles.Checked)
                {
                    return MetricExportDestination.MultiFile;
                }
                return MetricExportDestination.Clipboard;
            }
            set
            {
                switch (value)
                {
                    case MetricExportDestination.SingleFile:
                        _toSingleFile.Checked = true;
                        break;
                    case MetricExportDestination.MultiFile:
                        _toManyFiles.Checked = true;
                        break;
                    case MetricExportDestination.Clipboard:
                        _toClipboard.Checked = true;
                        break;
                }
            }
        }
        /// <summary>
        /// Maps the layout radios to a record layout. The table radio is tested first, then the
        /// three ordering radios. The getter throws when none of the four is checked. The
        /// single-row radio, which is their parent, is not itself a result.
        /// </summary>
        private MetricExportRecordLayout ExportLayout
        {
            get
            {
                if (_layoutTable.Checked)
                {
                    return MetricExportRecordLayout.Table;
                }
                if (_rowLayoutRadioBtn.Checked)
                {
                    return MetricExportRecordLayout.SingleRow;
                }
                if (_columnLayoutRadioBtn.Checked)
                {
                    return MetricExportRecordLayout.SingleColumn;
                }
                if (_byPlateMapLayoutRadioBtn.Checked)
                {
                    return MetricExportRecordLayout.ByPlateMap;
                }
                // Reached only if every layout radio is unchecked, so code that clears all four
                // before setting a new one must not read this property in between.
                throw new UnexpectedCaseException("atleast one of them should be checked");
            }
            set
            {
                switch (value)
                {
                    case MetricExportRecordLayout.SingleColumn:
                        _columnLayoutRadioBtn.Checked = true;
                        break;
                    case MetricExportRecordLayout.SingleRow:
                        _rowLayoutRadioBtn.Checked = true;
                        break;
                    case MetricExportRecordLayout.ByPlateMap:
                        _byPlateMapLayoutRadioBtn.Checked = true;
                        break;
                    case MetricExportRecordLayout.Table:
                        _layoutTable.Checked = true;
                        break;
                    default:
                        // Values outside the four known layouts throw rather than leaving the
                        // previous radio checked.
                        throw new UnexpectedCaseException();
                }

            }
        }

        /// <summary>
        /// Builds the dialog, shows it modally and disposes it once it closes, returning the
        /// DialogResult set by exportClick or cancelClick. Only the provider and the preferences
        /// are asserted non-null. A null replicates list fails later, when HasPlateMap calls Any().
        /// </summary>
        public static DialogResult ShowDialog(IMetricExportProvider exportProvider, IncuCyteUserPreferences incuCyteUserPreferences, RegionGroup group, List<Replicate> replicates, bool isMultiImagePerWell, string imageAreaTypeName,
            ErrorValue errorValue, ErrorCalculationType errorType, bool isHistogram, bool isRateOfChange, bool isGraphExport, bool isDoseResponse, bool isKineticEc50)
        {
            SnAssert.NotNull(exportProvider, incuCyteUserPreferences);
            using (var graphExporter = new GraphExporter(exportProvider, incuCyteUserPreferences, group, replicates, isMultiImagePerWell, imageAreaTypeName, errorValue,
                                                        errorType, isHistogram, isRateOfChange, isGraphExport, isDoseResponse, isKineticEc50))
            {
                return graphExporter.ShowDialog();
            }
        }
        /// <summary>
        /// The plate-map ordering is allowed when grouped by replicates, or when ungrouped with at
        /// least one replicate. For example, None with an empty list gives false.
        /// </summary>
        private bool EnablePlateMapRadioButton
        {
            get
            {
                return GroupedByReplicates || (HasPlateMap && GroupedByNone);
            }
        }
        private bool GroupedByReplicates
        {
            get
            {
                return _regionGroup == RegionGroup.Replicates;
            }
        }
        private bool GroupedByNone
        {
            get
            {
                return _regionGroup == RegionGroup.None;
            }
        }
        private bool HasPlateMap
        {
            get
            {
                return _replicates.Any();
            }
        }
        /// <summary>
        /// Starts from the saved layout, forces ByPlateMap under replicate grouping, then demotes
        /// ByPlateMap to SingleColumn when it is not allowed. Example: saved ByPlateMap, grouping
        /// None, no replicates, so the result is SingleColumn. The layout handlers are wired just
        /// before this runs, so each assignment that flips a radio also rewrites
        /// UserPrefs.MetricLayout.
        /// </summary>
        private void SetExportMetricLayout()
        {
            ExportLayout = UserPrefs.MetricLayout;
            if (GroupedByReplicates)
            {
                ExportLayout = MetricExportRecordLayout.ByPlateMap;
            }
            if (ExportLayout == MetricExportRecordLayout.ByPlateMap && !EnablePlateMapRadioButton)
            {
                ExportLayout = MetricExportRecordLayout.SingleColumn;
            }
        }

        /// <summary>
        /// Grouping chosen by the caller. It drives which layout choices and which form sections
        /// are offered.
        /// </summary>
        private RegionGroup _regionGroup;
        /// <summary>
        /// Replicates passed to the provider with every export. An empty list means no plate map.
        /// </summary>
        private List<Replicate> _replicates;
        /// <summary>
        /// Re-entry guard for UpdateStatisticsOptions. Checkbox changes made inside it raise
        /// CheckedChanged again, and the guard makes those nested calls return at once.
        /// </summary>
        private bool _checkChanging = false;

        /// <summary>
        /// The order of the steps matters. The fields are set before any property that reads them.
        /// The layout handlers are wired before the saved layout is applied. InitializeLayout runs
        /// after the preferences are loaded because it may override the layout. The direct handler
        /// calls come last to sync enabled states. _layoutTable's handler is wired in
        /// InitializeComponent instead.
        /// </summary>
        private GraphExporter(IMetricExportProvider exportProvider, IncuCyteUserPreferences preferences , RegionGroup group, List<Replicate> replicates, bool isMultiImagePerWell, string imageAreaTypeName,
            ErrorValue errorValue, ErrorCalculationType errorType, bool isHistogram, bool isRateOfChange, bool isGraphExport, bool isDoseResponse, bool isKineticEc50)
        {
            ExportProvider = exportProvider;
            UserPrefs = preferences;
            _replicates = replicates;
            _regionGroup = group;

            _singleRowLayoutRadioBtn.CheckedChanged += layoutChanged;
            _rowLayoutRadioBtn.CheckedChanged += layoutChanged;
            _columnLayoutRadioBtn.CheckedChanged += layoutChanged;
            _byPlateMapLayoutRadioBtn.CheckedChanged += layoutChanged;
            SetExportMetricLayout();
            // Restores the label option. This may be cleared again below if the table layout is
            // unavailable or the form is rearranged.
            _tableLabelsCheckbox.Checked = UserPrefs.MetricLayoutShowLabels;

            // Setting a destination radio raises its designer-wired CheckedChanged only if the
            // state actually changes, which is why destinationChanged is also called directly
            // further down.
            Destination = UserPrefs.MetricDestination;
            _singleExportDirectoryInputControl.PathText = UserPrefs.MetricDestinationSingleFilename;
            _singleExportDirectoryInputControl.OnDirectoryChanged += singleFilenameChanged;
            _singleExportDirectoryInputControl.BrowseButtonToolTip = "Browse to a destination for your export";
            // The browse dialog's own overwrite prompt is turned off. exportToFile asks through
            // ExportConfirmOverwriteFile instead.
            _singleExportDirectoryInputControl.OverwritePrompt = false;
            _singleExportDirectoryInputControl.FileFilters = "Text Files (*.txt)|*.txt";
            _singleExportDirectoryInputControl.BrowseFormTitle = "Export Metrics As";
            // Replaces the designer's folder picker with a save-file dialog, since this control
            // holds a full file path.
            _singleExportDirectoryInputControl.DialogType = SnDirectoryInputControl.DialogBrowseType.FileSave;
            // Replaces the designer caption so the per-well option names the caller's image area
            // type.
            _errorPerWellRadioButton.Properties.Caption = "Calculate Error Per " + imageAreaTypeName;
            _prefixBox.Text = UserPrefs.MetricDestinationMultiPrefix;
            _multiExportDirectoryInputControl.PathText = UserPrefs.MetricDestinationMultiFolder;
            _multiExportDirectoryInputControl.OnDirectoryChanged += multiFolderChanged;
            _multiExportDirectoryInputControl.DialogType = SnDirectoryInputControl.DialogBrowseType.Folder;


            _includeDetailsCheckbox.Checked = UserPrefs.MetricIncludeHeader;
            _nullReplacement.Text = UserPrefs.MetricNullValueReplacement;
            
            // When the provider has no table layout, a saved Table choice would leave a disabled
            // radio selected, so it falls back to a non-table layout.
            _layoutTable.Enabled = ExportProvider.TableLayoutAvailable;
            if (!ExportProvider.TableLayoutAvailable &&
                ExportLayout == MetricExportRecordLayout.Table)
            {
                SetDefaultNonTableLayout();
            }
            InitializeStyles();
            InitializeLayout(isHistogram, isDoseResponse, isGraphExport, isRateOfChange, isKineticEc50, imageAreaTypeName);
            // Called directly so the enabled states and the preview are correct even when seeding
            // the controls fired no CheckedChanged events.
            destinationChanged(this, new EventArgs());
            layoutChanged(this, new EventArgs());
            multiPrefixChanged(this, new EventArgs());

            _includeBarsCheckbox.Enabled =
                ExportProvider.StatisticsAvailable;
            // The individual-images option follows table availability.
            _individualImagesCheckbox.Enabled =
                _layoutTable.Enabled;


            // The caller's error value picks the error kind and ticks the bars checkbox. Any other
            // value clears the checkbox but still selects standard error, so StatisticShown has a
            // checked radio to read if the bars are turned on later.
            if (errorValue == ErrorValue.StandardDeviation)
            {
                _stdDeviationChoice.Checked = true;
                _includeBarsCheckbox.Checked = true;
            }
            else if (errorValue == ErrorValue.StandardError)
            {
                _stdErrorChoice.Checked = true;
                _includeBarsCheckbox.Checked = true;
            }
            else
            {
                _includeBarsCheckbox.Checked = false;
                _stdErrorChoice.Checked = true;
            }
            // The per-image and per-well choice is hidden when wells have a single image, and for
            // histograms and kinetic EC50.
            if (!isMultiImagePerWell || (isHistogram | isKineticEc50))
                _errorTypeLayoutControlItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

            // For None the saved choice decides; otherwise the caller's value does.
            if (errorType == ErrorCalculationType.None)
            {
                _errorPerImageRadioButton.Checked = UserPrefs.MetricErrorPerImage;
                _errorPerWellRadioButton.Checked = !UserPrefs.MetricErrorPerImage;
            }
            else
            {
                _errorPerImageRadioButton.Checked = errorType == ErrorCalculationType.PerImage;
                _errorPerWellRadioButton.Checked = errorType == ErrorCalculationType.PerWell;
            }
   
            // Restored before UpdateStatisticsOptions(null). With a null sender that method clears
            // individual images if both it and the bars are on, so the bars win.
            _individualImagesCheckbox.Checked = UserPrefs.MetricIndividualImages;
            UpdateStatisticsOptions(null);
        }

        /// <summary>
        /// Applies the shared look to the layout control, the text boxes and the section groups,
        /// then turns off caption trimming on each radio button.
        /// </summary>
        private void InitializeStyles()
        {
            _mainLayoutControl.ApplyStandardLookAndFeel();

            _exportButton.ApplyStandardLookAndFeel(_bottomButtonLayoutControlItem, true);
            _prefixBox.ApplyStandardLookAndFeel(false);
            _previewBox.ApplyStandardLookAndFeel(false);
            _nullReplacement.ApplyStandardLookAndFeel(false);

            _layoutControlGroup.ApplyStandardLookAndFeel();
            _destinationLayoutControlGroup.ApplyStandardLookAndFeel();
            _optionsLayoutControlGroup.ApplyStandardLookAndFeel();

            /** Radio controls have issues with border texts. Thus, have a common initialization. **/
            InitRadioButton(_stdDeviationChoice);
            InitRadioButton(_stdErrorChoice);
            InitRadioButton(_errorPerWellRadioButton);
            InitRadioButton(_errorPerImageRadioButton);
            InitRadioButton(_singleRowLayoutRadioBtn);
            InitRadioButton(_byPlateMapLayoutRadioBtn);
            InitRadioButton(_rowLayoutRadioBtn);
            InitRadioButton(_columnLayoutRadioBtn);
            InitRadioButton(_toManyFiles);
            InitRadioButton(_layoutTable);
            InitRadioButton(_toClipboard);
            InitRadioButton(_toSingleFile);
        }

        /// <summary>
        /// Turns off text trimming so the radio caption is drawn in full.
        /// </summary>
        private void InitRadioButton(SnRadioButton btn)
        {
            btn.Properties.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
        }

        /// <summary>
        /// Selects the single-row parent, then disables and clears the labels checkbox. If it was
        /// checked, that also writes false to the saved label preference through showLabelsChanged.
        /// Finally it picks SingleColumn as the ordering.
        /// </summary>
        private void SetDefaultNonTableLayout()
        {
            _singleRowLayoutRadioBtn.Checked = true;
            _tableLabelsCheckbox.Enabled = _tableLabelsCheckbox.Checked = false;
            ExportLayout = MetricExportRecordLayout.SingleColumn;
        }

        /// <summary>
        /// For any grouping other than None, or for a histogram, the layout choices are swapped for
        /// an explanation panel and the multi-file option is hidden. Hidden table rows are shrunk
        /// to height 1, and the freed height is subtracted from the root rows, the layout control
        /// and the form. Otherwise the full layout choices are shown. The explanation text is
        /// adjusted at the end in both cases.
        /// </summary>
        private void InitializeLayout(bool isHistogram, bool isDoseResponse, bool isGraphExport, bool isRateOfChange, bool isKineticEc50, string imageAreaTypeName)
        {
            double decrementHeight = 0;
            if (_regionGroup != RegionGroup.None || isHistogram)
            {
                decrementHeight = 0;
                _otherLayoutControlItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                SetDefaultNonTableLayout();
                _groupByNoneLayoutControlItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                // With the row heights set in InitializeComponent this row is 100, so it frees 99,
                // and root row 0 drops from 180 to 81.
                decrementHeight = _layoutControlGroup.OptionsTableLayoutGroup.RowDefinitions[2].Height - 1.0;
                _layoutControlGroup.OptionsTableLayoutGroup.RowDefinitions[2].Height = 1.0;
                _rootLayoutControlGroup.OptionsTableLayoutGroup.RowDefinitions[0].Height = _rootLayoutControlGroup.OptionsTableLayoutGroup.RowDefinitions[0].Height - decrementHeight;
                _multiFileLayoutGroup.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                // The multi-file row is likewise 100, so it frees 99, and root row 2 drops from
                // 205 to 106.
                double decHeight = _destinationLayoutControlGroup.OptionsTableLayoutGroup.RowDefinitions[3].Height - 1.0;
                decrementHeight = decrementHeight + decHeight;
                _destinationLayoutControlGroup.OptionsTableLayoutGroup.RowDefinitions[3].Height = 1.0;
                _rootLayoutControlGroup.OptionsTableLayoutGroup.RowDefinitions[2].Height = _rootLayoutControlGroup.OptionsTableLayoutGroup.RowDefinitions[2].Height - decHeight;
                double barsRowPad = 0;
                double perRowPad = 0;
                // Without dose response the individual-images row (30) shrinks to 1 and frees 29.
                // For the plain grouped case the totals are 99 + 99 + 29 = 227, and the form gets
                // 227 pixels shorter.
                if (!isDoseResponse)
                {
                    _individualImgOptionLayoutControlItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                    barsRowPad = _optionsLayoutControlGroup.OptionsTableLayoutGroup.RowDefinitions[5].Height - 1;
                    decrementHeight += barsRowPad;
                    _optionsLayoutControlGroup.OptionsTableLayoutGroup.RowDefinitions[5].Height = 1;
                }
                else
                {
                    // Dose response keeps the individual-images row and rewrites the explanation
                    // texts. The explanation label's height comes off root row 0 but is not added
                    // to decrementHeight.
                    _layoutLabel.Text = "Replicate and well information will be listed by concentration in individual tables.";
                    _rootLayoutControlGroup.OptionsTableLayoutGroup.RowDefinitions[0].Height = _rootLayoutControlGroup.OptionsTableLayoutGroup.RowDefinitions[0].Height -
                        _explanationLabel.Height;
                    _toSingleFile.Text = "Single file";
                    _explanationLabel.Text = "";
                }
                if (isHistogram)
                {
                    _explanationLabel.Visible = false;
                    _includeErrorDataLayoutControlItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                    _errorPanelLayoutControlItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                    // Histograms drop the error rows 3 and 4 (30 + 30 - 1 = 59). Root row 4 then
                    // loses 59 + 29 = 88 and drops from 180 to 92 when dose response is off.
                    double errData = _optionsLayoutControlGroup.OptionsTableLayoutGroup.RowDefinitions[3].Height + _optionsLayoutControlGroup.OptionsTableLayoutGroup.RowDefinitions[4].Height
                           - 1;
                    decrementHeight = decrementHeight + errData;
                    _optionsLayoutControlGroup.OptionsTableLayoutGroup.RowDefinitions[3].Height = 1.0;
                    _rootLayoutControlGroup.OptionsTableLayoutGroup.RowDefinitions[4].Height = _rootLayoutControlGroup.OptionsTableLayoutGroup.RowDefinitions[4].Height -
                                   (errData + barsRowPad);
                    
                }
                else
                    _rootLayoutControlGroup.OptionsTableLayoutGroup.RowDefinitions[4].Height = _rootLayoutControlGroup.OptionsTableLayoutGroup.RowDefinitions[4].Height - barsRowPad;
                
                
                if (isKineticEc50)
                {
                    _layoutLabel.Text = "EC50 value will be listed by scan time.";
                    _rootLayoutControlGroup.OptionsTableLayoutGroup.RowDefinitions[0].Height = _rootLayoutControlGroup.OptionsTableLayoutGroup.RowDefinitions[0].Height -
                        _explanationLabel.Height;
                    _toSingleFile.Text = "Single file";
                    _explanationLabel.Text = "";
                    _includeErrorDataLayoutControlItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                    _errorPanelLayoutControlItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                    // Kinetic EC50 also hides the error rows and the fill-holes row 2, which frees
                    // a further 29. Root row 4 loses the error, bars and fill-holes savings
                    // together.
                    double errData = _optionsLayoutControlGroup.OptionsTableLayoutGroup.RowDefinitions[3].Height + _optionsLayoutControlGroup.OptionsTableLayoutGroup.RowDefinitions[4].Height
                           - 1;
                    decrementHeight = decrementHeight + errData;
                    _optionsLayoutControlGroup.OptionsTableLayoutGroup.RowDefinitions[3].Height = 1.0;
                    _holesOptionalLabelLayoutControlItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                    _holesTextLayoutControlItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                    _holesLabelLayoutControlItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

                    perRowPad = _optionsLayoutControlGroup.OptionsTableLayoutGroup.RowDefinitions[2].Height - 1;
                    decrementHeight = decrementHeight + perRowPad;
                    _optionsLayoutControlGroup.OptionsTableLayoutGroup.RowDefinitions[2].Height = 1.0;
                    _rootLayoutControlGroup.OptionsTableLayoutGroup.RowDefinitions[4].Height = _rootLayoutControlGroup.OptionsTableLayoutGroup.RowDefinitions[4].Height -
                                   (errData + barsRowPad + perRowPad);

                }
                // The cast to int drops any fractional part of the total before the control and
                // the form are resized.
                var updatedValue = (int)decrementHeight;
                _mainLayoutControl.Size = new Size(_mainLayoutControl.Size.Width, _mainLayoutControl.Size.Height - updatedValue);
                Size = new Size(Size.Width, Size.Height - updatedValue);
            }
            else
            {
                _otherLayoutControlItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                _groupByNoneLayoutControlItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                // Ungrouped with a plate map preselects the plate-map ordering, replacing whatever
                // SetExportMetricLayout chose from the preferences.
                if (_replicates.Count > 0)
                {
                    _byPlateMapLayoutRadioBtn.Checked = true;
                    ExportLayout = MetricExportRecordLayout.ByPlateMap;
                }

            }

            if (isRateOfChange)
            {
                _explanationLabel.Visible = false;
            }

            // This runs after either branch, so it replaces any explanation text set above,
            // including text that rate of change has hidden.
            if (isGraphExport)
            {
                _explanationLabel.Text = "For other layout options, use Export Metrics per " + imageAreaTypeName + ".";
            }
        }
        /// <summary>
        /// An empty box is sent to the provider as a single space. Any other text, whitespace-only
        /// included, is passed unchanged. For example, "" becomes " " and "-" stays "-".
        /// </summary>
        private string HoleFillReplacementText
        {
            get
            {
                return _nullReplacement.Text.Length == 0
                    ? " "
                    : _nullReplacement.Text;
            }
        }

        /// <summary>
        /// The clipboard path joins the record texts in order with no separator and puts the header
        /// in front. The file paths return without closing when their helper returns false, which
        /// happens after a message or after the user declines a prompt, so the dialog stays open
        /// for a correction. Only the exports that get through close with OK.
        /// </summary>
        private void exportClick(object sender, EventArgs e)
        {
            switch (Destination)
            {
                case MetricExportDestination.Clipboard:
                    var records = ExportProvider.GetExportRecords(ExportLayout, _tableLabelsCheckbox.Checked,
                        HoleFillReplacementText, this.StatisticShown, this.BreakDownToImages, GroupedByNone, false, _replicates);
                    var body = string.Join(null, records.Select(r => r.record).ToArray());

                    Clipboard.SetDataObject(ExportProvider.GetHeader(_includeDetailsCheckbox.Checked) + body);
                    break;
                case MetricExportDestination.SingleFile:
                    if (!exportToFile()) return;
                    break;
                case MetricExportDestination.MultiFile:
                    if (!exportToMultipleFiles()) return;
                    break;
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
        /// <summary>
        /// Closes with Cancel. Preferences already written by the change handlers remain in
        /// UserPrefs.
        /// </summary>
        private void cancelClick(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            this.Close();
        }


        /// <summary>
        /// Returns None when the bars checkbox is unchecked or disabled. Otherwise it pairs the
        /// error kind with the per-image radio. Per image gives AveragesWithStdError or
        /// AveragesWithStdDeviation, and anything else gives the MultipleImages variants. The
        /// constructor always checks one of the two error-kind radios.
        /// </summary>
        private MetricStatisticsShown StatisticShown
        {
            get
            {
                if ((!_includeBarsCheckbox.Checked) ||
                    (!_includeBarsCheckbox.Enabled))
                {
                    return MetricStatisticsShown.None;
                }
                else if (_stdErrorChoice.Checked)
                {
                    return _errorPerImageRadioButton.Checked
                               ? MetricStatisticsShown.AveragesWithStdError
                               : MetricStatisticsShown.AveragesWithMultipleImagesError;
                }
                else if (_stdDeviationChoice.Checked)
                {
                    return _errorPerImageRadioButton.Checked ?
                      MetricStatisticsShown.AveragesWithStdDeviation :
                      MetricStatisticsShown.AveragesWithMultipleImagesDeviation;
                }
                else
                {
                    throw new InvalidOperationException(
                        "Unexpected UI state while retrieving StatisticShown.");
                }
            }
        }

        /// <summary>
        /// True only when the checkbox is both checked and enabled, so a checked but disabled box
        /// has no effect on the export.
        /// </summary>
        private bool BreakDownToImages
        {
            get
            {
                return _individualImagesCheckbox.Checked &&
                       _individualImagesCheckbox.Enabled;
            }
        }

        /// <summary>
        /// Validates the trimmed path, adds .txt when there is no extension, offers to create a
        /// missing folder and confirms an overwrite. It then writes the header and every record in
        /// order into one truncated file. Example: "results" is written as "results.txt", while
        /// "a.csv" keeps its extension. Each failure or refusal shows a message or ends the prompt
        /// and returns false.
        /// </summary>
        private bool exportToFile()
        {
            var path = _singleExportDirectoryInputControl.PathText.Trim();
            if (path.Length == 0)
            {
                ServiceContainer.Default.GetRequiredService<IGraphExportMessageService>().ExportMissingFileName(this);
                return false;
            }
            FileInfo file;
            try
            {
                // Any exception from building the FileInfo is reported to the user as invalid
                // characters.
                file = new FileInfo(path);
            }
            catch
            {
                ServiceContainer.Default.GetRequiredService<IGraphExportMessageService>().ExportFileNameInvalidCharacters(this);
                return false;
            }
            if (file.Extension == "")
            {
                file = new FileInfo(file.FullName + ".txt");
            }
            if (!file.Directory.Exists)
            {
                if (ServiceContainer.Default.GetRequiredService<IGraphExportMessageService>().ExportConfirmCreateDirectory(this, file.Directory.Name))
                {
                    file.Directory.Create();
                }
                else return false;
            }
            if (file.Exists)
            {
                if (!ServiceContainer.Default.GetRequiredService<IGraphExportMessageService>().ExportConfirmOverwriteFile(this)) return false;
            }
            StreamWriter writer;
            try
            {
                // Passing append false truncates an existing file. Failure to open it is caught
                // and reported as an access error. Exceptions thrown later while writing are not
                // caught here.
                writer = new StreamWriter(file.FullName, false);
            }
            catch
            {
                ServiceContainer.Default.GetRequiredService<IGraphExportMessageService>().ExportFileAccessError(this);
                return false;
            }
            using (writer)
            {
                bool includeHeader = _includeDetailsCheckbox.Checked;
                writer.Write(ExportProvider.GetHeader(includeHeader));
                bool includeLabels = _tableLabelsCheckbox.Checked;
                string holeFillReplacement = HoleFillReplacementText;

                var exportRecords = ExportProvider.GetExportRecords(ExportLayout, includeLabels, holeFillReplacement, this.StatisticShown, this.BreakDownToImages,
                    GroupedByNone, false, _replicates);
                foreach (var exportRecord in exportRecords)
                {
                    writer.Write(exportRecord.record);
                }
            }
            return true;
        }
        /// <summary>
        /// Checks in order for a missing prefix, a missing folder, an invalid prefix and an
        /// unparsable folder, then offers to create the folder. Each record becomes its own file
        /// named from the prefix and the record's time, with the header repeated at the top of
        /// every file.
        /// </summary>
        private bool exportToMultipleFiles()
        {
            string prefix = _prefixBox.Text.Trim();
            if (prefix.Length == 0)
            {
                ServiceContainer.Default.GetRequiredService<IGraphExportMessageService>().ExportMultipleFilesMissingPrefix(this);
                return false;
            }
            string directory = _multiExportDirectoryInputControl.PathText.Trim();
            if (directory.Length == 0)
            {
                ServiceContainer.Default.GetRequiredService<IGraphExportMessageService>().ExportMultipleFilesMissingFolder(this);
                return false;
            }
            if (!FileHelper.One.ValidFilename(prefix))
            {
                 ServiceContainer.Default.GetRequiredService<IGraphExportMessageService>().ExportMultipleFilesPrefixInvalidCharacters(this);
                return false;
            }
            DirectoryInfo dir;
            try
            {
                dir = new DirectoryInfo(directory);
            }
            catch
            {
                ServiceContainer.Default.GetRequiredService<IGraphExportMessageService>().ExportMultipleFilesFolderInvalidCharacters(this);
                return false;
            }
            if (!dir.Exists)
            {
                if (ServiceContainer.Default.GetRequiredService<IGraphExportMessageService>().ExportConfirmCreateDirectory(this, dir.Name))
                {
                    dir.Create();
                }
                else return false;
            }

            // The count covers every file in the folder whose name starts with the prefix, not
            // only the names about to be written. A refusal at the prompt returns false before
            // anything is written.
            var existingFiles = dir.GetFiles(prefix + '*');
            if (existingFiles.Length > 0)
            {
                if (!ServiceContainer.Default.GetRequiredService<IGraphExportMessageService>().ExportConfirmOverwriteMultipleFiles(this, existingFiles.Length)) return false;
            }

            bool includeLabels = _tableLabelsCheckbox.Checked;
            string holeFillReplacement = HoleFillReplacementText;

            var exportRecords = ExportProvider.GetExportRecords(ExportLayout, includeLabels, holeFillReplacement, this.StatisticShown, this.BreakDownToImages,
                GroupedByNone, false, _replicates);
            foreach (var exportRecord in exportRecords)
            {
                var file = new FileInfo(Path.Combine(dir.FullName, BuildFilename(prefix, exportRecord.dt)));
                // Create truncates a file of the same name, so files counted at the prompt may be
                // replaced.
                using (var fs = file.Create())
                using (var writer = new StreamWriter(fs))
                {
                    bool includeHeader = _includeDetailsCheckbox.Checked;
                    writer.Write(ExportProvider.GetHeader(includeHeader));
                    writer.Write(exportRecord.record);
                }
            }
            return true;
        }

        /// <summary>
        /// Joins the prefix and the record's time with an underscore and adds .txt. For example,
        /// "run" becomes "run_" followed by the formatted time and ".txt".
        /// </summary>
        private static string BuildFilename(string prefix, DateTime dt)
        {
            return String.Join("_", new string[] { prefix, dt.ToFilenamePart(false) }) + ".txt";
        }

        /// <summary>
        /// Saves the layout, then enables the three orderings only under the single-row parent.
        /// Plate map also needs EnablePlateMapRadioButton, and row and column need grouping None.
        /// The labels and multi-file options are enabled only for Table. A multi-file choice left
        /// behind by a non-table layout switches to the clipboard, and that change runs
        /// destinationChanged.
        /// </summary>
        private void layoutChanged(object sender, EventArgs e)
        {
            UserPrefs.MetricLayout = ExportLayout;
            _byPlateMapLayoutRadioBtn.Enabled = (_singleRowLayoutRadioBtn.Checked && EnablePlateMapRadioButton);
            _rowLayoutRadioBtn.Enabled = _singleRowLayoutRadioBtn.Checked && !GroupedByReplicates && GroupedByNone;
            _columnLayoutRadioBtn.Enabled = _singleRowLayoutRadioBtn.Checked && !GroupedByReplicates && GroupedByNone;
            bool layoutTable = ExportLayout == MetricExportRecordLayout.Table;
            _tableLabelsCheckbox.Enabled = layoutTable;
            _toManyFiles.Enabled = layoutTable;
            if (!layoutTable && _toManyFiles.Checked)
            {
                _toClipboard.Checked = true;
            }
        }

        /// <summary>
        /// Saves the destination and enables only the inputs it uses. Clipboard leaves every path,
        /// prefix and preview box disabled.
        /// </summary>
        private void destinationChanged(object sender, EventArgs e)
        {
            UserPrefs.MetricDestination = Destination;

            bool singleFile = Destination == MetricExportDestination.SingleFile;
            _singleExportDirectoryInputControl.Enabled = singleFile;
            
            bool multiFile =
                Destination == MetricExportDestination.MultiFile;
            _multiExportDirectoryInputControl.Enabled = multiFile;
            _prefixBox.Enabled = multiFile;
            _previewBox.Enabled = multiFile;
        }

        /// <summary>
        /// Saves the raw, untrimmed prefix and refreshes the preview.
        /// </summary>
        private void multiPrefixChanged(object sender, EventArgs e)
        {
            UserPrefs.MetricDestinationMultiPrefix = _prefixBox.Text;
            _previewBox.Text = UpdatePreview();
        }

        /// <summary>
        /// Builds the preview from the current time, so it shows the naming pattern and not the
        /// names the records will get. Unlike exportToMultipleFiles it does not trim the prefix
        /// first.
        /// </summary>
        private string UpdatePreview()
        {
            var prefix = _prefixBox.Text;
            if (prefix.Length == 0)
            {
                return "(enter a file prefix)";
            }
            if (!FileHelper.One.ValidFilename(prefix))
            {
                return "(prefix contains invalid characters)";
            }
            return BuildFilename(prefix, DateTime.Now);
        }
        private void nullReplacementChanged(object sender, EventArgs e)
        {
            UserPrefs.MetricNullValueReplacement = _nullReplacement.Text;
        }
        /// <summary>
        /// The parameterless signature matches the directory input control's OnDirectoryChanged
        /// event. It saves the path text as typed.
        /// </summary>
        private void singleFilenameChanged()
        {
            UserPrefs.MetricDestinationSingleFilename = _singleExportDirectoryInputControl.PathText;
        }
        private void multiFolderChanged()
        {
            UserPrefs.MetricDestinationMultiFolder = _multiExportDirectoryInputControl.PathText;
        }

        private void showLabelsChanged(object sender, EventArgs e)
        {
            UserPrefs.MetricLayoutShowLabels = _tableLabelsCheckbox.Checked;
        }
        private void headerChanged(object sender, EventArgs e)
        {
            UserPrefs.MetricIncludeHeader = _includeDetailsCheckbox.Checked;
        }

        #region UpdateStatisticsOptions

        /// <summary>
        /// The error-kind radios pass the bars checkbox as the sender, so a clash with individual
        /// images is settled in favour of the bars.
        /// </summary>
        private void _stdErrorChoice_CheckedChanged(object sender, EventArgs e)
        {
            UpdateStatisticsOptions(_includeBarsCheckbox);
        }

        private void _stdDeviationChoice_CheckedChanged(object sender, EventArgs e)
        {
            UpdateStatisticsOptions(_includeBarsCheckbox);
        }
        /// <summary>
        /// The checkboxes pass themselves as the sender, so the box the user just ticked wins a
        /// clash.
        /// </summary>
        private void _includeBarsCheckbox_CheckedChanged(object sender, EventArgs e)
        {
            UpdateStatisticsOptions(sender as SnCheckEdit);
        }

        private void _individualImagesCheckbox_CheckedChanged(object sender, EventArgs e)
        {
            UpdateStatisticsOptions(sender as SnCheckEdit);
        }

        /// <summary>
        /// Keeps the rule that error bars and individual images are never both in effect. With a
        /// sender, the other box is cleared. With null, individual images is cleared. Example: bars
        /// on and the user ticks individual images, so the bars are cleared. The nested
        /// CheckedChanged this raises returns at the guard. The states are then re-read to enable
        /// the error radios and saved, and finally resets the guard even if an exception is thrown.
        /// </summary>
        private void UpdateStatisticsOptions(SnCheckEdit sender)
        {
            if (_checkChanging) return;
            try
            {
                _checkChanging = true;
                bool includeBars =
                   _includeBarsCheckbox.Enabled &&
                       _includeBarsCheckbox.Checked;
                bool individualImages =
                    _individualImagesCheckbox.Enabled &&
                        _individualImagesCheckbox.Checked;
                if (individualImages && includeBars)
                {
                    if (sender != null)
                    {
                        if (sender == _individualImagesCheckbox) _includeBarsCheckbox.Checked = false;
                        if (sender == _includeBarsCheckbox) _individualImagesCheckbox.Checked = false;
                    }
                    else _individualImagesCheckbox.Checked = false;
                }
                includeBars =
                    _includeBarsCheckbox.Enabled &&
                        _includeBarsCheckbox.Checked;
                individualImages =
                    _individualImagesCheckbox.Enabled &&
                        _individualImagesCheckbox.Checked;

                _stdErrorChoice.Enabled = includeBars;
                _stdDeviationChoice.Enabled = includeBars;
                _errorPerImageRadioButton.Enabled = includeBars;
                _errorPerWellRadioButton.Enabled = includeBars;
                UserPrefs.MetricStatistic = StatisticShown;
                UserPrefs.MetricIndividualImages = individualImages;
            }
            finally
            {
                _checkChanging = false;
            }
           
        }

        #endregion


        /// <summary>
        /// Both error-type radios save the same flag, which is true when per image is checked.
        /// </summary>
        private void _errorPerImage_CheckedChanged(object sender, EventArgs e)
        {
            UpdateMetricErrorPerImage();
        }

        private void _errorPerWellRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            UpdateMetricErrorPerImage();
        }

        private void UpdateMetricErrorPerImage()
        {
            UserPrefs.MetricErrorPerImage = _errorPerImageRadioButton.Checked;
        }		
#region Windows Forms Desiger Code
        /// <summary>
        /// Disposes the designer component container, if one exists, before the base form cleans up
        /// its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

        /// <summary>
        /// Builds the designer layout, captions and event wiring. The constructor overrides the
        /// single-file input's browse settings and the per-well caption. The absolute row heights
        /// here (180, 20, 205, 20, 180, 35 in the root group) are the values InitializeLayout
        /// subtracts from.
        /// </summary>
        protected override void InitializeComponent()
        {
            DevExpress.XtraLayout.ColumnDefinition columnDefinition3 = new DevExpress.XtraLayout.ColumnDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition1 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition2 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition3 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition4 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition5 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition6 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraLayout.ColumnDefinition columnDefinition4 = new DevExpress.XtraLayout.ColumnDefinition();
            DevExpress.XtraLayout.ColumnDefinition columnDefinition5 = new DevExpress.XtraLayout.ColumnDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition7 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition8 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition9 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraLayout.ColumnDefinition columnDefinition6 = new DevExpress.XtraLayout.ColumnDefinition();
            DevExpress.XtraLayout.ColumnDefinition columnDefinition7 = new DevExpress.XtraLayout.ColumnDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition10 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition11 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition12 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition13 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraLayout.ColumnDefinition columnDefinition8 = new DevExpress.XtraLayout.ColumnDefinition();
            DevExpress.XtraLayout.ColumnDefinition columnDefinition9 = new DevExpress.XtraLayout.ColumnDefinition();
            DevExpress.XtraLayout.ColumnDefinition columnDefinition10 = new DevExpress.XtraLayout.ColumnDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition14 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraLayout.ColumnDefinition columnDefinition11 = new DevExpress.XtraLayout.ColumnDefinition();
            DevExpress.XtraLayout.ColumnDefinition columnDefinition12 = new DevExpress.XtraLayout.ColumnDefinition();
            DevExpress.XtraLayout.ColumnDefinition columnDefinition13 = new DevExpress.XtraLayout.ColumnDefinition();
            DevExpress.XtraLayout.ColumnDefinition columnDefinition14 = new DevExpress.XtraLayout.ColumnDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition15 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition16 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition17 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition26 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraLayout.ColumnDefinition columnDefinition15 = new DevExpress.XtraLayout.ColumnDefinition();
            DevExpress.XtraLayout.ColumnDefinition columnDefinition16 = new DevExpress.XtraLayout.ColumnDefinition();
            DevExpress.XtraLayout.ColumnDefinition columnDefinition17 = new DevExpress.XtraLayout.ColumnDefinition();
            DevExpress.XtraLayout.ColumnDefinition columnDefinition18 = new DevExpress.XtraLayout.ColumnDefinition();
            DevExpress.XtraLayout.ColumnDefinition columnDefinition19 = new DevExpress.XtraLayout.ColumnDefinition();
            DevExpress.XtraLayout.ColumnDefinition columnDefinition20 = new DevExpress.XtraLayout.ColumnDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition18 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition19 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition20 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition21 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition22 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition23 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraLayout.ColumnDefinition columnDefinition21 = new DevExpress.XtraLayout.ColumnDefinition();
            DevExpress.XtraLayout.ColumnDefinition columnDefinition22 = new DevExpress.XtraLayout.ColumnDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition24 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition25 = new DevExpress.XtraLayout.RowDefinition();
            this._toClipboard = new SnRadioButton();
            this._mainLayoutControl = new SnLayoutControl();
            this._errorTypePanel = new DevExpress.XtraEditors.PanelControl();
            this._errorPerImageRadioButton = new SnRadioButton();
            this._errorPerWellRadioButton = new SnRadioButton();
            this._singleExportDirectoryInputControl = new SnDirectoryInputControl();
            this._multiExportDirectoryInputControl = new SnDirectoryInputControl();
            this._otherOptionsHeaderLabelControl = new DevExpress.XtraEditors.LabelControl();
            this._destinationHeaderLabel = new DevExpress.XtraEditors.LabelControl();
            this._layoutHeaderLabel = new DevExpress.XtraEditors.LabelControl();
            this._exportButton = new SnSimpleButton();
            this._errorPanel = new DevExpress.XtraEditors.PanelControl();
            this._stdErrorChoice = new SnRadioButton();
            this._stdDeviationChoice = new SnRadioButton();
            this._includeDetailsCheckbox = new SnCheckEdit();
            this._otherPanel = new DevExpress.XtraEditors.PanelControl();
            this._explanationLabel = new DevExpress.XtraEditors.LabelControl();
            this._layoutLabel = new DevExpress.XtraEditors.LabelControl();
            this._groupByNonePanel = new DevExpress.XtraEditors.PanelControl();
            this._orderingPanel = new DevExpress.XtraEditors.PanelControl();
            this._columnLayoutRadioBtn = new SnRadioButton();
            this._rowLayoutRadioBtn = new SnRadioButton();
            this._byPlateMapLayoutRadioBtn = new SnRadioButton();
            this._tableLabelsCheckbox = new SnCheckEdit();
            this._singleRowLayoutRadioBtn = new SnRadioButton();
            this._columnByColumnInfoBalloon = new InformationBalloon();
            this._rowByRowInfoBalloon = new InformationBalloon();
            this._layoutTable = new SnRadioButton();
            this._plateMapInfoBalloon = new InformationBalloon();
            this.labelPreview = new DevExpress.XtraEditors.LabelControl();
            this._individualImagesCheckbox = new SnCheckEdit();
            this.fillHolesOptionalLabel = new DevExpress.XtraEditors.LabelControl();
            this._nullReplacement = new DevExpress.XtraEditors.TextEdit();
            this.labelFillHoles = new DevExpress.XtraEditors.LabelControl();
            this._includeBarsCheckbox = new SnCheckEdit();
            this._previewBox = new DevExpress.XtraEditors.TextEdit();
            this.labelPrefix = new DevExpress.XtraEditors.LabelControl();
            this.labelFolder = new DevExpress.XtraEditors.LabelControl();
            this._prefixBox = new DevExpress.XtraEditors.TextEdit();
            this._toManyFiles = new SnRadioButton();
            this._toSingleFile = new SnRadioButton();
            this._rootLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this._layoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this._groupByNoneLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._otherLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._layoutHeaderControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._destinationLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this._clipBoardlayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._oneFileLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this._enableOneFileLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._oneFileLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._multiFileLayoutGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this._previewTextLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._prefixTextLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._enableMultiFileLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._prefixLabelLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._folderLabelLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._previewLabelLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._multiFileLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._destinationHeaderLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._optionsLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this._includeErrorDataLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._holesLabelLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._holesTextLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._holesOptionalLabelLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._individualImgOptionLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._includeHeadersOptionLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._errorPanelLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._otherOptionsHeaderLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._errorTypeLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._botomStripLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this._bottomButtonLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._clipBoardLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            ((System.ComponentModel.ISupportInitialize)(this._toClipboard.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._mainLayoutControl)).BeginInit();
            this._mainLayoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._errorTypePanel)).BeginInit();
            this._errorTypePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._errorPerImageRadioButton.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._errorPerWellRadioButton.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._errorPanel)).BeginInit();
            this._errorPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._stdErrorChoice.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._stdDeviationChoice.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._includeDetailsCheckbox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._otherPanel)).BeginInit();
            this._otherPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._groupByNonePanel)).BeginInit();
            this._groupByNonePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._orderingPanel)).BeginInit();
            this._orderingPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._columnLayoutRadioBtn.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._rowLayoutRadioBtn.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._byPlateMapLayoutRadioBtn.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._tableLabelsCheckbox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._singleRowLayoutRadioBtn.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._layoutTable.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._individualImagesCheckbox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._nullReplacement.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._includeBarsCheckbox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._previewBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._prefixBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._toManyFiles.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._toSingleFile.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._rootLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._layoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._groupByNoneLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._otherLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._layoutHeaderControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._destinationLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._clipBoardlayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._oneFileLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._enableOneFileLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._oneFileLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._multiFileLayoutGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._previewTextLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._prefixTextLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._enableMultiFileLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._prefixLabelLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._folderLabelLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._previewLabelLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._multiFileLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._destinationHeaderLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._optionsLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._includeErrorDataLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._holesLabelLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._holesTextLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._holesOptionalLabelLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._individualImgOptionLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._includeHeadersOptionLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._errorPanelLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._otherOptionsHeaderLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._errorTypeLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._botomStripLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._bottomButtonLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._clipBoardLayoutControlGroup)).BeginInit();
            this.SuspendLayout();
            // _toClipboard
            this._toClipboard.EditValue = true;
            this._toClipboard.Location = new System.Drawing.Point(17, 229);
            this._toClipboard.MaximumSize = new System.Drawing.Size(0, 20);
            this._toClipboard.Name = "_toClipboard";
            this._toClipboard.Properties.Appearance.Font = new System.Drawing.Font("Arial", 10F);
            this._toClipboard.Properties.Appearance.Options.UseFont = true;
            this._toClipboard.Properties.AutoWidth = true;
            this._toClipboard.Properties.Caption = "&Clipboard     ";
            this._toClipboard.Properties.RadioGroupIndex = 0;
            this._toClipboard.Size = new System.Drawing.Size(96, 20);
            this._toClipboard.StyleController = this._mainLayoutControl;
            this._toClipboard.TabIndex = 0;
            this._toClipboard.CheckedChanged += new System.EventHandler(this.destinationChanged);
            // _mainLayoutControl
            this._mainLayoutControl.Controls.Add(this._errorTypePanel);
            this._mainLayoutControl.Controls.Add(this._singleExportDirectoryInputControl);
            this._mainLayoutControl.Controls.Add(this._multiExportDirectoryInputControl);
            this._mainLayoutControl.Controls.Add(this._otherOptionsHeaderLabelControl);
            this._mainLayoutControl.Controls.Add(this._destinationHeaderLabel);
            this._mainLayoutControl.Controls.Add(this._layoutHeaderLabel);
            this._mainLayoutControl.Controls.Add(this._exportButton);
            this._mainLayoutControl.Controls.Add(this._errorPanel);
            this._mainLayoutControl.Controls.Add(this._includeDetailsCheckbox);
            this._mainLayoutControl.Controls.Add(this._otherPanel);
            this._mainLayoutControl.Controls.Add(this._groupByNonePanel);
            this._mainLayoutControl.Controls.Add(this.labelPreview);
            this._mainLayoutControl.Controls.Add(this._individualImagesCheckbox);
            this._mainLayoutControl.Controls.Add(this.fillHolesOptionalLabel);
            this._mainLayoutControl.Controls.Add(this._nullReplacement);
            this._mainLayoutControl.Controls.Add(this.labelFillHoles);
            this._mainLayoutControl.Controls.Add(this._includeBarsCheckbox);
            this._mainLayoutControl.Controls.Add(this._previewBox);
            this._mainLayoutControl.Controls.Add(this.labelPrefix);
            this._mainLayoutControl.Controls.Add(this.labelFolder);
            this._mainLayoutControl.Controls.Add(this._prefixBox);
            this._mainLayoutControl.Controls.Add(this._toClipboard);
            this._mainLayoutControl.Controls.Add(this._toManyFiles);
            this._mainLayoutControl.Controls.Add(this._toSingleFile);
            this._mainLayoutControl.Location = new System.Drawing.Point(10, 1);
            this._mainLayoutControl.Name = "_mainLayoutControl";
            this._mainLayoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1260, 241, 565, 616);
            this._mainLayoutControl.Root = this._rootLayoutControlGroup;
            this._mainLayoutControl.Size = new System.Drawing.Size(514, 655);
            this._mainLayoutControl.TabIndex = 4;
            this._mainLayoutControl.Text = "snLayoutControl2";
            // _errorTypePanel
            this._errorTypePanel.Appearance.BackColor = System.Drawing.Color.Transparent;
            this._errorTypePanel.Appearance.Options.UseBackColor = true;
            this._errorTypePanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this._errorTypePanel.Controls.Add(this._errorPerImageRadioButton);
            this._errorTypePanel.Controls.Add(this._errorPerWellRadioButton);
            this._errorTypePanel.Location = new System.Drawing.Point(116, 544);
            this._errorTypePanel.Name = "_errorTypePanel";
            this._errorTypePanel.Size = new System.Drawing.Size(396, 26);
            this._errorTypePanel.TabIndex = 6;
            this._errorTypePanel.UseDisabledStatePainter = false;
            // _errorPerImageRadioButton
            this._errorPerImageRadioButton.EditValue = true;
            this._errorPerImageRadioButton.Location = new System.Drawing.Point(0, 0);
            this._errorPerImageRadioButton.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this._errorPerImageRadioButton.MaximumSize = new System.Drawing.Size(0, 20);
            this._errorPerImageRadioButton.Name = "_errorPerImage";
            this._errorPerImageRadioButton.Properties.Appearance.Font = new System.Drawing.Font("Arial", 10F);
            this._errorPerImageRadioButton.Properties.Appearance.Options.UseFont = true;
            this._errorPerImageRadioButton.Properties.AutoWidth = true;
            this._errorPerImageRadioButton.Properties.Caption = "Calculate Error Per Image";
            this._errorPerImageRadioButton.Properties.RadioGroupIndex = 0;
            this._errorPerImageRadioButton.Size = new System.Drawing.Size(171, 20);
            this._errorPerImageRadioButton.TabIndex = 8;
            this._errorPerImageRadioButton.CheckedChanged += new System.EventHandler(this._errorPerImage_CheckedChanged);
            // _errorPerWellRadioButton
            this._errorPerWellRadioButton.Location = new System.Drawing.Point(192, 0);
            this._errorPerWellRadioButton.MaximumSize = new System.Drawing.Size(0, 20);
            this._errorPerWellRadioButton.Name = "_errorPerWellRadioButton";
            this._errorPerWellRadioButton.Properties.Appearance.Font = new System.Drawing.Font("Arial", 10F);
            this._errorPerWellRadioButton.Properties.Appearance.Options.UseFont = true;
            this._errorPerWellRadioButton.Properties.AutoWidth = true;
            this._errorPerWellRadioButton.Properties.Caption = "Calculate Error Per Well";
            this._errorPerWellRadioButton.Properties.RadioGroupIndex = 0;
            this._errorPerWellRadioButton.Size = new System.Drawing.Size(162, 20);
            this._errorPerWellRadioButton.TabIndex = 9;
            this._errorPerWellRadioButton.TabStop = false;
            this._errorPerWellRadioButton.CheckedChanged += new System.EventHandler(this._errorPerWellRadioButton_CheckedChanged);
            // _singleExportDirectoryInputControl
            this._singleExportDirectoryInputControl.BackColor = System.Drawing.Color.Transparent;
            this._singleExportDirectoryInputControl.BrowseButtonToolTip = "Browse to a destination";
            this._singleExportDirectoryInputControl.BrowseFormTitle = "Select a folder";
            this._singleExportDirectoryInputControl.DefaultFolder = null;
            this._singleExportDirectoryInputControl.DialogType = SnDirectoryInputControl.DialogBrowseType.Folder;
            this._singleExportDirectoryInputControl.FileFilters = "Text Files (*.txt)|*.txt";
            this._singleExportDirectoryInputControl.Location = new System.Drawing.Point(155, 261);
            this._singleExportDirectoryInputControl.Margin = new System.Windows.Forms.Padding(0);
            this._singleExportDirectoryInputControl.MinimumSize = new System.Drawing.Size(0, 23);
            this._singleExportDirectoryInputControl.Name = "_singleExportDirectoryInputControl";
            this._singleExportDirectoryInputControl.OverwritePrompt = true;
            this._singleExportDirectoryInputControl.PathText = "Click Browse button to set";
            this._singleExportDirectoryInputControl.Size = new System.Drawing.Size(359, 23);
            this._singleExportDirectoryInputControl.TabIndex = 16;
            // _multiExportDirectoryInputControl
            this._multiExportDirectoryInputControl.BackColor = System.Drawing.Color.Transparent;
            this._multiExportDirectoryInputControl.BrowseButtonToolTip = "Browse to a destination";
            this._multiExportDirectoryInputControl.BrowseFormTitle = "Select a folder";
            this._multiExportDirectoryInputControl.DefaultFolder = null;
            this._multiExportDirectoryInputControl.DialogType = SnDirectoryInputControl.DialogBrowseType.Folder;
            this._multiExportDirectoryInputControl.FileFilters = "Text Files (*.txt)|*.txt";
            this._multiExportDirectoryInputControl.Location = new System.Drawing.Point(110, 321);
            this._multiExportDirectoryInputControl.Margin = new System.Windows.Forms.Padding(0);
            this._multiExportDirectoryInputControl.MinimumSize = new System.Drawing.Size(0, 23);
            this._multiExportDirectoryInputControl.Name = "_multiExportDirectoryInputControl";
            this._multiExportDirectoryInputControl.OverwritePrompt = true;
            this._multiExportDirectoryInputControl.PathText = "Click Browse button to set";
            this._multiExportDirectoryInputControl.Size = new System.Drawing.Size(404, 23);
            this._multiExportDirectoryInputControl.TabIndex = 15;
            // _otherOptionsHeaderLabelControl
            this._otherOptionsHeaderLabelControl.Appearance.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this._otherOptionsHeaderLabelControl.Appearance.Options.UseFont = true;
            this._otherOptionsHeaderLabelControl.Location = new System.Drawing.Point(2, 427);
            this._otherOptionsHeaderLabelControl.Name = "_otherOptionsHeaderLabelControl";
            this._otherOptionsHeaderLabelControl.Size = new System.Drawing.Size(87, 16);
            this._otherOptionsHeaderLabelControl.StyleController = this._mainLayoutControl;
            this._otherOptionsHeaderLabelControl.TabIndex = 7;
            this._otherOptionsHeaderLabelControl.Text = "Other Options";
            // _destinationHeaderLabel
            this._destinationHeaderLabel.Appearance.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this._destinationHeaderLabel.Appearance.Options.UseFont = true;
            this._destinationHeaderLabel.Location = new System.Drawing.Point(2, 202);
            this._destinationHeaderLabel.Name = "_destinationHeaderLabel";
            this._destinationHeaderLabel.Size = new System.Drawing.Size(71, 16);
            this._destinationHeaderLabel.StyleController = this._mainLayoutControl;
            this._destinationHeaderLabel.TabIndex = 6;
            this._destinationHeaderLabel.Text = "Destination";
            // _layoutHeaderLabel
            this._layoutHeaderLabel.Appearance.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this._layoutHeaderLabel.Appearance.Options.UseFont = true;
            this._layoutHeaderLabel.Location = new System.Drawing.Point(2, 2);
            this._layoutHeaderLabel.Name = "_layoutHeaderLabel";
            this._layoutHeaderLabel.Size = new System.Drawing.Size(44, 16);
            this._layoutHeaderLabel.StyleController = this._mainLayoutControl;
            this._layoutHeaderLabel.TabIndex = 11;
            this._layoutHeaderLabel.Text = "Layout";
            // _exportButton
            this._exportButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._exportButton.Location = new System.Drawing.Point(446, 633);
            this._exportButton.Name = "_exportButton";
            this._exportButton.Size = new System.Drawing.Size(66, 22);
            this._exportButton.StyleController = this._mainLayoutControl;
            this._exportButton.TabIndex = 3;
            this._exportButton.Text = "E&xport";
            this._exportButton.Click += new System.EventHandler(this.exportClick);
            // _errorPanel
            this._errorPanel.Appearance.BackColor = System.Drawing.Color.Transparent;
            this._errorPanel.Appearance.Options.UseBackColor = true;
            this._errorPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this._errorPanel.Controls.Add(this._stdErrorChoice);
            this._errorPanel.Controls.Add(this._stdDeviationChoice);
            this._errorPanel.Location = new System.Drawing.Point(116, 514);
            this._errorPanel.Name = "_errorPanel";
            this._errorPanel.Size = new System.Drawing.Size(396, 26);
            this._errorPanel.TabIndex = 5;
            this._errorPanel.UseDisabledStatePainter = false;
            // _stdErrorChoice
            this._stdErrorChoice.EditValue = true;
            this._stdErrorChoice.Location = new System.Drawing.Point(0, 0);
            this._stdErrorChoice.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this._stdErrorChoice.MaximumSize = new System.Drawing.Size(0, 20);
            this._stdErrorChoice.Name = "_stdErrorChoice";
            this._stdErrorChoice.Properties.Appearance.Font = new System.Drawing.Font("Arial", 10F);
            this._stdErrorChoice.Properties.Appearance.Options.UseFont = true;
            this._stdErrorChoice.Properties.AutoWidth = true;
            this._stdErrorChoice.Properties.Caption = "Standard Error     ";
            this._stdErrorChoice.Properties.RadioGroupIndex = 0;
            this._stdErrorChoice.Size = new System.Drawing.Size(126, 20);
            this._stdErrorChoice.TabIndex = 8;
            this._stdErrorChoice.CheckedChanged += new System.EventHandler(this._stdErrorChoice_CheckedChanged);
            // _stdDeviationChoice
            this._stdDeviationChoice.Location = new System.Drawing.Point(192, 0);
            this._stdDeviationChoice.MaximumSize = new System.Drawing.Size(0, 20);
            this._stdDeviationChoice.Name = "_stdDeviationChoice";
            this._stdDeviationChoice.Properties.Appearance.Font = new System.Drawing.Font("Arial", 10F);
            this._stdDeviationChoice.Properties.Appearance.Options.UseFont = true;
            this._stdDeviationChoice.Properties.AutoWidth = true;
            this._stdDeviationChoice.Properties.Caption = "Standard Deviation     ";
            this._stdDeviationChoice.Properties.RadioGroupIndex = 0;
            this._stdDeviationChoice.Size = new System.Drawing.Size(150, 20);
            this._stdDeviationChoice.TabIndex = 9;
            this._stdDeviationChoice.TabStop = false;
            this._stdDeviationChoice.CheckedChanged += new System.EventHandler(this._stdDeviationChoice_CheckedChanged);
            // _includeDetailsCheckbox
            this._includeDetailsCheckbox.Location = new System.Drawing.Point(18, 454);
            this._includeDetailsCheckbox.Margin = new System.Windows.Forms.Padding(0);
            this._includeDetailsCheckbox.MaximumSize = new System.Drawing.Size(0, 20);
            this._includeDetailsCheckbox.MinimumSize = new System.Drawing.Size(0, 20);
            this._includeDetailsCheckbox.Name = "_includeDetailsCheckbox";
            this._includeDetailsCheckbox.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this._includeDetailsCheckbox.Properties.Appearance.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._includeDetailsCheckbox.Properties.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
            this._includeDetailsCheckbox.Properties.Appearance.Options.UseBackColor = true;
            this._includeDetailsCheckbox.Properties.Appearance.Options.UseFont = true;
            this._includeDetailsCheckbox.Properties.Appearance.Options.UseForeColor = true;
            this._includeDetailsCheckbox.Properties.Caption = "Include experiment details in header";
            this._includeDetailsCheckbox.Size = new System.Drawing.Size(296, 20);
            this._includeDetailsCheckbox.StyleController = this._mainLayoutControl;
            this._includeDetailsCheckbox.TabIndex = 0;
            this._includeDetailsCheckbox.CheckedChanged += new System.EventHandler(this.headerChanged);
            // _otherPanel
            this._otherPanel.Appearance.BackColor = System.Drawing.Color.Transparent;
            this._otherPanel.Appearance.Options.UseBackColor = true;
            this._otherPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this._otherPanel.Controls.Add(this._explanationLabel);
            this._otherPanel.Controls.Add(this._layoutLabel);
            this._otherPanel.Location = new System.Drawing.Point(17, 29);
            this._otherPanel.Name = "_otherPanel";
            this._otherPanel.Size = new System.Drawing.Size(495, 49);
            this._otherPanel.TabIndex = 14;
            this._otherPanel.UseDisabledStatePainter = false;
            // _explanationLabel
            this._explanationLabel.Appearance.Font = new System.Drawing.Font("Arial", 10F);
            this._explanationLabel.Appearance.Options.UseFont = true;
            this._explanationLabel.Location = new System.Drawing.Point(5, 26);
            this._explanationLabel.Name = "_explanationLabel";
            this._explanationLabel.Size = new System.Drawing.Size(386, 16);
            this._explanationLabel.TabIndex = 14;
            this._explanationLabel.Text = "For other layout options, set the Grouping to None before graphing.";
            // _layoutLabel
            this._layoutLabel.Appearance.Font = new System.Drawing.Font("Arial", 10F);
            this._layoutLabel.Appearance.Options.UseFont = true;
            this._layoutLabel.Location = new System.Drawing.Point(5, 5);
            this._layoutLabel.Name = "_layoutLabel";
            this._layoutLabel.Size = new System.Drawing.Size(358, 16);
            this._layoutLabel.TabIndex = 13;
            this._layoutLabel.Text = "Each scan will be exported as a single row in one large table. ";
            // _groupByNonePanel
            this._groupByNonePanel.Appearance.BackColor = System.Drawing.Color.Transparent;
            this._groupByNonePanel.Appearance.Options.UseBackColor = true;
            this._groupByNonePanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this._groupByNonePanel.Controls.Add(this._orderingPanel);
            this._groupByNonePanel.Controls.Add(this._tableLabelsCheckbox);
            this._groupByNonePanel.Controls.Add(this._singleRowLayoutRadioBtn);
            this._groupByNonePanel.Controls.Add(this._columnByColumnInfoBalloon);
            this._groupByNonePanel.Controls.Add(this._rowByRowInfoBalloon);
            this._groupByNonePanel.Controls.Add(this._layoutTable);
            this._groupByNonePanel.Controls.Add(this._plateMapInfoBalloon);
            this._groupByNonePanel.Location = new System.Drawing.Point(17, 29);
            this._groupByNonePanel.Name = "_groupByNonePanel";
            this._groupByNonePanel.Size = new System.Drawing.Size(495, 149);
            this._groupByNonePanel.TabIndex = 14;
            // _orderingPanel
            this._orderingPanel.Appearance.BackColor = System.Drawing.Color.Transparent;
            this._orderingPanel.Appearance.Options.UseBackColor = true;
            this._orderingPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this._orderingPanel.Controls.Add(this._columnLayoutRadioBtn);
            this._orderingPanel.Controls.Add(this._rowLayoutRadioBtn);
            this._orderingPanel.Controls.Add(this._byPlateMapLayoutRadioBtn);
            this._orderingPanel.Location = new System.Drawing.Point(19, 26);
            this._orderingPanel.Name = "_orderingPanel";
            this._orderingPanel.Size = new System.Drawing.Size(373, 78);
            this._orderingPanel.TabIndex = 5;
            this._orderingPanel.UseDisabledStatePainter = false;
            // _columnLayoutRadioBtn
            this._columnLayoutRadioBtn.EditValue = true;
            this._columnLayoutRadioBtn.Location = new System.Drawing.Point(5, 5);
            this._columnLayoutRadioBtn.Name = "_columnLayoutRadioBtn";
            this._columnLayoutRadioBtn.Properties.Appearance.Font = new System.Drawing.Font("Arial", 10F);
            this._columnLayoutRadioBtn.Properties.Appearance.Options.UseFont = true;
            this._columnLayoutRadioBtn.Properties.AutoWidth = true;
            this._columnLayoutRadioBtn.Properties.Caption = "Column by column: A1, B1, C1, ... A2, B2, C2, ...";
            this._columnLayoutRadioBtn.Properties.RadioGroupIndex = 0;
            this._columnLayoutRadioBtn.Size = new System.Drawing.Size(310, 20);
            this._columnLayoutRadioBtn.TabIndex = 15;
            // _rowLayoutRadioBtn
            this._rowLayoutRadioBtn.Location = new System.Drawing.Point(5, 30);
            this._rowLayoutRadioBtn.Name = "_rowLayoutRadioBtn";
            this._rowLayoutRadioBtn.Properties.Appearance.Font = new System.Drawing.Font("Arial", 10F);
            this._rowLayoutRadioBtn.Properties.Appearance.Options.UseFont = true;
            this._rowLayoutRadioBtn.Properties.AutoWidth = true;
            this._rowLayoutRadioBtn.Properties.Caption = "Row by row: A1, A2,  A3, ... B1, B2, B3, ...";
            this._rowLayoutRadioBtn.Properties.RadioGroupIndex = 0;
            this._rowLayoutRadioBtn.Size = new System.Drawing.Size(273, 20);
            this._rowLayoutRadioBtn.TabIndex = 16;
            this._rowLayoutRadioBtn.TabStop = false;
            // _byPlateMapLayoutRadioBtn
            this._byPlateMapLayoutRadioBtn.Location = new System.Drawing.Point(5, 56);
            this._byPlateMapLayoutRadioBtn.Name = "_byPlateMapLayoutRadioBtn";
            this._byPlateMapLayoutRadioBtn.Properties.Appearance.Font = new System.Drawing.Font("Arial", 10F);
            this._byPlateMapLayoutRadioBtn.Properties.Appearance.Options.UseFont = true;
            this._byPlateMapLayoutRadioBtn.Properties.AutoWidth = true;
            this._byPlateMapLayoutRadioBtn.Properties.Caption = "Organize the metrics by replicate wells per the Plate Map ";
            this._byPlateMapLayoutRadioBtn.Properties.RadioGroupIndex = 0;
            this._byPlateMapLayoutRadioBtn.Size = new System.Drawing.Size(358, 20);
            this._byPlateMapLayoutRadioBtn.TabIndex = 17;
            this._byPlateMapLayoutRadioBtn.TabStop = false;
            // _tableLabelsCheckbox
            this._tableLabelsCheckbox.Location = new System.Drawing.Point(24, 129);
            this._tableLabelsCheckbox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this._tableLabelsCheckbox.MaximumSize = new System.Drawing.Size(0, 20);
            this._tableLabelsCheckbox.MinimumSize = new System.Drawing.Size(32, 20);
            this._tableLabelsCheckbox.Name = "_tableLabelsCheckbox";
            this._tableLabelsCheckbox.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this._tableLabelsCheckbox.Properties.Appearance.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tableLabelsCheckbox.Properties.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
            this._tableLabelsCheckbox.Properties.Appearance.Options.UseBackColor = true;
            this._tableLabelsCheckbox.Properties.Appearance.Options.UseFont = true;
            this._tableLabelsCheckbox.Properties.Appearance.Options.UseForeColor = true;
            this._tableLabelsCheckbox.Properties.Caption = "Show row and column labels";
            this._tableLabelsCheckbox.Size = new System.Drawing.Size(242, 20);
            this._tableLabelsCheckbox.TabIndex = 2;
            this._tableLabelsCheckbox.CheckedChanged += new System.EventHandler(this.showLabelsChanged);
            // _singleRowLayoutRadioBtn
            this._singleRowLayoutRadioBtn.EditValue = true;
            this._singleRowLayoutRadioBtn.Location = new System.Drawing.Point(1, 5);
            this._singleRowLayoutRadioBtn.Name = "_singleRowLayoutRadioBtn";
            this._singleRowLayoutRadioBtn.Properties.Appearance.Font = new System.Drawing.Font("Arial", 10F);
            this._singleRowLayoutRadioBtn.Properties.Appearance.Options.UseFont = true;
            this._singleRowLayoutRadioBtn.Properties.AutoWidth = true;
            this._singleRowLayoutRadioBtn.Properties.Caption = "Show each scan as a single &row in one large table.";
            this._singleRowLayoutRadioBtn.Properties.RadioGroupIndex = 0;
            this._singleRowLayoutRadioBtn.Size = new System.Drawing.Size(316, 20);
            this._singleRowLayoutRadioBtn.TabIndex = 15;
            // _columnByColumnInfoBalloon
            this._columnByColumnInfoBalloon.BalloonText = "Ordering metrics by columns is only available\r\nwhen grouping is set to “None” on t" +
    "he previous screen.";
            this._columnByColumnInfoBalloon.BalloonTitle = "Column by Column Layout Unavailable";
            this._columnByColumnInfoBalloon.ContentImage = null;
            this._columnByColumnInfoBalloon.CustomIcon = null;
            this._columnByColumnInfoBalloon.Icon = DevExpress.Utils.ToolTipIconType.Hand;
            this._columnByColumnInfoBalloon.IconSize = DevExpress.Utils.ToolTipIconSize.Small;
            this._columnByColumnInfoBalloon.Location = new System.Drawing.Point(505, 7);
            this._columnByColumnInfoBalloon.MaximumSize = new System.Drawing.Size(16, 16);
            this._columnByColumnInfoBalloon.MinimumSize = new System.Drawing.Size(16, 16);
            this._columnByColumnInfoBalloon.Name = "_columnByColumnInfoBalloon";
            this._columnByColumnInfoBalloon.Size = new System.Drawing.Size(16, 16);
            this._columnByColumnInfoBalloon.TabIndex = 20;
            this._columnByColumnInfoBalloon.Visible = false;
            // _rowByRowInfoBalloon
            this._rowByRowInfoBalloon.BalloonText = "Ordering metrics by rows is only available\r\nwhen grouping is set to “None” on the" +
    " previous screen.";
            this._rowByRowInfoBalloon.BalloonTitle = "Row by Row Layout Unavailable";
            this._rowByRowInfoBalloon.ContentImage = null;
            this._rowByRowInfoBalloon.CustomIcon = null;
            this._rowByRowInfoBalloon.Icon = DevExpress.Utils.ToolTipIconType.Hand;
            this._rowByRowInfoBalloon.IconSize = DevExpress.Utils.ToolTipIconSize.Small;
            this._rowByRowInfoBalloon.Location = new System.Drawing.Point(505, 30);
            this._rowByRowInfoBalloon.MaximumSize = new System.Drawing.Size(16, 16);
            this._rowByRowInfoBalloon.MinimumSize = new System.Drawing.Size(16, 16);
            this._rowByRowInfoBalloon.Name = "_rowByRowInfoBalloon";
            this._rowByRowInfoBalloon.Size = new System.Drawing.Size(16, 16);
            this._rowByRowInfoBalloon.TabIndex = 19;
            this._rowByRowInfoBalloon.Visible = false;
            // _layoutTable
            this._layoutTable.Location = new System.Drawing.Point(1, 107);
            this._layoutTable.Name = "_layoutTable";
            this._layoutTable.Properties.Appearance.Font = new System.Drawing.Font("Arial", 10F);
            this._layoutTable.Properties.Appearance.Options.UseFont = true;
            this._layoutTable.Properties.AutoWidth = true;
            this._layoutTable.Properties.Caption = "Show each scan as its own &table  (columns: 1, 2...  rows: A, B...)";
            this._layoutTable.Properties.RadioGroupIndex = 0;
            this._layoutTable.Size = new System.Drawing.Size(401, 20);
            this._layoutTable.TabIndex = 1;
            this._layoutTable.TabStop = false;
            this._layoutTable.CheckedChanged += new System.EventHandler(this.layoutChanged);
            // _plateMapInfoBalloon
            this._plateMapInfoBalloon.BalloonText = "Showing each scan as its own table is only available\r\nwhen grouping is set to \"N" +
    "one\" on the previous screen.";
            this._plateMapInfoBalloon.BalloonTitle = "Table Layout Unavailable";
            this._plateMapInfoBalloon.ContentImage = null;
            this._plateMapInfoBalloon.CustomIcon = null;
            this._plateMapInfoBalloon.Icon = DevExpress.Utils.ToolTipIconType.Hand;
            this._plateMapInfoBalloon.IconSize = DevExpress.Utils.ToolTipIconSize.Small;
            this._plateMapInfoBalloon.Location = new System.Drawing.Point(505, 51);
            this._plateMapInfoBalloon.MaximumSize = new System.Drawing.Size(16, 16);
            this._plateMapInfoBalloon.MinimumSize = new System.Drawing.Size(16, 16);
            this._plateMapInfoBalloon.Name = "_plateMapInfoBalloon";
            this._plateMapInfoBalloon.Size = new System.Drawing.Size(16, 16);
            this._plateMapInfoBalloon.TabIndex = 18;
            this._plateMapInfoBalloon.Visible = false;
            // labelPreview
            this.labelPreview.Appearance.Font = new System.Drawing.Font("Arial", 10F);
            this.labelPreview.Appearance.Options.UseFont = true;
            this.labelPreview.Location = new System.Drawing.Point(42, 382);
            this.labelPreview.Name = "labelPreview";
            this.labelPreview.Size = new System.Drawing.Size(44, 16);
            this.labelPreview.StyleController = this._mainLayoutControl;
            this.labelPreview.TabIndex = 10;
            this.labelPreview.Text = "Preview";
            // _individualImagesCheckbox
            this._individualImagesCheckbox.Location = new System.Drawing.Point(18, 574);
            this._individualImagesCheckbox.Margin = new System.Windows.Forms.Padding(0);
            this._individualImagesCheckbox.MaximumSize = new System.Drawing.Size(0, 20);
            this._individualImagesCheckbox.MinimumSize = new System.Drawing.Size(0, 20);
            this._individualImagesCheckbox.Name = "_individualImagesCheckbox";
            this._individualImagesCheckbox.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this._individualImagesCheckbox.Properties.Appearance.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._individualImagesCheckbox.Properties.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
            this._individualImagesCheckbox.Properties.Appearance.Options.UseBackColor = true;
            this._individualImagesCheckbox.Properties.Appearance.Options.UseFont = true;
            this._individualImagesCheckbox.Properties.Appearance.Options.UseForeColor = true;
            this._individualImagesCheckbox.Properties.Caption = "Break data down into individual images";
            this._individualImagesCheckbox.Size = new System.Drawing.Size(296, 20);
            this._individualImagesCheckbox.StyleController = this._mainLayoutControl;
            this._individualImagesCheckbox.TabIndex = 4;
            this._individualImagesCheckbox.CheckedChanged += new System.EventHandler(this._individualImagesCheckbox_CheckedChanged);
            // fillHolesOptionalLabel
            this.fillHolesOptionalLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right))));
            this.fillHolesOptionalLabel.Appearance.Font = new System.Drawing.Font("Arial", 10F);
            this.fillHolesOptionalLabel.Appearance.Options.UseFont = true;
            this.fillHolesOptionalLabel.Location = new System.Drawing.Point(416, 487);
            this.fillHolesOptionalLabel.Name = "fillHolesOptionalLabel";
            this.fillHolesOptionalLabel.Size = new System.Drawing.Size(53, 16);
            this.fillHolesOptionalLabel.StyleController = this._mainLayoutControl;
            this.fillHolesOptionalLabel.TabIndex = 3;
            this.fillHolesOptionalLabel.Text = "(optional)";
            // _nullReplacement
            this._nullReplacement.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this._nullReplacement.Location = new System.Drawing.Point(316, 484);
            this._nullReplacement.Name = "_nullReplacement";
            this._nullReplacement.Properties.Appearance.Font = new System.Drawing.Font("Arial", 10F);
            this._nullReplacement.Properties.Appearance.Options.UseFont = true;
            this._nullReplacement.Size = new System.Drawing.Size(96, 22);
            this._nullReplacement.StyleController = this._mainLayoutControl;
            this._nullReplacement.TabIndex = 2;
            this._nullReplacement.TextChanged += new System.EventHandler(this.nullReplacementChanged);
            // labelFillHoles
            this.labelFillHoles.Appearance.Font = new System.Drawing.Font("Arial", 10F);
            this.labelFillHoles.Appearance.Options.UseFont = true;
            this.labelFillHoles.Location = new System.Drawing.Point(17, 487);
            this.labelFillHoles.Name = "labelFillHoles";
            this.labelFillHoles.Size = new System.Drawing.Size(284, 16);
            this.labelFillHoles.StyleController = this._mainLayoutControl;
            this.labelFillHoles.TabIndex = 1;
            this.labelFillHoles.Text = "&Fill holes in the data with the following characters";
            // _includeBarsCheckbox
            this._includeBarsCheckbox.Cursor = System.Windows.Forms.Cursors.Default;
            this._includeBarsCheckbox.Location = new System.Drawing.Point(18, 514);
            this._includeBarsCheckbox.Margin = new System.Windows.Forms.Padding(0);
            this._includeBarsCheckbox.MaximumSize = new System.Drawing.Size(0, 20);
            this._includeBarsCheckbox.MinimumSize = new System.Drawing.Size(0, 20);
            this._includeBarsCheckbox.Name = "_includeBarsCheckbox";
            this._includeBarsCheckbox.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this._includeBarsCheckbox.Properties.Appearance.Font = new System.Drawing.Font("Arial", 10F);
            this._includeBarsCheckbox.Properties.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
            this._includeBarsCheckbox.Properties.Appearance.Options.UseBackColor = true;
            this._includeBarsCheckbox.Properties.Appearance.Options.UseFont = true;
            this._includeBarsCheckbox.Properties.Appearance.Options.UseForeColor = true;
            this._includeBarsCheckbox.Properties.Caption = "Include";
            this._includeBarsCheckbox.Size = new System.Drawing.Size(96, 20);
            this._includeBarsCheckbox.StyleController = this._mainLayoutControl;
            this._includeBarsCheckbox.TabIndex = 12;
            this._includeBarsCheckbox.CheckedChanged += new System.EventHandler(this._includeBarsCheckbox_CheckedChanged);
            // _previewBox
            this._previewBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this._previewBox.Location = new System.Drawing.Point(112, 379);
            this._previewBox.Name = "_previewBox";
            this._previewBox.Properties.Appearance.Font = new System.Drawing.Font("Arial", 10F);
            this._previewBox.Properties.Appearance.Options.UseFont = true;
            this._previewBox.Properties.ReadOnly = true;
            this._previewBox.Size = new System.Drawing.Size(330, 22);
            this._previewBox.StyleController = this._mainLayoutControl;
            this._previewBox.TabIndex = 11;
            // labelPrefix
            this.labelPrefix.Appearance.Font = new System.Drawing.Font("Arial", 10F);
            this.labelPrefix.Appearance.Options.UseFont = true;
            this.labelPrefix.Location = new System.Drawing.Point(42, 352);
            this.labelPrefix.Name = "labelPrefix";
            this.labelPrefix.Size = new System.Drawing.Size(58, 16);
            this.labelPrefix.StyleController = this._mainLayoutControl;
            this.labelPrefix.TabIndex = 8;
            this.labelPrefix.Text = "File Prefix";
            // labelFolder
            this.labelFolder.Appearance.Font = new System.Drawing.Font("Arial", 10F);
            this.labelFolder.Appearance.Options.UseFont = true;
            this.labelFolder.Location = new System.Drawing.Point(42, 322);
            this.labelFolder.Name = "labelFolder";
            this.labelFolder.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.labelFolder.Size = new System.Drawing.Size(37, 19);
            this.labelFolder.StyleController = this._mainLayoutControl;
            this.labelFolder.TabIndex = 5;
            this.labelFolder.Text = "Folder";
            // _prefixBox
            this._prefixBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this._prefixBox.Location = new System.Drawing.Point(112, 349);
            this._prefixBox.Name = "_prefixBox";
            this._prefixBox.Properties.Appearance.Font = new System.Drawing.Font("Arial", 10F);
            this._prefixBox.Properties.Appearance.Options.UseFont = true;
            this._prefixBox.Size = new System.Drawing.Size(330, 22);
            this._prefixBox.StyleController = this._mainLayoutControl;
            this._prefixBox.TabIndex = 9;
            this._prefixBox.TextChanged += new System.EventHandler(this.multiPrefixChanged);
            // _toManyFiles
            this._toManyFiles.Location = new System.Drawing.Point(17, 289);
            this._toManyFiles.MaximumSize = new System.Drawing.Size(0, 20);
            this._toManyFiles.Name = "_toManyFiles";
            this._toManyFiles.Properties.Appearance.Font = new System.Drawing.Font("Arial", 10F);
            this._toManyFiles.Properties.Appearance.Options.UseFont = true;
            this._toManyFiles.Properties.AutoWidth = true;
            this._toManyFiles.Properties.Caption = "&Each scan in a separate file    ";
            this._toManyFiles.Properties.RadioGroupIndex = 0;
            this._toManyFiles.Size = new System.Drawing.Size(199, 20);
            this._toManyFiles.StyleController = this._mainLayoutControl;
            this._toManyFiles.TabIndex = 4;
            this._toManyFiles.TabStop = false;
            this._toManyFiles.CheckedChanged += new System.EventHandler(this.destinationChanged);
            // _toSingleFile
            this._toSingleFile.Location = new System.Drawing.Point(17, 262);
            this._toSingleFile.Margin = new System.Windows.Forms.Padding(0);
            this._toSingleFile.MaximumSize = new System.Drawing.Size(0, 20);
            this._toSingleFile.Name = "_toSingleFile";
            this._toSingleFile.Properties.Appearance.Font = new System.Drawing.Font("Arial", 10F);
            this._toSingleFile.Properties.Appearance.Options.UseFont = true;
            this._toSingleFile.Properties.AutoWidth = true;
            this._toSingleFile.Properties.Caption = "All scans in one &file";
            this._toSingleFile.Properties.RadioGroupIndex = 0;
            this._toSingleFile.Size = new System.Drawing.Size(135, 20);
            this._toSingleFile.StyleController = this._mainLayoutControl;
            this._toSingleFile.TabIndex = 1;
            this._toSingleFile.TabStop = false;
            this._toSingleFile.CheckedChanged += new System.EventHandler(this.destinationChanged);
            // _rootLayoutControlGroup
            this._rootLayoutControlGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this._rootLayoutControlGroup.GroupBordersVisible = false;
            this._rootLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this._layoutControlGroup,
            this._destinationLayoutControlGroup,
            this._optionsLayoutControlGroup,
            this._botomStripLayoutControlGroup});
            this._rootLayoutControlGroup.LayoutMode = DevExpress.XtraLayout.Utils.LayoutMode.Table;
            this._rootLayoutControlGroup.Location = new System.Drawing.Point(0, 0);
            this._rootLayoutControlGroup.Name = "Root";
            columnDefinition3.SizeType = System.Windows.Forms.SizeType.AutoSize;
            columnDefinition3.Width = 514D;
            this._rootLayoutControlGroup.OptionsTableLayoutGroup.ColumnDefinitions.AddRange(new DevExpress.XtraLayout.ColumnDefinition[] {
            columnDefinition3});
            rowDefinition1.Height = 180D;
            rowDefinition1.SizeType = System.Windows.Forms.SizeType.Absolute;
            rowDefinition2.Height = 20D;
            rowDefinition2.SizeType = System.Windows.Forms.SizeType.Absolute;
            rowDefinition3.Height = 205D;
            rowDefinition3.SizeType = System.Windows.Forms.SizeType.Absolute;
            rowDefinition4.Height = 20D;
            rowDefinition4.SizeType = System.Windows.Forms.SizeType.Absolute;
            rowDefinition5.Height = 180D;
            rowDefinition5.SizeType = System.Windows.Forms.SizeType.Absolute;
            rowDefinition6.Height = 35D;
            rowDefinition6.SizeType = System.Windows.Forms.SizeType.Absolute;
            this._rootLayoutControlGroup.OptionsTableLayoutGroup.RowDefinitions.AddRange(new DevExpress.XtraLayout.RowDefinition[] {
            rowDefinition1,
            rowDefinition2,
            rowDefinition3,
            rowDefinition4,
            rowDefinition5,
            rowDefinition6});
            this._rootLayoutControlGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this._rootLayoutControlGroup.Size = new System.Drawing.Size(514, 655);
            this._rootLayoutControlGroup.TextVisible = false;
            // _layoutControlGroup
            this._layoutControlGroup.AppearanceGroup.BackColor = System.Drawing.Color.Transparent;
            this._layoutControlGroup.AppearanceGroup.Font = new System.Drawing.Font("Arial", 10F);
            this._layoutControlGroup.AppearanceGroup.Options.UseBackColor = true;
            this._layoutControlGroup.AppearanceGroup.Options.UseFont = true;
            this._layoutControlGroup.GroupBordersVisible = false;
            this._layoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this._groupByNoneLayoutControlItem,
            this._otherLayoutControlItem,
            this._layoutHeaderControlItem});
            this._layoutControlGroup.LayoutMode = DevExpress.XtraLayout.Utils.LayoutMode.Table;
            this._layoutControlGroup.Location = new System.Drawing.Point(0, 0);
            this._layoutControlGroup.Name = "_layoutControlGroup";
            columnDefinition4.SizeType = System.Windows.Forms.SizeType.Absolute;
            columnDefinition4.Width = 15D;
            columnDefinition5.SizeType = System.Windows.Forms.SizeType.Percent;
            columnDefinition5.Width = 100D;
            this._layoutControlGroup.OptionsTableLayoutGroup.ColumnDefinitions.AddRange(new DevExpress.XtraLayout.ColumnDefinition[] {
            columnDefinition4,
            columnDefinition5});
            rowDefinition7.Height = 27D;
            rowDefinition7.SizeType = System.Windows.Forms.SizeType.Absolute;
            rowDefinition8.Height = 53D;
            rowDefinition8.SizeType = System.Windows.Forms.SizeType.Absolute;
            rowDefinition9.Height = 100D;
            rowDefinition9.SizeType = System.Windows.Forms.SizeType.Percent;
            this._layoutControlGroup.OptionsTableLayoutGroup.RowDefinitions.AddRange(new DevExpress.XtraLayout.RowDefinition[] {
            rowDefinition7,
            rowDefinition8,
            rowDefinition9});
            this._layoutControlGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this._layoutControlGroup.Size = new System.Drawing.Size(514, 180);
            this._layoutControlGroup.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this._layoutControlGroup.Text = "Layout";
            this._layoutControlGroup.TextVisible = false;
            // _groupByNoneLayoutControlItem
            this._groupByNoneLayoutControlItem.Control = this._groupByNonePanel;
            this._groupByNoneLayoutControlItem.Location = new System.Drawing.Point(15, 27);
            this._groupByNoneLayoutControlItem.Name = "_groupByNoneLayoutControlItem";
            this._groupByNoneLayoutControlItem.OptionsTableLayoutItem.ColumnIndex = 1;
            this._groupByNoneLayoutControlItem.OptionsTableLayoutItem.RowIndex = 1;
            this._groupByNoneLayoutControlItem.OptionsTableLayoutItem.RowSpan = 2;
            this._groupByNoneLayoutControlItem.Size = new System.Drawing.Size(499, 153);
            this._groupByNoneLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._groupByNoneLayoutControlItem.TextVisible = false;
            // _otherLayoutControlItem
            this._otherLayoutControlItem.Control = this._otherPanel;
            this._otherLayoutControlItem.Location = new System.Drawing.Point(15, 27);
            this._otherLayoutControlItem.Name = "_otherLayoutControlItem";
            this._otherLayoutControlItem.OptionsTableLayoutItem.ColumnIndex = 1;
            this._otherLayoutControlItem.OptionsTableLayoutItem.RowIndex = 1;
            this._otherLayoutControlItem.Size = new System.Drawing.Size(499, 53);
            this._otherLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._otherLayoutControlItem.TextVisible = false;
            // _layoutHeaderControlItem
            this._layoutHeaderControlItem.Control = this._layoutHeaderLabel;
            this._layoutHeaderControlItem.Location = new System.Drawing.Point(0, 0);
            this._layoutHeaderControlItem.Name = "_layoutHeaderControlItem";
            this._layoutHeaderControlItem.OptionsTableLayoutItem.ColumnSpan = 2;
            this._layoutHeaderControlItem.Size = new System.Drawing.Size(514, 27);
            this._layoutHeaderControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._layoutHeaderControlItem.TextVisible = false;
            // _destinationLayoutControlGroup
            this._destinationLayoutControlGroup.AppearanceGroup.Font = new System.Drawing.Font("Arial", 10F);
            this._destinationLayoutControlGroup.AppearanceGroup.Options.UseFont = true;
            this._destinationLayoutControlGroup.AppearanceItemCaption.Font = new System.Drawing.Font("Arial", 10F);
            this._destinationLayoutControlGroup.AppearanceItemCaption.Options.UseFont = true;
            this._destinationLayoutControlGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            this._destinationLayoutControlGroup.GroupBordersVisible = false;
            this._destinationLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this._clipBoardlayoutControlItem,
            this._oneFileLayoutControlGroup,
            this._multiFileLayoutGroup,
            this._destinationHeaderLayoutControlItem});
            this._destinationLayoutControlGroup.LayoutMode = DevExpress.XtraLayout.Utils.LayoutMode.Table;
            this._destinationLayoutControlGroup.Location = new System.Drawing.Point(0, 200);
            this._destinationLayoutControlGroup.Name = "_destinationLayoutControlGroup";
            columnDefinition6.SizeType = System.Windows.Forms.SizeType.Absolute;
            columnDefinition6.Width = 15D;
            columnDefinition7.SizeType = System.Windows.Forms.SizeType.Percent;
            columnDefinition7.Width = 100D;
            this._destinationLayoutControlGroup.OptionsTableLayoutGroup.ColumnDefinitions.AddRange(new DevExpress.XtraLayout.ColumnDefinition[] {
            columnDefinition6,
            columnDefinition7});
            rowDefinition10.Height = 27D;
            rowDefinition10.SizeType = System.Windows.Forms.SizeType.Absolute;
            rowDefinition11.Height = 30D;
            rowDefinition11.SizeType = System.Windows.Forms.SizeType.Absolute;
            rowDefinition12.Height = 30D;
            rowDefinition12.SizeType = System.Windows.Forms.SizeType.Absolute;
            rowDefinition13.Height = 100D;
            rowDefinition13.SizeType = System.Windows.Forms.SizeType.Percent;
            this._destinationLayoutControlGroup.OptionsTableLayoutGroup.RowDefinitions.AddRange(new DevExpress.XtraLayout.RowDefinition[] {
            rowDefinition10,
            rowDefinition11,
            rowDefinition12,
            rowDefinition13});
            this._destinationLayoutControlGroup.OptionsTableLayoutItem.RowIndex = 2;
            this._destinationLayoutControlGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this._destinationLayoutControlGroup.ShowInCustomizationForm = false;
            this._destinationLayoutControlGroup.Size = new System.Drawing.Size(514, 205);
            this._destinationLayoutControlGroup.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this._destinationLayoutControlGroup.Text = "Destination";
            this._destinationLayoutControlGroup.TextVisible = false;
            // _clipBoardlayoutControlItem
            this._clipBoardlayoutControlItem.Control = this._toClipboard;
            this._clipBoardlayoutControlItem.Location = new System.Drawing.Point(15, 27);
            this._clipBoardlayoutControlItem.Name = "_clipBoardlayoutControlItem";
            this._clipBoardlayoutControlItem.OptionsTableLayoutItem.ColumnIndex = 1;
            this._clipBoardlayoutControlItem.OptionsTableLayoutItem.RowIndex = 1;
            this._clipBoardlayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 0, 0, 0);
            this._clipBoardlayoutControlItem.Size = new System.Drawing.Size(499, 30);
            this._clipBoardlayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 2, 0);
            this._clipBoardlayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._clipBoardlayoutControlItem.TextVisible = false;
            // _oneFileLayoutControlGroup
            this._oneFileLayoutControlGroup.ContentImageAlignment = System.Drawing.ContentAlignment.BottomCenter;
            this._oneFileLayoutControlGroup.DefaultLayoutType = DevExpress.XtraLayout.Utils.LayoutType.Horizontal;
            this._oneFileLayoutControlGroup.GroupBordersVisible = false;
            this._oneFileLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this._enableOneFileLayoutControlItem,
            this._oneFileLayoutControlItem});
            this._oneFileLayoutControlGroup.LayoutMode = DevExpress.XtraLayout.Utils.LayoutMode.Table;
            this._oneFileLayoutControlGroup.Location = new System.Drawing.Point(15, 57);
            this._oneFileLayoutControlGroup.Name = "_oneFileLayoutControlGroup";
            columnDefinition8.SizeType = System.Windows.Forms.SizeType.Absolute;
            columnDefinition8.Width = 140D;
            columnDefinition9.SizeType = System.Windows.Forms.SizeType.Percent;
            columnDefinition9.Width = 100D;
            columnDefinition10.SizeType = System.Windows.Forms.SizeType.Absolute;
            columnDefinition10.Width = 70D;
            this._oneFileLayoutControlGroup.OptionsTableLayoutGroup.ColumnDefinitions.AddRange(new DevExpress.XtraLayout.ColumnDefinition[] {
            columnDefinition8,
            columnDefinition9,
            columnDefinition10});
            rowDefinition14.Height = 100D;
            rowDefinition14.SizeType = System.Windows.Forms.SizeType.Percent;
            this._oneFileLayoutControlGroup.OptionsTableLayoutGroup.RowDefinitions.AddRange(new DevExpress.XtraLayout.RowDefinition[] {
            rowDefinition14});
            this._oneFileLayoutControlGroup.OptionsTableLayoutItem.ColumnIndex = 1;
            this._oneFileLayoutControlGroup.OptionsTableLayoutItem.RowIndex = 2;
            this._oneFileLayoutControlGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this._oneFileLayoutControlGroup.Size = new System.Drawing.Size(499, 30);
            this._oneFileLayoutControlGroup.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this._oneFileLayoutControlGroup.TextVisible = false;
            // _enableOneFileLayoutControlItem
            this._enableOneFileLayoutControlItem.Control = this._toSingleFile;
            this._enableOneFileLayoutControlItem.Location = new System.Drawing.Point(0, 0);
            this._enableOneFileLayoutControlItem.Name = "_enableOneFileLayoutControlItem";
            this._enableOneFileLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 0, 4, 0);
            this._enableOneFileLayoutControlItem.Size = new System.Drawing.Size(140, 30);
            this._enableOneFileLayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 1, 0);
            this._enableOneFileLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._enableOneFileLayoutControlItem.TextVisible = false;
            // _oneFileLayoutControlItem
            this._oneFileLayoutControlItem.Control = this._singleExportDirectoryInputControl;
            this._oneFileLayoutControlItem.Location = new System.Drawing.Point(140, 0);
            this._oneFileLayoutControlItem.Name = "_oneFileLayoutControlItem";
            this._oneFileLayoutControlItem.OptionsTableLayoutItem.ColumnIndex = 1;
            this._oneFileLayoutControlItem.OptionsTableLayoutItem.ColumnSpan = 2;
            this._oneFileLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 4, 3);
            this._oneFileLayoutControlItem.Size = new System.Drawing.Size(359, 30);
            this._oneFileLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._oneFileLayoutControlItem.TextVisible = false;
            // _multiFileLayoutGroup
            this._multiFileLayoutGroup.GroupBordersVisible = false;
            this._multiFileLayoutGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this._previewTextLayoutControlItem,
            this._prefixTextLayoutControlItem,
            this._enableMultiFileLayoutControlItem,
            this._prefixLabelLayoutControlItem,
            this._folderLabelLayoutControlItem,
            this._previewLabelLayoutControlItem,
            this._multiFileLayoutControlItem});
            this._multiFileLayoutGroup.LayoutMode = DevExpress.XtraLayout.Utils.LayoutMode.Table;
            this._multiFileLayoutGroup.Location = new System.Drawing.Point(15, 87);
            this._multiFileLayoutGroup.Name = "_multiFileLayoutGroup";
            columnDefinition11.SizeType = System.Windows.Forms.SizeType.Absolute;
            columnDefinition11.Width = 25D;
            columnDefinition12.SizeType = System.Windows.Forms.SizeType.Absolute;
            columnDefinition12.Width = 70D;
            columnDefinition13.SizeType = System.Windows.Forms.SizeType.Percent;
            columnDefinition13.Width = 100D;
            columnDefinition14.SizeType = System.Windows.Forms.SizeType.Absolute;
            columnDefinition14.Width = 70D;
            this._multiFileLayoutGroup.OptionsTableLayoutGroup.ColumnDefinitions.AddRange(new DevExpress.XtraLayout.ColumnDefinition[] {
            columnDefinition11,
            columnDefinition12,
            columnDefinition13,
            columnDefinition14});
            rowDefinition15.Height = 30D;
            rowDefinition15.SizeType = System.Windows.Forms.SizeType.Absolute;
            rowDefinition16.Height = 30D;
            rowDefinition16.SizeType = System.Windows.Forms.SizeType.Absolute;
            rowDefinition17.Height = 30D;
            rowDefinition17.SizeType = System.Windows.Forms.SizeType.Absolute;
            rowDefinition26.Height = 30D;
            rowDefinition26.SizeType = System.Windows.Forms.SizeType.Absolute;
            this._multiFileLayoutGroup.OptionsTableLayoutGroup.RowDefinitions.AddRange(new DevExpress.XtraLayout.RowDefinition[] {
            rowDefinition15,
            rowDefinition16,
            rowDefinition17,
            rowDefinition26});
            this._multiFileLayoutGroup.OptionsTableLayoutItem.ColumnIndex = 1;
            this._multiFileLayoutGroup.OptionsTableLayoutItem.RowIndex = 3;
            this._multiFileLayoutGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this._multiFileLayoutGroup.Size = new System.Drawing.Size(499, 120);
            this._multiFileLayoutGroup.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this._multiFileLayoutGroup.TextVisible = false;
            // _previewTextLayoutControlItem
            this._previewTextLayoutControlItem.Control = this._previewBox;
            this._previewTextLayoutControlItem.Location = new System.Drawing.Point(95, 90);
            this._previewTextLayoutControlItem.Name = "_previewTextLayoutControlItem";
            this._previewTextLayoutControlItem.OptionsTableLayoutItem.ColumnIndex = 2;
            this._previewTextLayoutControlItem.OptionsTableLayoutItem.RowIndex = 3;
            this._previewTextLayoutControlItem.Size = new System.Drawing.Size(334, 30);
            this._previewTextLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._previewTextLayoutControlItem.TextVisible = false;
            // _prefixTextLayoutControlItem
            this._prefixTextLayoutControlItem.Control = this._prefixBox;
            this._prefixTextLayoutControlItem.Location = new System.Drawing.Point(95, 60);
            this._prefixTextLayoutControlItem.Name = "_prefixTextLayoutControlItem";
            this._prefixTextLayoutControlItem.OptionsTableLayoutItem.ColumnIndex = 2;
            this._prefixTextLayoutControlItem.OptionsTableLayoutItem.RowIndex = 2;
            this._prefixTextLayoutControlItem.Size = new System.Drawing.Size(334, 30);
            this._prefixTextLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._prefixTextLayoutControlItem.TextVisible = false;
            // _enableMultiFileLayoutControlItem
            this._enableMultiFileLayoutControlItem.Control = this._toManyFiles;
            this._enableMultiFileLayoutControlItem.Location = new System.Drawing.Point(0, 0);
            this._enableMultiFileLayoutControlItem.Name = "_enableMultiFileLayoutControlItem";
            this._enableMultiFileLayoutControlItem.OptionsTableLayoutItem.ColumnSpan = 3;
            this._enableMultiFileLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 0, 0, 0);
            this._enableMultiFileLayoutControlItem.Size = new System.Drawing.Size(429, 30);
            this._enableMultiFileLayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 2, 0);
            this._enableMultiFileLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._enableMultiFileLayoutControlItem.TextVisible = false;
            // _prefixLabelLayoutControlItem
            this._prefixLabelLayoutControlItem.Control = this.labelPrefix;
            this._prefixLabelLayoutControlItem.Location = new System.Drawing.Point(25, 60);
            this._prefixLabelLayoutControlItem.Name = "_prefixLabelLayoutControlItem";
            this._prefixLabelLayoutControlItem.OptionsTableLayoutItem.ColumnIndex = 1;
            this._prefixLabelLayoutControlItem.OptionsTableLayoutItem.RowIndex = 2;
            this._prefixLabelLayoutControlItem.Size = new System.Drawing.Size(70, 30);
            this._prefixLabelLayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 3, 0);
            this._prefixLabelLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._prefixLabelLayoutControlItem.TextVisible = false;
            // _folderLabelLayoutControlItem
            this._folderLabelLayoutControlItem.Control = this.labelFolder;
            this._folderLabelLayoutControlItem.Location = new System.Drawing.Point(25, 30);
            this._folderLabelLayoutControlItem.Name = "_folderLabelLayoutControlItem";
            this._folderLabelLayoutControlItem.OptionsTableLayoutItem.ColumnIndex = 1;
            this._folderLabelLayoutControlItem.OptionsTableLayoutItem.RowIndex = 1;
            this._folderLabelLayoutControlItem.Size = new System.Drawing.Size(70, 30);
            this._folderLabelLayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 3, 0);
            this._folderLabelLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._folderLabelLayoutControlItem.TextVisible = false;
            // _previewLabelLayoutControlItem
            this._previewLabelLayoutControlItem.Control = this.labelPreview;
            this._previewLabelLayoutControlItem.Location = new System.Drawing.Point(25, 90);
            this._previewLabelLayoutControlItem.Name = "_previewLabelLayoutControlItem";
            this._previewLabelLayoutControlItem.OptionsTableLayoutItem.ColumnIndex = 1;
            this._previewLabelLayoutControlItem.OptionsTableLayoutItem.RowIndex = 3;
            this._previewLabelLayoutControlItem.Size = new System.Drawing.Size(70, 30);
            this._previewLabelLayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 3, 0);
            this._previewLabelLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._previewLabelLayoutControlItem.TextVisible = false;
            // _multiFileLayoutControlItem
            this._multiFileLayoutControlItem.Control = this._multiExportDirectoryInputControl;
            this._multiFileLayoutControlItem.Location = new System.Drawing.Point(95, 30);
            this._multiFileLayoutControlItem.Name = "_multiFileLayoutControlItem";
            this._multiFileLayoutControlItem.OptionsTableLayoutItem.ColumnIndex = 2;
            this._multiFileLayoutControlItem.OptionsTableLayoutItem.ColumnSpan = 2;
            this._multiFileLayoutControlItem.OptionsTableLayoutItem.RowIndex = 1;
            this._multiFileLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 4, 3);
            this._multiFileLayoutControlItem.Size = new System.Drawing.Size(404, 30);
            this._multiFileLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._multiFileLayoutControlItem.TextVisible = false;
            // _destinationHeaderLayoutControlItem
            this._destinationHeaderLayoutControlItem.Control = this._destinationHeaderLabel;
            this._destinationHeaderLayoutControlItem.Location = new System.Drawing.Point(0, 0);
            this._destinationHeaderLayoutControlItem.Name = "_destinationHeaderLayoutControlItem";
            this._destinationHeaderLayoutControlItem.OptionsTableLayoutItem.ColumnSpan = 2;
            this._destinationHeaderLayoutControlItem.Size = new System.Drawing.Size(514, 27);
            this._destinationHeaderLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._destinationHeaderLayoutControlItem.TextVisible = false;
            // _optionsLayoutControlGroup
            this._optionsLayoutControlGroup.AppearanceGroup.Font = new System.Drawing.Font("Arial", 10F);
            this._optionsLayoutControlGroup.AppearanceGroup.Options.UseFont = true;
            this._optionsLayoutControlGroup.CaptionImageVisible = false;
            this._optionsLayoutControlGroup.ContentImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this._optionsLayoutControlGroup.GroupBordersVisible = false;
            this._optionsLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this._includeErrorDataLayoutControlItem,
            this._holesLabelLayoutControlItem,
            this._holesTextLayoutControlItem,
            this._holesOptionalLabelLayoutControlItem,
            this._individualImgOptionLayoutControlItem,
            this._includeHeadersOptionLayoutControlItem,
            this._errorPanelLayoutControlItem,
            this._otherOptionsHeaderLayoutControlItem,
            this._errorTypeLayoutControlItem});
            this._optionsLayoutControlGroup.LayoutMode = DevExpress.XtraLayout.Utils.LayoutMode.Table;
            this._optionsLayoutControlGroup.Location = new System.Drawing.Point(0, 425);
            this._optionsLayoutControlGroup.Name = "_optionsLayoutControlGroup";
            columnDefinition15.SizeType = System.Windows.Forms.SizeType.Absolute;
            columnDefinition15.Width = 15D;
            columnDefinition16.SizeType = System.Windows.Forms.SizeType.Percent;
            columnDefinition16.Width = 20D;
            columnDefinition17.SizeType = System.Windows.Forms.SizeType.Percent;
            columnDefinition17.Width = 20D;
            columnDefinition18.SizeType = System.Windows.Forms.SizeType.Percent;
            columnDefinition18.Width = 20D;
            columnDefinition19.SizeType = System.Windows.Forms.SizeType.Percent;
            columnDefinition19.Width = 20D;
            columnDefinition20.SizeType = System.Windows.Forms.SizeType.Percent;
            columnDefinition20.Width = 20D;
            this._optionsLayoutControlGroup.OptionsTableLayoutGroup.ColumnDefinitions.AddRange(new DevExpress.XtraLayout.ColumnDefinition[] {
            columnDefinition15,
            columnDefinition16,
            columnDefinition17,
            columnDefinition18,
            columnDefinition19,
            columnDefinition20});
            rowDefinition18.Height = 27D;
            rowDefinition18.SizeType = System.Windows.Forms.SizeType.Absolute;
            rowDefinition19.Height = 30D;
            rowDefinition19.SizeType = System.Windows.Forms.SizeType.Absolute;
            rowDefinition20.Height = 30D;
            rowDefinition20.SizeType = System.Windows.Forms.SizeType.Absolute;
            rowDefinition21.Height = 30D;
            rowDefinition21.SizeType = System.Windows.Forms.SizeType.Absolute;
            rowDefinition22.Height = 30D;
            rowDefinition22.SizeType = System.Windows.Forms.SizeType.Absolute;
            rowDefinition23.Height = 30D;
            rowDefinition23.SizeType = System.Windows.Forms.SizeType.Absolute;
            this._optionsLayoutControlGroup.OptionsTableLayoutGroup.RowDefinitions.AddRange(new DevExpress.XtraLayout.RowDefinition[] {
            rowDefinition18,
            rowDefinition19,
            rowDefinition20,
            rowDefinition21,
            rowDefinition22,
            rowDefinition23});
            this._optionsLayoutControlGroup.OptionsTableLayoutItem.RowIndex = 4;
            this._optionsLayoutControlGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this._optionsLayoutControlGroup.Size = new System.Drawing.Size(514, 180);
            this._optionsLayoutControlGroup.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this._optionsLayoutControlGroup.Text = "Other Options";
            this._optionsLayoutControlGroup.TextVisible = false;
            // _includeErrorDataLayoutControlItem
            this._includeErrorDataLayoutControlItem.Control = this._includeBarsCheckbox;
            this._includeErrorDataLayoutControlItem.Location = new System.Drawing.Point(15, 87);
            this._includeErrorDataLayoutControlItem.Name = "_includeErrorDataLayoutControlItem";
            this._includeErrorDataLayoutControlItem.OptionsTableLayoutItem.ColumnIndex = 1;
            this._includeErrorDataLayoutControlItem.OptionsTableLayoutItem.RowIndex = 3;
            this._includeErrorDataLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 0, 0, 0);
            this._includeErrorDataLayoutControlItem.Size = new System.Drawing.Size(99, 30);
            this._includeErrorDataLayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 2, 0);
            this._includeErrorDataLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._includeErrorDataLayoutControlItem.TextVisible = false;
            // _holesLabelLayoutControlItem
            this._holesLabelLayoutControlItem.Control = this.labelFillHoles;
            this._holesLabelLayoutControlItem.Location = new System.Drawing.Point(15, 57);
            this._holesLabelLayoutControlItem.Name = "_holesLabelLayoutControlItem";
            this._holesLabelLayoutControlItem.OptionsTableLayoutItem.ColumnIndex = 1;
            this._holesLabelLayoutControlItem.OptionsTableLayoutItem.ColumnSpan = 3;
            this._holesLabelLayoutControlItem.OptionsTableLayoutItem.RowIndex = 2;
            this._holesLabelLayoutControlItem.Size = new System.Drawing.Size(299, 30);
            this._holesLabelLayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 3, 0);
            this._holesLabelLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._holesLabelLayoutControlItem.TextVisible = false;
            // _holesTextLayoutControlItem
            this._holesTextLayoutControlItem.Control = this._nullReplacement;
            this._holesTextLayoutControlItem.Location = new System.Drawing.Point(314, 57);
            this._holesTextLayoutControlItem.Name = "_holesTextLayoutControlItem";
            this._holesTextLayoutControlItem.OptionsTableLayoutItem.ColumnIndex = 4;
            this._holesTextLayoutControlItem.OptionsTableLayoutItem.RowIndex = 2;
            this._holesTextLayoutControlItem.Size = new System.Drawing.Size(100, 30);
            this._holesTextLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._holesTextLayoutControlItem.TextVisible = false;
            // _holesOptionalLabelLayoutControlItem
            this._holesOptionalLabelLayoutControlItem.Control = this.fillHolesOptionalLabel;
            this._holesOptionalLabelLayoutControlItem.Location = new System.Drawing.Point(414, 57);
            this._holesOptionalLabelLayoutControlItem.Name = "_holesOptionalLabelLayoutControlItem";
            this._holesOptionalLabelLayoutControlItem.OptionsTableLayoutItem.ColumnIndex = 5;
            this._holesOptionalLabelLayoutControlItem.OptionsTableLayoutItem.RowIndex = 2;
            this._holesOptionalLabelLayoutControlItem.Size = new System.Drawing.Size(100, 30);
            this._holesOptionalLabelLayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 3, 0);
            this._holesOptionalLabelLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._holesOptionalLabelLayoutControlItem.TextVisible = false;
            // _individualImgOptionLayoutControlItem
            this._individualImgOptionLayoutControlItem.Control = this._individualImagesCheckbox;
            this._individualImgOptionLayoutControlItem.Location = new System.Drawing.Point(15, 147);
            this._individualImgOptionLayoutControlItem.Name = "_individualImgOptionLayoutControlItem";
            this._individualImgOptionLayoutControlItem.OptionsTableLayoutItem.ColumnIndex = 1;
            this._individualImgOptionLayoutControlItem.OptionsTableLayoutItem.ColumnSpan = 3;
            this._individualImgOptionLayoutControlItem.OptionsTableLayoutItem.RowIndex = 5;
            this._individualImgOptionLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this._individualImgOptionLayoutControlItem.Size = new System.Drawing.Size(299, 33);
            this._individualImgOptionLayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(3, 0, 2, 0);
            this._individualImgOptionLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._individualImgOptionLayoutControlItem.TextVisible = false;
            // _includeHeadersOptionLayoutControlItem
            this._includeHeadersOptionLayoutControlItem.Control = this._includeDetailsCheckbox;
            this._includeHeadersOptionLayoutControlItem.CustomizationFormText = "_includeHeaderLayoutControlItem";
            this._includeHeadersOptionLayoutControlItem.Location = new System.Drawing.Point(15, 27);
            this._includeHeadersOptionLayoutControlItem.Name = "_includeHeadersOptionLayoutControlItem";
            this._includeHeadersOptionLayoutControlItem.OptionsTableLayoutItem.ColumnIndex = 1;
            this._includeHeadersOptionLayoutControlItem.OptionsTableLayoutItem.ColumnSpan = 3;
            this._includeHeadersOptionLayoutControlItem.OptionsTableLayoutItem.RowIndex = 1;
            this._includeHeadersOptionLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this._includeHeadersOptionLayoutControlItem.Size = new System.Drawing.Size(299, 30);
            this._includeHeadersOptionLayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(3, 0, 2, 0);
            this._includeHeadersOptionLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._includeHeadersOptionLayoutControlItem.TextVisible = false;
            // _errorPanelLayoutControlItem
            this._errorPanelLayoutControlItem.Control = this._errorPanel;
            this._errorPanelLayoutControlItem.Location = new System.Drawing.Point(114, 87);
            this._errorPanelLayoutControlItem.Name = "_errorPanelLayoutControlItem";
            this._errorPanelLayoutControlItem.OptionsTableLayoutItem.ColumnIndex = 2;
            this._errorPanelLayoutControlItem.OptionsTableLayoutItem.ColumnSpan = 4;
            this._errorPanelLayoutControlItem.OptionsTableLayoutItem.RowIndex = 3;
            this._errorPanelLayoutControlItem.Size = new System.Drawing.Size(400, 30);
            this._errorPanelLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._errorPanelLayoutControlItem.TextVisible = false;
            // _otherOptionsHeaderLayoutControlItem
            this._otherOptionsHeaderLayoutControlItem.Control = this._otherOptionsHeaderLabelControl;
            this._otherOptionsHeaderLayoutControlItem.Location = new System.Drawing.Point(0, 0);
            this._otherOptionsHeaderLayoutControlItem.Name = "_otherOptionsHeaderLayoutControlItem";
            this._otherOptionsHeaderLayoutControlItem.OptionsTableLayoutItem.ColumnSpan = 5;
            this._otherOptionsHeaderLayoutControlItem.Size = new System.Drawing.Size(414, 27);
            this._otherOptionsHeaderLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._otherOptionsHeaderLayoutControlItem.TextVisible = false;
            // _errorTypeLayoutControlItem
            this._errorTypeLayoutControlItem.Control = this._errorTypePanel;
            this._errorTypeLayoutControlItem.Location = new System.Drawing.Point(114, 117);
            this._errorTypeLayoutControlItem.Name = "_errorTypeLayoutControlItem";
            this._errorTypeLayoutControlItem.OptionsTableLayoutItem.ColumnIndex = 2;
            this._errorTypeLayoutControlItem.OptionsTableLayoutItem.ColumnSpan = 4;
            this._errorTypeLayoutControlItem.OptionsTableLayoutItem.RowIndex = 4;
            this._errorTypeLayoutControlItem.Size = new System.Drawing.Size(400, 30);
            this._errorTypeLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._errorTypeLayoutControlItem.TextVisible = false;
            // _botomStripLayoutControlGroup
            this._botomStripLayoutControlGroup.GroupBordersVisible = false;
            this._botomStripLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this._bottomButtonLayoutControlItem});
            this._botomStripLayoutControlGroup.LayoutMode = DevExpress.XtraLayout.Utils.LayoutMode.Table;
            this._botomStripLayoutControlGroup.Location = new System.Drawing.Point(0, 605);
            this._botomStripLayoutControlGroup.Name = "_botomStripLayoutControlGroup";
            columnDefinition21.SizeType = System.Windows.Forms.SizeType.Percent;
            columnDefinition21.Width = 100D;
            columnDefinition22.SizeType = System.Windows.Forms.SizeType.Absolute;
            columnDefinition22.Width = 70D;
            this._botomStripLayoutControlGroup.OptionsTableLayoutGroup.ColumnDefinitions.AddRange(new DevExpress.XtraLayout.ColumnDefinition[] {
            columnDefinition21,
            columnDefinition22});
            rowDefinition24.Height = 50D;
            rowDefinition24.SizeType = System.Windows.Forms.SizeType.Percent;
            rowDefinition25.Height = 50D;
            rowDefinition25.SizeType = System.Windows.Forms.SizeType.Percent;
            this._botomStripLayoutControlGroup.OptionsTableLayoutGroup.RowDefinitions.AddRange(new DevExpress.XtraLayout.RowDefinition[] {
            rowDefinition24,
            rowDefinition25});
            this._botomStripLayoutControlGroup.OptionsTableLayoutItem.RowIndex = 5;
            this._botomStripLayoutControlGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this._botomStripLayoutControlGroup.Size = new System.Drawing.Size(514, 50);
            this._botomStripLayoutControlGroup.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this._botomStripLayoutControlGroup.TextVisible = false;
            // _bottomButtonLayoutControlItem
            this._bottomButtonLayoutControlItem.Control = this._exportButton;
            this._bottomButtonLayoutControlItem.Location = new System.Drawing.Point(444, 26);
            this._bottomButtonLayoutControlItem.Name = "_bottomButtonLayoutControlItem";
            this._bottomButtonLayoutControlItem.OptionsTableLayoutItem.ColumnIndex = 1;
            this._bottomButtonLayoutControlItem.OptionsTableLayoutItem.RowIndex = 1;
            this._bottomButtonLayoutControlItem.Size = new System.Drawing.Size(70, 26);
            this._bottomButtonLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._bottomButtonLayoutControlItem.TextVisible = false;
            // _clipBoardLayoutControlGroup
            this._clipBoardLayoutControlGroup.Location = new System.Drawing.Point(0, 0);
            this._clipBoardLayoutControlGroup.Name = "_clipBoardLayoutControlGroup";
            this._clipBoardLayoutControlGroup.Size = new System.Drawing.Size(50, 25);
            // GraphExporter
            this.AcceptButton = this._exportButton;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(534, 662);
            this.Controls.Add(this._mainLayoutControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "GraphExporter";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Graphing Export";
            ((System.ComponentModel.ISupportInitialize)(this._toClipboard.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._mainLayoutControl)).EndInit();
            this._mainLayoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._errorTypePanel)).EndInit();
            this._errorTypePanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._errorPerImageRadioButton.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._errorPerWellRadioButton.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._errorPanel)).EndInit();
            this._errorPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._stdErrorChoice.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._stdDeviationChoice.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._includeDetailsCheckbox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._otherPanel)).EndInit();
            this._otherPanel.ResumeLayout(false);
            this._otherPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._groupByNonePanel)).EndInit();
            this._groupByNonePanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._orderingPanel)).EndInit();
            this._orderingPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._columnLayoutRadioBtn.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._rowLayoutRadioBtn.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._byPlateMapLayoutRadioBtn.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._tableLabelsCheckbox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._singleRowLayoutRadioBtn.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._layoutTable.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._individualImagesCheckbox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._nullReplacement.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._includeBarsCheckbox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._previewBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._prefixBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._toManyFiles.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._toSingleFile.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._rootLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._layoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._groupByNoneLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._otherLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._layoutHeaderControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._destinationLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._clipBoardlayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._oneFileLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._enableOneFileLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._oneFileLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._multiFileLayoutGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._previewTextLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._prefixTextLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._enableMultiFileLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._prefixLabelLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._folderLabelLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._previewLabelLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._multiFileLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._destinationHeaderLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._optionsLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._includeErrorDataLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._holesLabelLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._holesTextLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._holesOptionalLabelLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._individualImgOptionLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._includeHeadersOptionLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._errorPanelLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._otherOptionsHeaderLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._errorTypeLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._botomStripLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._bottomButtonLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._clipBoardLayoutControlGroup)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        #region components (contains Controls etc)

        /// <summary>
        /// Designer component container released in Dispose when not null.
        /// </summary>
        private System.ComponentModel.IContainer components;
		private DevExpress.XtraEditors.LabelControl labelPrefix;
		private DevExpress.XtraEditors.LabelControl labelFolder;
        private SnRadioButton _toClipboard;
        private SnRadioButton _toSingleFile;
        private SnCheckEdit _includeDetailsCheckbox;
        private SnSimpleButton _exportButton;
        private SnRadioButton _layoutTable;
        private SnRadioButton _toManyFiles;
		/// <summary>
		/// Prefix for per-record file names. Its text is trimmed and validated at export, but the
		/// preview uses it untrimmed.
		/// </summary>
		private DevExpress.XtraEditors.TextEdit _prefixBox;
		/// <summary>
		/// Text used for empty data cells. An empty value is turned into a single space by
		/// HoleFillReplacementText.
		/// </summary>
		private DevExpress.XtraEditors.TextEdit _nullReplacement;
		private DevExpress.XtraEditors.LabelControl labelFillHoles;
        /// <summary>
        /// Enabled only for the table layout and cleared by SetDefaultNonTableLayout.
        /// </summary>
        private SnCheckEdit _tableLabelsCheckbox;
        private DevExpress.XtraEditors.LabelControl labelPreview;
        /// <summary>
        /// Read-only preview of a per-record file name, refreshed on each prefix change.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit _previewBox;
        private DevExpress.XtraEditors.LabelControl fillHolesOptionalLabel;
        private SnRadioButton _stdDeviationChoice;
        private SnRadioButton _stdErrorChoice;
        /// <summary>
        /// Mutually exclusive with the error bars through UpdateStatisticsOptions. Its enabled
        /// state follows table availability.
        /// </summary>
        private SnCheckEdit _individualImagesCheckbox;
        /// <summary>
        /// Enabled only when the provider offers statistics. When it is unchecked or disabled,
        /// StatisticShown is None and the error radios are disabled.
        /// </summary>
        private SnCheckEdit _includeBarsCheckbox;
        /// <summary>
        /// Parent choice for the column, row and plate-map orderings, which layoutChanged enables
        /// only while this is checked.
        /// </summary>
        private SnRadioButton _singleRowLayoutRadioBtn;
        /// <summary>
        /// Holds the full layout choices shown only when grouping is None and the chart is not a
        /// histogram.
        /// </summary>
        private DevExpress.XtraEditors.PanelControl _groupByNonePanel;
        private SnRadioButton _byPlateMapLayoutRadioBtn;
        private SnRadioButton _rowLayoutRadioBtn;
        private SnRadioButton _columnLayoutRadioBtn;
        private InformationBalloon _plateMapInfoBalloon;
        private InformationBalloon _columnByColumnInfoBalloon;
        private InformationBalloon _rowByRowInfoBalloon;
        private SnLayoutControl _mainLayoutControl;
        private DevExpress.XtraEditors.LabelControl _layoutLabel;
        private DevExpress.XtraLayout.LayoutControlGroup _rootLayoutControlGroup;
        private DevExpress.XtraLayout.LayoutControlGroup _layoutControlGroup;
        private DevExpress.XtraLayout.LayoutControlGroup _destinationLayoutControlGroup;
        private DevExpress.XtraLayout.LayoutControlGroup _clipBoardLayoutControlGroup;
        private DevExpress.XtraLayout.LayoutControlItem _clipBoardlayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlGroup _oneFileLayoutControlGroup;
        private DevExpress.XtraLayout.LayoutControlItem _enableOneFileLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlGroup _multiFileLayoutGroup;
        private DevExpress.XtraLayout.LayoutControlItem _previewTextLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem _prefixTextLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem _enableMultiFileLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem _prefixLabelLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem _folderLabelLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlGroup _optionsLayoutControlGroup;
        private DevExpress.XtraLayout.LayoutControlItem _includeErrorDataLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem _previewLabelLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem _holesLabelLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem _holesTextLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem _holesOptionalLabelLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem _individualImgOptionLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem _groupByNoneLayoutControlItem;
        /// <summary>
        /// Holds the explanation labels shown instead of the layout choices for grouped or
        /// histogram exports.
        /// </summary>
        private DevExpress.XtraEditors.PanelControl _otherPanel;
        private DevExpress.XtraLayout.LayoutControlItem _otherLayoutControlItem;
        private DevExpress.XtraEditors.PanelControl _orderingPanel;
        private DevExpress.XtraLayout.LayoutControlItem _includeHeadersOptionLayoutControlItem;
        private DevExpress.XtraEditors.LabelControl _explanationLabel;
        private DevExpress.XtraEditors.PanelControl _errorPanel;
        private DevExpress.XtraLayout.LayoutControlItem _errorPanelLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlGroup _botomStripLayoutControlGroup;
        private DevExpress.XtraLayout.LayoutControlItem _bottomButtonLayoutControlItem;
        private DevExpress.XtraEditors.LabelControl _layoutHeaderLabel;
        private DevExpress.XtraLayout.LayoutControlItem _layoutHeaderControlItem;
        private DevExpress.XtraEditors.LabelControl _destinationHeaderLabel;
        private DevExpress.XtraLayout.LayoutControlItem _destinationHeaderLayoutControlItem;
        private DevExpress.XtraEditors.LabelControl _otherOptionsHeaderLabelControl;
        private DevExpress.XtraLayout.LayoutControlItem _otherOptionsHeaderLayoutControlItem;
        private SnDirectoryInputControl _multiExportDirectoryInputControl;
        private DevExpress.XtraLayout.LayoutControlItem _multiFileLayoutControlItem;
        private SnDirectoryInputControl _singleExportDirectoryInputControl;
        private DevExpress.XtraLayout.LayoutControlItem _oneFileLayoutControlItem;
        private DevExpress.XtraEditors.PanelControl _errorTypePanel;
        private SnRadioButton _errorPerImageRadioButton;
        private SnRadioButton _errorPerWellRadioButton;
        /// <summary>
        /// Row holding the per-image and per-well radios, hidden by the constructor for
        /// single-image wells, histograms and kinetic EC50.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControlItem _errorTypeLayoutControlItem;
        #endregion
    }
}
