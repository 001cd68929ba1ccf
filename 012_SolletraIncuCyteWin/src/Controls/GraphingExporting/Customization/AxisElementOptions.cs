/*
 * Hosts the editor panel for a single chart axis, split into four accordion sections (general,
 * title, values, range), and writes each edit straight onto the DevExpress Axis2D it was built
 * with. Construction styles the controls, decides which sections and checkboxes are visible, and
 * wires the change handlers. InitializeOptions then copies the axis's current settings into the
 * editors with _isInitializing set, so the handlers do not push those loaded values back to the
 * axis. Each handler that changes the axis also sets IsDirty. Manual ranges are remembered per
 * axis title in two dictionaries, one for numeric axes and one for date/time axes, and
 * MinMaxValidState reports whether each stored range keeps its min at or below its max.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraCharts;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraTreeList.Nodes;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.GraphingExporting;
using Solletra.IncuCyte.Win.Mvvm.Views.GraphingExporting;
using Solletra.IncuCyte.Win.Models.Graphs.DoseResponse;
using Solletra.IncuCyte.Win.Models.Graphs.KineticEc50;
using Solletra.Win.Controls;

namespace Solletra.IncuCyte.Win.Controls.GraphingExporting.Customization
{
    public class AxisElementOptions : AxisElementOptionsBase, IValidState
    {
        #region Variables

        /// <summary>
        /// Set for the duration of InitializeOptions; every handler checks it so that loading axis
        /// values into the editors neither writes them back to the axis nor marks the panel dirty.
        /// </summary>
        bool _isInitializing;

        /// <summary>
        /// Names of the axes whose range may be edited; AllowRangeModifications compares
        /// AxisElement.Name against it.
        /// </summary>
        List<string> _allowRangeModificationList;

        System.ComponentModel.IContainer components;
        private SnCheckEdit _showMinorTicksCheckEdit;
        private FontOptions _valuesFontOptions;
        private DevExpress.XtraEditors.MemoEdit _titleMemoEdit;
        private FontOptions _titleFontOptions;
        private SnCheckEdit _titleVisibleCheckEdit;
        private SnCheckEdit _showMinorGridLinesCheckEdit;
        private SnCheckEdit _showMajorGridLinesCheckEdit;
        private DevExpress.XtraEditors.SpinEdit _maxRangeSpinEdit;
        private DevExpress.XtraEditors.SpinEdit _minRangeSpinEdit;
        /// <summary>
        /// Checked means automatic range: the chart computes min, max and side margins, and the
        /// manual range editors are disabled.
        /// </summary>
        private SnRoundToggleSwitchControl _autoRangeToggleSwitch;
        private DevExpress.XtraBars.Navigation.AccordionControl _optionsAccordionControl;
        private DevExpress.XtraBars.Navigation.AccordionContentContainer _generalAccordionContentContainer;
        private DevExpress.XtraBars.Navigation.AccordionControlElement _generalHeaderAccordionControlElement;
        private DevExpress.XtraBars.Navigation.AccordionControlElement _generalAccordionControlElement;
        private DevExpress.XtraBars.Navigation.AccordionControlElement _titleHeaderAccordionControlElement;
        private DevExpress.XtraBars.Navigation.AccordionControlElement _valuesHeaderAccordionControlElement;
        private DevExpress.XtraBars.Navigation.AccordionControlElement _rangeHeaderAccordionControlElement;
        private SnLayoutControl _generalLayoutControl;
        private DevExpress.XtraLayout.LayoutControlGroup _rootGeneralLayoutControlGroup;
        private DevExpress.XtraBars.Navigation.AccordionContentContainer _titleAccordionContentContainer;
        private SnLayoutControl _titleLayoutControl;
        private DevExpress.XtraLayout.LayoutControlGroup _rootTitleLayoutControlGroup;
        private DevExpress.XtraBars.Navigation.AccordionContentContainer _valuesAccordionContentContainer;
        private SnLayoutControl _valuesLayoutControl;
        private DevExpress.XtraLayout.LayoutControlGroup _rootValuesLayoutControlGroup;
        private DevExpress.XtraBars.Navigation.AccordionContentContainer _rangeAccordionContentContainer;
        private SnLayoutControl _rangeLayoutControl;
        private DevExpress.XtraLayout.LayoutControlGroup _rootRangeLayoutControlGroup;
        private DevExpress.XtraBars.Navigation.AccordionControlElement _titleAccordionControlElement;
        private DevExpress.XtraBars.Navigation.AccordionControlElement _valuesAccordionControlElement;
        private DevExpress.XtraBars.Navigation.AccordionControlElement _rangeAccordionControlElement;
        private DevExpress.XtraLayout.LayoutControlItem _showMinorTicksLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem _showMajorGridLinesLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem _showMinorGridLinesLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem _titleVisibleLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem _titleFontLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem _titleTextLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem _valuesFontLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem _autoRangeLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem _minRangeLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem _maxRangeLayoutControlItem;
        private DevExpress.XtraEditors.DateTimeChartRangeControlClient _dateChartRangeControlClient1;
        /// <summary>
        /// Range editor used instead of the two spin edits when the axis range holds DateTime
        /// values rather than doubles.
        /// </summary>
        private MinMaxDateTime _minMaxDateTime;
        private DevExpress.XtraLayout.LayoutControlItem _minMaxTimeLayoutControlItem;
        /// <summary>
        /// Side-margin editor; the designer creates it disabled and this class never enables it, so
        /// it only displays the SideMarginsValue read from the axis.
        /// </summary>
        private DevExpress.XtraEditors.SpinEdit _paddingRangeSpinEdit;
        private DevExpress.XtraLayout.LayoutControlItem _paddingLayoutControlItem;
        private Label _paddingDesciptionLabel;
        private DevExpress.XtraLayout.LayoutControlItem _paddingDescriptionLayoutControlItem;
        private SnCheckEdit _useScientificNotationCheckEdit;
        private DevExpress.XtraLayout.LayoutControlItem _useScientificNotationLayoutControlItem;

        bool AllowRangeModifications
        {
            // False when no list was supplied or no axis is bound; otherwise the axis name must
            // appear in the list exactly, as List.Contains uses ordinal string equality.
            get { return _allowRangeModificationList != null && AxisElement != null && _allowRangeModificationList.Contains(AxisElement.Name); }
        }

        // Used for Dose Response axis customization - see OnUseScientificNotaion for more details.
        bool IsDoseResponse
        {
            // A parent graph that is not a DoseResponseGraphViewModel gives null from the cast,
            // and the ?? fallback turns that into false.
            get { return (CustomizationView.ParentGraph as DoseResponseGraphViewModel)?.IsDoseResponse() ?? false; }
        }


        // Used for Kinetic Ec50 axis customization - see OnUseScientificNotaion for more details.
        bool IsKineticEc50
        {
            // Uses the same view-model type as IsDoseResponse; only the method asked on it
            // differs.
            get { return (CustomizationView.ParentGraph as DoseResponseGraphViewModel)?.IsKineticEc50() ?? false; }
        }

        // The date/time library does not correctly handle double date/time values. So maintain date/time
        // range state, and apply it when changed.
        Dictionary<string, MinMaxRange> _minMaxState = new Dictionary<string, MinMaxRange>();
        /// <summary>
        /// Unlike _minMaxState it stores no margin, so restoring a date axis from this state leaves
        /// the padding editor as it was.
        /// </summary>
        Dictionary<string, MinMaxDateRange> _minMaxDateState = new Dictionary<string, MinMaxDateRange>();

        #endregion

        #region Methods

        protected AxisElementOptions()
        {
            // required for designer
        }

        /// <summary>
        /// Handlers are wired last, after styling and visibility setup; the axis values themselves
        /// are loaded later by InitializeOptions, not here.
        /// </summary>
        public AxisElementOptions(GraphCustomizationView customizationView, Axis2D element, TreeListNode node, List<string> allowRangeModificationList)
            : base(customizationView, element, node)
        {
            _allowRangeModificationList = allowRangeModificationList;

            InitializeStyles();
            InitializeProperties();
            InitializeEventing();

        }

        /// <summary>
        /// The range section styles its layout control rather than its root group, and the toggle
        /// gets a light palette on the system control background.
        /// </summary>
        void InitializeStyles()
        {
            _optionsAccordionControl.ApplyStandardLookAndFeel();
            _rootGeneralLayoutControlGroup.ApplyStandardLookAndFeel();
            _rootTitleLayoutControlGroup.ApplyStandardLookAndFeel();
            _rootValuesLayoutControlGroup.ApplyStandardLookAndFeel();

            _rangeLayoutControl.ApplyStandardLookAndFeel();

            _showMinorTicksCheckEdit.ApplyStandardLookAndFeel();
            _showMajorGridLinesCheckEdit.ApplyStandardLookAndFeel();
            _showMinorGridLinesCheckEdit.ApplyStandardLookAndFeel();
            _useScientificNotationCheckEdit.ApplyStandardLookAndFeel();
            _titleVisibleCheckEdit.ApplyStandardLookAndFeel();
            _titleMemoEdit.ApplyStandardLookAndFeel(memoStyle: false);
            _autoRangeToggleSwitch.UpdatePalette(SnRoundTogglePresetColorPalettes.SnLightRoundToggleSwitchPalette);
            _autoRangeToggleSwitch.BackColor = SystemColors.Control;

            _minRangeSpinEdit.ApplyStandardLookAndFeel();
            _maxRangeSpinEdit.ApplyStandardLookAndFeel();
            _paddingRangeSpinEdit.ApplyStandardLookAndFeel();
            _paddingDesciptionLabel.ApplyStandardLookAndFeel();
        }

        /// <summary>
        /// The scientific-notation checkbox stays visible only for Y axes on dose-response or
        /// kinetic EC50 graphs, e.g. an X axis on a dose-response graph hides it. The range header
        /// and its content are shown only when AllowRangeModifications holds.
        /// </summary>
        void InitializeProperties()
        {
            // Hide the ability to customize the scientific notation flag tool for elements that are not doses or kinetic Ec50
            // and for Y axis labels which are the only axis labels that require scientific notation on these graph types.
            if((!IsDoseResponse && !IsKineticEc50) || !(AxisElement is AxisYBase))
            {
                _useScientificNotationLayoutControlItem.Visibility = LayoutVisibility.Never;
            }
            _rangeHeaderAccordionControlElement.Visible = AllowRangeModifications;
            _rangeAccordionControlElement.Visible = AllowRangeModifications;

            // Date range edits arrive through the MinMaxDateTime control's own event rather than
            // through a spin edit.
            _minMaxDateTime.OnDateTimeChanged += OnMinMaxDateRangeChanged;
        }

        void InitializeEventing()
        {
            _showMinorTicksCheckEdit.CheckedChanged += OnShowMinorTicksChanged;
            _showMajorGridLinesCheckEdit.CheckedChanged += OnShowMajorGridLinesChanged;
            _showMinorGridLinesCheckEdit.CheckedChanged += OnShowMinorGridLinesChanged;
            _useScientificNotationCheckEdit.CheckedChanged += OnUseScientificNotation;
            _titleVisibleCheckEdit.CheckedChanged += OnTitleVisibleChanged;
            _titleMemoEdit.EditValueChanged += OnTitleTextChanged;
            // OnAutoRangeChanged takes no arguments, so this toggle's CheckedChanged event uses a
            // parameterless delegate.
            _autoRangeToggleSwitch.CheckedChanged += OnAutoRangeChanged;
            _minRangeSpinEdit.EditValueChanged += OnMinMaxRangeChanged;
            // Min and max share one handler, which reads both editors on every change.
            _maxRangeSpinEdit.EditValueChanged += OnMinMaxRangeChanged;
        }

        /// <summary>
        /// True when the axis range holds doubles; otherwise the range is treated as DateTime and
        /// the date editor is used. Set by InitializeOptions and read by the range handlers.
        /// </summary>
        bool IsUsingNumber { get; set; }

        /// <summary>
        /// Loads the bound axis into every editor while _isInitializing is set; a manual range
        /// stored earlier under the axis title takes precedence over the axis's own range.
        /// </summary>
        protected override void InitializeOptions()
        {
            _isInitializing = true;

            // The runtime type of the range minimum decides which editors appear: numeric spin
            // edits for double, the date control otherwise.
            IsUsingNumber = AxisElement.WholeRange.MinValue is double;

            _maxRangeLayoutControlItem.Visibility = IsUsingNumber ? LayoutVisibility.Always : LayoutVisibility.Never;
            _minRangeLayoutControlItem.Visibility = IsUsingNumber ? LayoutVisibility.Always : LayoutVisibility.Never;
            // Padding applies only with auto range, so its two rows follow WholeRange.Auto.
            _paddingLayoutControlItem.Visibility = AxisElement.WholeRange.Auto ? LayoutVisibility.Always : LayoutVisibility.Never;
            _paddingDescriptionLayoutControlItem.Visibility = AxisElement.WholeRange.Auto ? LayoutVisibility.Always : LayoutVisibility.Never;
            _minMaxTimeLayoutControlItem.Visibility = IsUsingNumber ? LayoutVisibility.Never : LayoutVisibility.Always;

            _showMinorTicksCheckEdit.Checked = AxisElement.Tickmarks.MinorVisible;
            _showMajorGridLinesCheckEdit.Checked = AxisElement.GridLines.Visible;
            _showMinorGridLinesCheckEdit.Checked = AxisElement.GridLines.MinorVisible;
            // GetUseScientificNotation throws for any other graph kind, so it is only called when
            // one of these two applies.
            if(IsDoseResponse || IsKineticEc50)
            {
                _useScientificNotationCheckEdit.Checked = GetUseScientificNotation();
            }

            // Only an explicit False hides the title; DefaultBoolean.True and Default both show as
            // checked.
            _titleVisibleCheckEdit.Checked = !(AxisElement.Title.Visibility == DefaultBoolean.False);
            _titleMemoEdit.Text = AxisElement.Title.Text;

            // FontOptions reports changes through the callback passed here, and both callbacks
            // also honour _isInitializing.
            _titleFontOptions.InitializeFontOptions(AxisElement.Title.Font, AxisElement.Title.TextColor, OnTitleFontOptionsChanged);
            _valuesFontOptions.InitializeFontOptions(AxisElement.Label.Font, AxisElement.Label.TextColor, OnValuesFontOptionsChanged);

            // Recomputes scientific-notation and range-section visibility for the currently bound
            // axis and graph.
            InitializeProperties();

            if(AllowRangeModifications)
            {
                // If this raises OnAutoRangeChanged, that handler still updates which editors are
                // enabled and visible but stops before touching the axis, since _isInitializing is
                // set.
                _autoRangeToggleSwitch.Checked = AxisElement.WholeRange.Auto;

                if(IsUsingNumber)
                {
                    // A range entered earlier under this title wins over the axis, e.g. a stored 0
                    // to 50 is shown even if the axis currently spans 0 to 120.
                    if(_minMaxState.ContainsKey(AxisElement.Title.Text))
                    {
                        _minRangeSpinEdit.Value = _minMaxState[AxisElement.Title.Text].Min;
                        _maxRangeSpinEdit.Value = _minMaxState[AxisElement.Title.Text].Max;
                        _paddingRangeSpinEdit.Value = _minMaxState[AxisElement.Title.Text].Margin;
                    }
                    else
                    {
                        // No stored entry: copy the axis range and margin, casting min and max to
                        // double as IsUsingNumber established.
                        _minRangeSpinEdit.EditValue = (double) AxisElement.WholeRange.MinValue;
                        _maxRangeSpinEdit.EditValue = (double) AxisElement.WholeRange.MaxValue;
                        _paddingRangeSpinEdit.EditValue = AxisElement.WholeRange.SideMarginsValue;
                    }
                }
                else
                {
                    if(_minMaxDateState.ContainsKey(AxisElement.Title.Text))
                    {
                        // A stored date range restores only min and max; the padding editor keeps
                        // whatever it already holds.
                        _minMaxDateTime.LoadContext(_minMaxDateState[AxisElement.Title.Text].Min, _minMaxDateState[AxisElement.Title.Text].Max);
                    }
                    else
                    {
                        _minMaxDateTime.LoadContext((DateTime) AxisElement.WholeRange.MinValue, (DateTime) AxisElement.WholeRange.MaxValue);
                        _paddingRangeSpinEdit.EditValue = AxisElement.WholeRange.SideMarginsValue;
                    }
                }

                InitializePaddingDescriptionText();
            }

            _isInitializing = false;

        }

        /// <summary>
        /// Date axes get wording that states the padding is in minutes; numeric axes get the plain
        /// wording.
        /// </summary>
        void InitializePaddingDescriptionText()
        {
            _paddingDesciptionLabel.Text = IsUsingNumber
                                               ? "When Auto is enabled, the padding value is added to both sides of the axis."
                                               : "When Auto is enabled, the padding value (in minutes) is added to both sides of the axis.";
        }

        /// <summary>
        /// Captures which of the four section headers are expanded so that layout can be re-applied
        /// through SetAccordionState.
        /// </summary>
        public AxisElementAccordionState GetAccordionState()
        {
            AxisElementAccordionState accordionState = new AxisElementAccordionState();

            accordionState.GeneralHeaderExpanded = _generalHeaderAccordionControlElement.Expanded;
            accordionState.ValuesHeaderExpanded = _valuesHeaderAccordionControlElement.Expanded;
            accordionState.TitleHeaderExpanded = _titleHeaderAccordionControlElement.Expanded;
            accordionState.RangeHeaderExpanded = _rangeHeaderAccordionControlElement.Expanded;

            return accordionState;
        }

        /// <summary>
        /// Null is rejected rather than ignored; each header then takes the expanded flag from its
        /// matching property.
        /// </summary>
        public void SetAccordionState(AxisElementAccordionState accordionState)
        {
            if(accordionState == null)
            {
                throw new ArgumentNullException("accordionState");
            }

            _generalHeaderAccordionControlElement.Expanded = accordionState.GeneralHeaderExpanded;
            _valuesHeaderAccordionControlElement.Expanded = accordionState.ValuesHeaderExpanded;
            _titleHeaderAccordionControlElement.Expanded = accordionState.TitleHeaderExpanded;
            _rangeHeaderAccordionControlElement.Expanded = accordionState.RangeHeaderExpanded;
        }

        /// <summary>
        /// Applies font and colour together to the axis title, skipping the change while editors
        /// are being loaded.
        /// </summary>
        void OnTitleFontOptionsChanged(Font font, Color color)
        {
            if(_isInitializing)
            {
                return;
            }

            AxisElement.Title.Font = font;
            AxisElement.Title.TextColor = color;
            IsDirty = true;
        }

        /// <summary>
        /// Same as the title handler but targets the axis value labels.
        /// </summary>
        void OnValuesFontOptionsChanged(Font font, Color color)
        {
            if(_isInitializing)
            {
                return;
            }

            AxisElement.Label.Font = font;
            AxisElement.Label.TextColor = color;
            IsDirty = true;
        }

        /// <summary>
        /// Each checkbox handler copies one Checked value onto the matching axis property and marks
        /// the panel dirty.
        /// </summary>
        void OnShowMinorTicksChanged(object sender, EventArgs e)
        {
            if(_isInitializing)
            {
                return;
            }

            AxisElement.Tickmarks.MinorVisible = _showMinorTicksCheckEdit.Checked;
            IsDirty = true;
        }

        void OnShowMajorGridLinesChanged(object sender, EventArgs e)
        {
            if(_isInitializing)
            {
                return;
            }

            AxisElement.GridLines.Visible = _showMajorGridLinesCheckEdit.Checked;
            IsDirty = true;
        }

        void OnShowMinorGridLinesChanged(object sender, EventArgs e)
        {
            if(_isInitializing)
            {
                return;
            }

            AxisElement.GridLines.MinorVisible = _showMinorGridLinesCheckEdit.Checked;
            IsDirty = true;
        }

        /// <summary>
        /// Switches the Y-axis label format: scientific uses {V:0.####E+0}, so 12345 shows as
        /// 1.2345E+4; plain uses {V:0.#########}, so 0.000012 shows as 0.000012. The flag is also
        /// handed to the graph-specific helper through SetUseScientificNotation.
        /// </summary>
        void OnUseScientificNotation(object sender, EventArgs e)
        {
            if(_isInitializing)
            {
                return;
            }

            if(IsDoseResponse)
            {
                if(_useScientificNotationCheckEdit.Checked)
                {
                    AxisElement.Label.TextPattern = @"{V:0.####E+0}";
                }
                else
                {
                    AxisElement.Label.TextPattern = @"{V:0.#########}";
                }

                SetUseScientificNotation(_useScientificNotationCheckEdit.Checked);
                IsDirty = true;
            }
            else if(IsKineticEc50)
            {
                if(_useScientificNotationCheckEdit.Checked)
                {
                    AxisElement.Label.TextPattern = @"{V:0.####E+0}";
                }
                else
                {
                    AxisElement.Label.TextPattern = @"{V:0.#########}";
                }

                SetUseScientificNotation(_useScientificNotationCheckEdit.Checked);
                IsDirty = true;
            }
            else
            {
                // Reached only if the checkbox changes on a graph of neither kind;
                // InitializeProperties hides its layout item in that case.
                throw new InvalidOperationException();
            }
        }

        void OnTitleVisibleChanged(object sender, EventArgs e)
        {
            if(_isInitializing)
            {
                return;
            }

            AxisElement.Title.Visibility = _titleVisibleCheckEdit.Checked ? DefaultBoolean.True : DefaultBoolean.False;
            IsDirty = true;
        }

        void OnTitleTextChanged(object sender, EventArgs e)
        {
            if(_isInitializing)
            {
                return;
            }

            // The tree node's first column mirrors the title text. Range state is keyed by title
            // text, so ranges stored under the old title are not found under the new one.
            AxisElement.Title.Text = _titleMemoEdit.Text;
            Node.SetValue(0, AxisElement.Title.Text);
            // Listeners are notified only after the axis and tree node already hold the new text.
            TitleChanged?.Invoke(this, EventArgs.Empty);
            IsDirty = true;
        }


        /// <summary>
        /// Enabled and visibility updates run before the _isInitializing check so the editors match
        /// the toggle even during loading; only the axis writes are skipped.
        /// </summary>
        void OnAutoRangeChanged()
        {
            _minRangeLayoutControlItem.Enabled = !_autoRangeToggleSwitch.Checked;
            _maxRangeLayoutControlItem.Enabled = _minRangeLayoutControlItem.Enabled;
            _paddingLayoutControlItem.Visibility = _autoRangeToggleSwitch.Checked ? LayoutVisibility.Always : LayoutVisibility.Never;
            _paddingDescriptionLayoutControlItem.Visibility = _autoRangeToggleSwitch.Checked ? LayoutVisibility.Always : LayoutVisibility.Never;
            _minMaxDateTime.Enabled = !_autoRangeToggleSwitch.Checked;

            if(_isInitializing)
            {
                return;
            }

            // Turning auto on lets the chart compute the range and then shows the computed min,
            // max and margin; any EditValueChanged these assignments raise returns at once in
            // OnMinMaxRangeChanged because the toggle is already checked.
            if(_autoRangeToggleSwitch.Checked)
            {
                AxisElement.WholeRange.Auto = true;
                AxisElement.WholeRange.AutoSideMargins = true;
                _paddingRangeSpinEdit.EditValue = AxisElement.WholeRange.SideMarginsValue;

                if(IsUsingNumber)
                {
                    _minRangeSpinEdit.EditValue = (double) AxisElement.WholeRange.MinValue;
                    _maxRangeSpinEdit.EditValue = (double) AxisElement.WholeRange.MaxValue;
                }
                else
                {
                    _minMaxDateTime.LoadContext((DateTime) AxisElement.WholeRange.MinValue, (DateTime) AxisElement.WholeRange.MaxValue);
                }
            }
            else
            {
                // Turning auto off zeroes the side margins and applies whatever the manual editors
                // hold, e.g. spin edits at 0 and 100 give a fixed 0 to 100 range.
                AxisElement.WholeRange.Auto = false;
                AxisElement.WholeRange.AutoSideMargins = false;
                AxisElement.WholeRange.SideMarginsValue = 0;

                if(IsUsingNumber)
                {
                    AxisElement.WholeRange.SetMinMaxValues(_minRangeSpinEdit.EditValue, _maxRangeSpinEdit.EditValue);
                }
                else
                {
                    AxisElement.WholeRange.SetMinMaxValues(_minMaxDateTime.Min, _minMaxDateTime.Max);
                }
            }

            IsDirty = true;
        }

        /// <summary>
        /// Maps each stored title to whether its min is at or below its max. Date entries are added
        /// after numeric ones, so a title present in both ends with the date result; titles never
        /// edited manually do not appear.
        /// </summary>
        public Dictionary<string, bool> MinMaxValidState
        {
            get
            {
                Dictionary<string, bool> validState = new Dictionary<string, bool>();
                foreach(var kvp in _minMaxState)
                {
                    validState[kvp.Key] = kvp.Value.Min <= kvp.Value.Max;
                }

                foreach(var kvp in _minMaxDateState)
                {
                    validState[kvp.Key] = kvp.Value.Min <= kvp.Value.Max;
                }

                return validState;
            }
        }

        /// <summary>
        /// Ignored while loading or while auto range is on, since the chart computes the range in
        /// that case.
        /// </summary>
        void OnMinMaxRangeChanged(object sender, EventArgs e)
        {
            if(_isInitializing || _autoRangeToggleSwitch.Checked)
            {
                return;
            }

            // if the min is greater than the max, set it to the min so that the control remains valid
            if(_minRangeSpinEdit.Value > _maxRangeSpinEdit.Value)
            {
                // Assigning Value can raise EditValueChanged and re-enter this handler with the
                // clamped pair before this call continues; e.g. min 10 and max 5 become 10 to 10.
                _maxRangeSpinEdit.Value = _minRangeSpinEdit.Value;
            }


            MinMaxRange minMaxRange = new MinMaxRange()
                                      {
                                          Min = _minRangeSpinEdit.Value,
                                          Max = _maxRangeSpinEdit.Value,
                                          Margin = _paddingRangeSpinEdit.Value
                                      };
            // Replaces any earlier entry for this title, margin included; InitializeOptions
            // restores from it when the axis is loaded again.
            _minMaxState[AxisElement.Title.Text] = minMaxRange;

            if(_minRangeSpinEdit.Value <= _maxRangeSpinEdit.Value)
            {
                AxisElement.WholeRange.SetMinMaxValues(_minRangeSpinEdit.EditValue, _maxRangeSpinEdit.EditValue);
            }

            IsDirty = true;
        }

        /// <summary>
        /// Date version of OnMinMaxRangeChanged, driven by the MinMaxDateTime control's event; it
        /// applies the same clamp but stores no margin.
        /// </summary>
        void OnMinMaxDateRangeChanged()
        {
            if(_isInitializing || _autoRangeToggleSwitch.Checked)
            {
                return;
            }

            // if the min is greater than the max, set it to the min so that the control remains valid
            if(_minMaxDateTime.Min > _minMaxDateTime.Max)
            {
                _minMaxDateTime.Max = _minMaxDateTime.Min;
            }

            MinMaxDateRange minMaxDateRange = new MinMaxDateRange
                                              {
                                                  Min = _minMaxDateTime.Min,
                                                  Max = _minMaxDateTime.Max
                                              };
            _minMaxDateState[AxisElement.Title.Text] = minMaxDateRange;

            if(_minMaxDateTime.Min <= _minMaxDateTime.Max)
            {
                AxisElement.WholeRange.SetMinMaxValues(_minMaxDateTime.Min, _minMaxDateTime.Max);
            }

            IsDirty = true;
        }

        /// <summary>
        /// Y axes read the flag through a new helper matching the graph kind; a graph of neither
        /// kind throws InvalidOperationException.
        /// </summary>
        bool GetUseScientificNotation()
        {
            // AxisXBase are always false
            if(AxisElement is AxisXBase)
            {
                return false;
            }

            if(IsDoseResponse)
            {
                DoseResponseAxisScientificNotation doseResponseAxisScientificNotation = new DoseResponseAxisScientificNotation();
                return doseResponseAxisScientificNotation.RetrieveIsScientificNotation(AxisElement as AxisYBase);
            }

            if(IsKineticEc50)
            {
                KineticEc50AxisScientificNotation kineticEc50AxisScientificNotation = new KineticEc50AxisScientificNotation();
                return kineticEc50AxisScientificNotation.RetrieveIsScientificNotation(AxisElement as AxisYBase);
            }

            throw new InvalidOperationException();
        }

        /// <summary>
        /// Mirror of GetUseScientificNotation: X axes are left untouched and the flag goes to the
        /// helper for the current graph kind.
        /// </summary>
        void SetUseScientificNotation(bool useScientificNotation)
        {
            // AxisXBase are always false
            if(AxisElement is AxisXBase)
            {
                return;
            }

            if(IsDoseResponse)
            {
                DoseResponseAxisScientificNotation doseResponseAxisScientificNotation = new DoseResponseAxisScientificNotation();
                doseResponseAxisScientificNotation.UpdateIsScientificNotation(AxisElement as AxisYBase, useScientificNotation);
            }
            else if(IsKineticEc50)
            {
                KineticEc50AxisScientificNotation kineticEc50AxisScientificNotation = new KineticEc50AxisScientificNotation();
                kineticEc50AxisScientificNotation.UpdateIsScientificNotation(AxisElement as AxisYBase, useScientificNotation);
            }
            else
            {
                throw new InvalidOperationException();
            }
        }


        #endregion

        #region Events

        /// <summary>
        /// Raised by OnTitleTextChanged after the axis title and the tree node have been updated.
        /// </summary>
        public event EventHandler TitleChanged;

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Releases the components owned by this control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only on an explicit Dispose call, not from a
            // finalizer; base.Dispose runs in both cases.
            if(disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        protected override void InitializeComponent()
        {
            this._dateChartRangeControlClient1 = new DevExpress.XtraEditors.DateTimeChartRangeControlClient();
            this._rangeLayoutControl = new Solletra.Win.Controls.SnLayoutControl();
            this._paddingDesciptionLabel = new System.Windows.Forms.Label();
            this._paddingRangeSpinEdit = new DevExpress.XtraEditors.SpinEdit();
            this._minMaxDateTime = new Solletra.IncuCyte.Win.Controls.MinMaxDateTime();
            this._maxRangeSpinEdit = new DevExpress.XtraEditors.SpinEdit();
            this._autoRangeToggleSwitch = new Solletra.Win.Controls.SnRoundToggleSwitchControl();
            this._minRangeSpinEdit = new DevExpress.XtraEditors.SpinEdit();
            this._rootRangeLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this._paddingLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._paddingDescriptionLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._autoRangeLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._minRangeLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._maxRangeLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._minMaxTimeLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._valuesFontOptions = new Solletra.IncuCyte.Win.Controls.GraphingExporting.Customization.FontOptions();
            this._titleMemoEdit = new DevExpress.XtraEditors.MemoEdit();
            this._titleLayoutControl = new Solletra.Win.Controls.SnLayoutControl();
            this._titleVisibleCheckEdit = new Solletra.Win.Controls.SnCheckEdit();
            this._titleFontOptions = new Solletra.IncuCyte.Win.Controls.GraphingExporting.Customization.FontOptions();
            this._rootTitleLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this._titleVisibleLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._titleFontLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._titleTextLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._showMinorGridLinesCheckEdit = new Solletra.Win.Controls.SnCheckEdit();
            this._generalLayoutControl = new Solletra.Win.Controls.SnLayoutControl();
            this._useScientificNotationCheckEdit = new Solletra.Win.Controls.SnCheckEdit();
            this._showMinorTicksCheckEdit = new Solletra.Win.Controls.SnCheckEdit();
            this._showMajorGridLinesCheckEdit = new Solletra.Win.Controls.SnCheckEdit();
            this._rootGeneralLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this._showMinorTicksLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._showMajorGridLinesLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._showMinorGridLinesLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._useScientificNotationLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._optionsAccordionControl = new DevExpress.XtraBars.Navigation.AccordionControl();
            this._generalAccordionContentContainer = new DevExpress.XtraBars.Navigation.AccordionContentContainer();
            this._titleAccordionContentContainer = new DevExpress.XtraBars.Navigation.AccordionContentContainer();
            this._valuesAccordionContentContainer = new DevExpress.XtraBars.Navigation.AccordionContentContainer();
            this._valuesLayoutControl = new Solletra.Win.Controls.SnLayoutControl();
            this._rootValuesLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this._valuesFontLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._rangeAccordionContentContainer = new DevExpress.XtraBars.Navigation.AccordionContentContainer();
            this._generalHeaderAccordionControlElement = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this._generalAccordionControlElement = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this._titleHeaderAccordionControlElement = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this._titleAccordionControlElement = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this._valuesHeaderAccordionControlElement = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this._valuesAccordionControlElement = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this._rangeHeaderAccordionControlElement = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this._rangeAccordionControlElement = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            ((System.ComponentModel.ISupportInitialize)(this._dateChartRangeControlClient1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._rangeLayoutControl)).BeginInit();
            this._rangeLayoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._paddingRangeSpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._maxRangeSpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._minRangeSpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._rootRangeLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._paddingLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._paddingDescriptionLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._autoRangeLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._minRangeLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._maxRangeLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._minMaxTimeLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._titleMemoEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._titleLayoutControl)).BeginInit();
            this._titleLayoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._titleVisibleCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._rootTitleLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._titleVisibleLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._titleFontLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._titleTextLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._showMinorGridLinesCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._generalLayoutControl)).BeginInit();
            this._generalLayoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._useScientificNotationCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._showMinorTicksCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._showMajorGridLinesCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._rootGeneralLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._showMinorTicksLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._showMajorGridLinesLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._showMinorGridLinesLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._useScientificNotationLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._optionsAccordionControl)).BeginInit();
            this._optionsAccordionControl.SuspendLayout();
            this._generalAccordionContentContainer.SuspendLayout();
            this._titleAccordionContentContainer.SuspendLayout();
            this._valuesAccordionContentContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._valuesLayoutControl)).BeginInit();
            this._valuesLayoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._rootValuesLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._valuesFontLayoutControlItem)).BeginInit();
            this._rangeAccordionContentContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // _rangeLayoutControl
            // 
            this._rangeLayoutControl.Controls.Add(this._paddingDesciptionLabel);
            this._rangeLayoutControl.Controls.Add(this._paddingRangeSpinEdit);
            this._rangeLayoutControl.Controls.Add(this._minMaxDateTime);
            this._rangeLayoutControl.Controls.Add(this._maxRangeSpinEdit);
            this._rangeLayoutControl.Controls.Add(this._autoRangeToggleSwitch);
            this._rangeLayoutControl.Controls.Add(this._minRangeSpinEdit);
            this._rangeLayoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this._rangeLayoutControl.Location = new System.Drawing.Point(0, 0);
            this._rangeLayoutControl.Name = "_rangeLayoutControl";
            this._rangeLayoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(790, 180, 672, 400);
            this._rangeLayoutControl.Root = this._rootRangeLayoutControlGroup;
            this._rangeLayoutControl.Size = new System.Drawing.Size(414, 196);
            this._rangeLayoutControl.TabIndex = 0;
            this._rangeLayoutControl.Text = "snLayoutControl4";
            // 
            // _paddingDesciptionLabel
            // 
            this._paddingDesciptionLabel.Location = new System.Drawing.Point(12, 183);
            this._paddingDesciptionLabel.Margin = new System.Windows.Forms.Padding(0);
            this._paddingDesciptionLabel.MinimumSize = new System.Drawing.Size(0, 30);
            this._paddingDesciptionLabel.Name = "_paddingDesciptionLabel";
            this._paddingDesciptionLabel.Size = new System.Drawing.Size(390, 30);
            this._paddingDesciptionLabel.TabIndex = 16;
            this._paddingDesciptionLabel.Text = "Padding is used when set to auto, and adds the value to both sides of the axis.";
            // 
            // _paddingRangeSpinEdit
            // 
            this._paddingRangeSpinEdit.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this._paddingRangeSpinEdit.Enabled = false;
            this._paddingRangeSpinEdit.Location = new System.Drawing.Point(53, 159);
            this._paddingRangeSpinEdit.Name = "_paddingRangeSpinEdit";
            this._paddingRangeSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this._paddingRangeSpinEdit.Properties.Mask.EditMask = "G2";
            this._paddingRangeSpinEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
            this._paddingRangeSpinEdit.Size = new System.Drawing.Size(349, 20);
            this._paddingRangeSpinEdit.StyleController = this._rangeLayoutControl;
            this._paddingRangeSpinEdit.TabIndex = 15;
            // 
            // _minMaxDateTime
            // 
            this._minMaxDateTime.Location = new System.Drawing.Point(12, 100);
            this._minMaxDateTime.Max = new System.DateTime(2017, 10, 20, 0, 0, 0, 0);
            this._minMaxDateTime.Min = new System.DateTime(2017, 10, 20, 0, 0, 0, 0);
            this._minMaxDateTime.MinimumSize = new System.Drawing.Size(0, 55);
            this._minMaxDateTime.Name = "_minMaxDateTime";
            this._minMaxDateTime.Size = new System.Drawing.Size(390, 55);
            this._minMaxDateTime.TabIndex = 14;
            // 
            // _maxRangeSpinEdit
            // 
            this._maxRangeSpinEdit.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this._maxRangeSpinEdit.Location = new System.Drawing.Point(53, 76);
            this._maxRangeSpinEdit.Name = "_maxRangeSpinEdit";
            this._maxRangeSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this._maxRangeSpinEdit.Properties.Mask.EditMask = "G2";
            this._maxRangeSpinEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
            this._maxRangeSpinEdit.Size = new System.Drawing.Size(349, 20);
            this._maxRangeSpinEdit.StyleController = this._rangeLayoutControl;
            this._maxRangeSpinEdit.TabIndex = 13;
            // 
            // _autoRangeToggleSwitch
            // 
            this._autoRangeToggleSwitch.BackColor = System.Drawing.Color.Gray;
            this._autoRangeToggleSwitch.Checked = false;
            this._autoRangeToggleSwitch.CheckedColor = System.Drawing.Color.Green;
            this._autoRangeToggleSwitch.CheckedText = "Auto";
            this._autoRangeToggleSwitch.ForeColor = System.Drawing.Color.White;
            this._autoRangeToggleSwitch.LabelFont = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._autoRangeToggleSwitch.Location = new System.Drawing.Point(12, 12);
            this._autoRangeToggleSwitch.MaximumSize = new System.Drawing.Size(0, 30);
            this._autoRangeToggleSwitch.Name = "_autoRangeToggleSwitch";
            this._autoRangeToggleSwitch.Size = new System.Drawing.Size(390, 30);
            this._autoRangeToggleSwitch.TabIndex = 11;
            this._autoRangeToggleSwitch.ToggleColor = System.Drawing.Color.WhiteSmoke;
            this._autoRangeToggleSwitch.UncheckedColor = System.Drawing.Color.Black;
            this._autoRangeToggleSwitch.UncheckedText = "Manual";
            // 
            // _minRangeSpinEdit
            // 
            this._minRangeSpinEdit.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this._minRangeSpinEdit.Location = new System.Drawing.Point(53, 52);
            this._minRangeSpinEdit.Name = "_minRangeSpinEdit";
            this._minRangeSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this._minRangeSpinEdit.Properties.Mask.EditMask = "G2";
            this._minRangeSpinEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
            this._minRangeSpinEdit.Size = new System.Drawing.Size(349, 20);
            this._minRangeSpinEdit.StyleController = this._rangeLayoutControl;
            this._minRangeSpinEdit.TabIndex = 12;
            // 
            // _rootRangeLayoutControlGroup
            // 
            this._rootRangeLayoutControlGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this._rootRangeLayoutControlGroup.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this._rootRangeLayoutControlGroup.GroupBordersVisible = false;
            this._rootRangeLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this._paddingLayoutControlItem,
            this._paddingDescriptionLayoutControlItem,
            this._autoRangeLayoutControlItem,
            this._minRangeLayoutControlItem,
            this._maxRangeLayoutControlItem,
            this._minMaxTimeLayoutControlItem});
            this._rootRangeLayoutControlGroup.Location = new System.Drawing.Point(0, 0);
            this._rootRangeLayoutControlGroup.Name = "Root";
            this._rootRangeLayoutControlGroup.Size = new System.Drawing.Size(414, 225);
            this._rootRangeLayoutControlGroup.TextVisible = false;
            // 
            // _paddingLayoutControlItem
            // 
            this._paddingLayoutControlItem.Control = this._paddingRangeSpinEdit;
            this._paddingLayoutControlItem.Location = new System.Drawing.Point(0, 147);
            this._paddingLayoutControlItem.Name = "_paddingLayoutControlItem";
            this._paddingLayoutControlItem.OptionsTableLayoutItem.RowIndex = 1;
            this._paddingLayoutControlItem.Size = new System.Drawing.Size(394, 24);
            this._paddingLayoutControlItem.Text = "Padding";
            this._paddingLayoutControlItem.TextSize = new System.Drawing.Size(38, 13);
            // 
            // _paddingDescriptionLayoutControlItem
            // 
            this._paddingDescriptionLayoutControlItem.Control = this._paddingDesciptionLabel;
            this._paddingDescriptionLayoutControlItem.Location = new System.Drawing.Point(0, 171);
            this._paddingDescriptionLayoutControlItem.Name = "_paddingDescriptionLayoutControlItem";
            this._paddingDescriptionLayoutControlItem.OptionsTableLayoutItem.RowIndex = 2;
            this._paddingDescriptionLayoutControlItem.Size = new System.Drawing.Size(394, 34);
            this._paddingDescriptionLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._paddingDescriptionLayoutControlItem.TextVisible = false;
            this._paddingDescriptionLayoutControlItem.TrimClientAreaToControl = false;
            // 
            // _autoRangeLayoutControlItem
            // 
            this._autoRangeLayoutControlItem.Control = this._autoRangeToggleSwitch;
            this._autoRangeLayoutControlItem.Location = new System.Drawing.Point(0, 0);
            this._autoRangeLayoutControlItem.MaxSize = new System.Drawing.Size(0, 40);
            this._autoRangeLayoutControlItem.MinSize = new System.Drawing.Size(104, 40);
            this._autoRangeLayoutControlItem.Name = "_autoRangeLayoutControlItem";
            this._autoRangeLayoutControlItem.Size = new System.Drawing.Size(394, 40);
            this._autoRangeLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this._autoRangeLayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 6);
            this._autoRangeLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._autoRangeLayoutControlItem.TextVisible = false;
            // 
            // _minRangeLayoutControlItem
            // 
            this._minRangeLayoutControlItem.Control = this._minRangeSpinEdit;
            this._minRangeLayoutControlItem.Location = new System.Drawing.Point(0, 40);
            this._minRangeLayoutControlItem.Name = "_minRangeLayoutControlItem";
            this._minRangeLayoutControlItem.OptionsTableLayoutItem.ColumnIndex = 1;
            this._minRangeLayoutControlItem.Size = new System.Drawing.Size(394, 24);
            this._minRangeLayoutControlItem.Text = "Min";
            this._minRangeLayoutControlItem.TextSize = new System.Drawing.Size(38, 13);
            // 
            // _maxRangeLayoutControlItem
            // 
            this._maxRangeLayoutControlItem.Control = this._maxRangeSpinEdit;
            this._maxRangeLayoutControlItem.Location = new System.Drawing.Point(0, 64);
            this._maxRangeLayoutControlItem.Name = "_maxRangeLayoutControlItem";
            this._maxRangeLayoutControlItem.OptionsTableLayoutItem.ColumnIndex = 1;
            this._maxRangeLayoutControlItem.OptionsTableLayoutItem.RowIndex = 2;
            this._maxRangeLayoutControlItem.Size = new System.Drawing.Size(394, 24);
            this._maxRangeLayoutControlItem.Text = "Max";
            this._maxRangeLayoutControlItem.TextSize = new System.Drawing.Size(38, 13);
            // 
            // _minMaxTimeLayoutControlItem
            // 
            this._minMaxTimeLayoutControlItem.Control = this._minMaxDateTime;
            this._minMaxTimeLayoutControlItem.Location = new System.Drawing.Point(0, 88);
            this._minMaxTimeLayoutControlItem.Name = "_minMaxTimeLayoutControlItem";
            this._minMaxTimeLayoutControlItem.OptionsTableLayoutItem.ColumnIndex = 1;
            this._minMaxTimeLayoutControlItem.OptionsTableLayoutItem.RowIndex = 1;
            this._minMaxTimeLayoutControlItem.Size = new System.Drawing.Size(394, 59);
            this._minMaxTimeLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._minMaxTimeLayoutControlItem.TextVisible = false;
            // 
            // _valuesFontOptions
            // 
            this._valuesFontOptions.Location = new System.Drawing.Point(12, 28);
            this._valuesFontOptions.Name = "_valuesFontOptions";
            this._valuesFontOptions.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this._valuesFontOptions.Size = new System.Drawing.Size(390, 116);
            this._valuesFontOptions.TabIndex = 10;
            // 
            // _titleMemoEdit
            // 
            this._titleMemoEdit.Location = new System.Drawing.Point(12, 209);
            this._titleMemoEdit.Name = "_titleMemoEdit";
            this._titleMemoEdit.Size = new System.Drawing.Size(390, 90);
            this._titleMemoEdit.StyleController = this._titleLayoutControl;
            this._titleMemoEdit.TabIndex = 9;
            // 
            // _titleLayoutControl
            // 
            this._titleLayoutControl.Controls.Add(this._titleVisibleCheckEdit);
            this._titleLayoutControl.Controls.Add(this._titleFontOptions);
            this._titleLayoutControl.Controls.Add(this._titleMemoEdit);
            this._titleLayoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this._titleLayoutControl.Location = new System.Drawing.Point(0, 0);
            this._titleLayoutControl.Name = "_titleLayoutControl";
            this._titleLayoutControl.Root = this._rootTitleLayoutControlGroup;
            this._titleLayoutControl.Size = new System.Drawing.Size(414, 215);
            this._titleLayoutControl.TabIndex = 0;
            this._titleLayoutControl.Text = "snLayoutControl2";
            // 
            // _titleVisibleCheckEdit
            // 
            this._titleVisibleCheckEdit.Location = new System.Drawing.Point(12, 12);
            this._titleVisibleCheckEdit.Name = "_titleVisibleCheckEdit";
            this._titleVisibleCheckEdit.Properties.Caption = "Visible";
            this._titleVisibleCheckEdit.Size = new System.Drawing.Size(390, 19);
            this._titleVisibleCheckEdit.StyleController = this._titleLayoutControl;
            this._titleVisibleCheckEdit.TabIndex = 7;
            // 
            // _titleFontOptions
            // 
            this._titleFontOptions.Location = new System.Drawing.Point(12, 63);
            this._titleFontOptions.Name = "_titleFontOptions";
            this._titleFontOptions.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this._titleFontOptions.Size = new System.Drawing.Size(390, 116);
            this._titleFontOptions.TabIndex = 8;
            // 
            // _rootTitleLayoutControlGroup
            // 
            this._rootTitleLayoutControlGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this._rootTitleLayoutControlGroup.GroupBordersVisible = false;
            this._rootTitleLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this._titleVisibleLayoutControlItem,
            this._titleFontLayoutControlItem,
            this._titleTextLayoutControlItem});
            this._rootTitleLayoutControlGroup.Location = new System.Drawing.Point(0, 0);
            this._rootTitleLayoutControlGroup.Name = "_rootTitleLayoutControlGroup";
            this._rootTitleLayoutControlGroup.Size = new System.Drawing.Size(414, 311);
            this._rootTitleLayoutControlGroup.TextVisible = false;
            // 
            // _titleVisibleLayoutControlItem
            // 
            this._titleVisibleLayoutControlItem.Control = this._titleVisibleCheckEdit;
            this._titleVisibleLayoutControlItem.Location = new System.Drawing.Point(0, 0);
            this._titleVisibleLayoutControlItem.Name = "_titleVisibleLayoutControlItem";
            this._titleVisibleLayoutControlItem.Size = new System.Drawing.Size(394, 35);
            this._titleVisibleLayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 12);
            this._titleVisibleLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._titleVisibleLayoutControlItem.TextVisible = false;
            // 
            // _titleFontLayoutControlItem
            // 
            this._titleFontLayoutControlItem.Control = this._titleFontOptions;
            this._titleFontLayoutControlItem.Location = new System.Drawing.Point(0, 35);
            this._titleFontLayoutControlItem.Name = "_titleFontLayoutControlItem";
            this._titleFontLayoutControlItem.Size = new System.Drawing.Size(394, 136);
            this._titleFontLayoutControlItem.Text = "Font";
            this._titleFontLayoutControlItem.TextLocation = DevExpress.Utils.Locations.Left;
            this._titleFontLayoutControlItem.TextSize = new System.Drawing.Size(22, 13);
            // 
            // _titleTextLayoutControlItem
            // 
            this._titleTextLayoutControlItem.Control = this._titleMemoEdit;
            this._titleTextLayoutControlItem.Location = new System.Drawing.Point(0, 171);
            this._titleTextLayoutControlItem.MaxSize = new System.Drawing.Size(0, 120);
            this._titleTextLayoutControlItem.MinSize = new System.Drawing.Size(26, 120);
            this._titleTextLayoutControlItem.Name = "_titleTextLayoutControlItem";
            this._titleTextLayoutControlItem.Size = new System.Drawing.Size(394, 120);
            this._titleTextLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this._titleTextLayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 10, 0);
            this._titleTextLayoutControlItem.Text = "Text";
            this._titleTextLayoutControlItem.TextLocation = DevExpress.Utils.Locations.Left;
            this._titleTextLayoutControlItem.TextSize = new System.Drawing.Size(22, 13);
            // 
            // _showMinorGridLinesCheckEdit
            // 
            this._showMinorGridLinesCheckEdit.Location = new System.Drawing.Point(12, 16);
            this._showMinorGridLinesCheckEdit.Name = "_showMinorGridLinesCheckEdit";
            this._showMinorGridLinesCheckEdit.Properties.Caption = "Show Minor Grid Lines";
            this._showMinorGridLinesCheckEdit.Size = new System.Drawing.Size(373, 19);
            this._showMinorGridLinesCheckEdit.StyleController = this._generalLayoutControl;
            this._showMinorGridLinesCheckEdit.TabIndex = 6;
            // 
            // _generalLayoutControl
            // 
            this._generalLayoutControl.Controls.Add(this._useScientificNotationCheckEdit);
            this._generalLayoutControl.Controls.Add(this._showMinorTicksCheckEdit);
            this._generalLayoutControl.Controls.Add(this._showMajorGridLinesCheckEdit);
            this._generalLayoutControl.Controls.Add(this._showMinorGridLinesCheckEdit);
            this._generalLayoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this._generalLayoutControl.Location = new System.Drawing.Point(0, 0);
            this._generalLayoutControl.Name = "_generalLayoutControl";
            this._generalLayoutControl.Root = this._rootGeneralLayoutControlGroup;
            this._generalLayoutControl.Size = new System.Drawing.Size(414, 76);
            this._generalLayoutControl.TabIndex = 0;
            this._generalLayoutControl.Text = "snLayoutControl1";
            // 
            // _useScientificNotationCheckEdit
            // 
            this._useScientificNotationCheckEdit.Location = new System.Drawing.Point(12, 45);
            this._useScientificNotationCheckEdit.Name = "_useScientificNotationCheckEdit";
            this._useScientificNotationCheckEdit.Properties.Caption = "Use Scientific Notation";
            this._useScientificNotationCheckEdit.Size = new System.Drawing.Size(373, 19);
            this._useScientificNotationCheckEdit.StyleController = this._generalLayoutControl;
            this._useScientificNotationCheckEdit.TabIndex = 7;
            // 
            // _showMinorTicksCheckEdit
            // 
            this._showMinorTicksCheckEdit.Location = new System.Drawing.Point(12, -42);
            this._showMinorTicksCheckEdit.Name = "_showMinorTicksCheckEdit";
            this._showMinorTicksCheckEdit.Properties.Caption = "Show Minor Ticks";
            this._showMinorTicksCheckEdit.Size = new System.Drawing.Size(373, 19);
            this._showMinorTicksCheckEdit.StyleController = this._generalLayoutControl;
            this._showMinorTicksCheckEdit.TabIndex = 4;
            // 
            // _showMajorGridLinesCheckEdit
            // 
            this._showMajorGridLinesCheckEdit.Location = new System.Drawing.Point(12, -13);
            this._showMajorGridLinesCheckEdit.Name = "_showMajorGridLinesCheckEdit";
            this._showMajorGridLinesCheckEdit.Properties.Caption = "Show Major Grid Lines";
            this._showMajorGridLinesCheckEdit.Size = new System.Drawing.Size(373, 19);
            this._showMajorGridLinesCheckEdit.StyleController = this._generalLayoutControl;
            this._showMajorGridLinesCheckEdit.TabIndex = 5;
            // 
            // _rootGeneralLayoutControlGroup
            // 
            this._rootGeneralLayoutControlGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this._rootGeneralLayoutControlGroup.GroupBordersVisible = false;
            this._rootGeneralLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this._showMinorTicksLayoutControlItem,
            this._showMajorGridLinesLayoutControlItem,
            this._showMinorGridLinesLayoutControlItem,
            this._useScientificNotationLayoutControlItem});
            this._rootGeneralLayoutControlGroup.Location = new System.Drawing.Point(0, -54);
            this._rootGeneralLayoutControlGroup.Name = "_rootGeneralLayoutControlGroup";
            this._rootGeneralLayoutControlGroup.Size = new System.Drawing.Size(397, 130);
            this._rootGeneralLayoutControlGroup.TextVisible = false;
            // 
            // _showMinorTicksLayoutControlItem
            // 
            this._showMinorTicksLayoutControlItem.Control = this._showMinorTicksCheckEdit;
            this._showMinorTicksLayoutControlItem.Location = new System.Drawing.Point(0, 0);
            this._showMinorTicksLayoutControlItem.Name = "_showMinorTicksLayoutControlItem";
            this._showMinorTicksLayoutControlItem.Size = new System.Drawing.Size(377, 29);
            this._showMinorTicksLayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 6);
            this._showMinorTicksLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._showMinorTicksLayoutControlItem.TextVisible = false;
            // 
            // _showMajorGridLinesLayoutControlItem
            // 
            this._showMajorGridLinesLayoutControlItem.Control = this._showMajorGridLinesCheckEdit;
            this._showMajorGridLinesLayoutControlItem.Location = new System.Drawing.Point(0, 29);
            this._showMajorGridLinesLayoutControlItem.Name = "_showMajorGridLinesLayoutControlItem";
            this._showMajorGridLinesLayoutControlItem.Size = new System.Drawing.Size(377, 29);
            this._showMajorGridLinesLayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 6);
            this._showMajorGridLinesLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._showMajorGridLinesLayoutControlItem.TextVisible = false;
            // 
            // _showMinorGridLinesLayoutControlItem
            // 
            this._showMinorGridLinesLayoutControlItem.Control = this._showMinorGridLinesCheckEdit;
            this._showMinorGridLinesLayoutControlItem.Location = new System.Drawing.Point(0, 58);
            this._showMinorGridLinesLayoutControlItem.Name = "_showMinorGridLinesLayoutControlItem";
            this._showMinorGridLinesLayoutControlItem.Size = new System.Drawing.Size(377, 29);
            this._showMinorGridLinesLayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 6);
            this._showMinorGridLinesLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._showMinorGridLinesLayoutControlItem.TextVisible = false;
            // 
            // _useScientificNotationLayoutControlItem
            // 
            this._useScientificNotationLayoutControlItem.Control = this._useScientificNotationCheckEdit;
            this._useScientificNotationLayoutControlItem.Location = new System.Drawing.Point(0, 87);
            this._useScientificNotationLayoutControlItem.Name = "_useScientificNotationLayoutControlItem";
            this._useScientificNotationLayoutControlItem.Size = new System.Drawing.Size(377, 23);
            this._useScientificNotationLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._useScientificNotationLayoutControlItem.TextVisible = false;
            // 
            // _optionsAccordionControl
            // 
            this._optionsAccordionControl.Controls.Add(this._generalAccordionContentContainer);
            this._optionsAccordionControl.Controls.Add(this._titleAccordionContentContainer);
            this._optionsAccordionControl.Controls.Add(this._valuesAccordionContentContainer);
            this._optionsAccordionControl.Controls.Add(this._rangeAccordionContentContainer);
            this._optionsAccordionControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this._optionsAccordionControl.Elements.AddRange(new DevExpress.XtraBars.Navigation.AccordionControlElement[] {
            this._generalHeaderAccordionControlElement,
            this._titleHeaderAccordionControlElement,
            this._valuesHeaderAccordionControlElement,
            this._rangeHeaderAccordionControlElement});
            this._optionsAccordionControl.Location = new System.Drawing.Point(0, 0);
            this._optionsAccordionControl.Name = "_optionsAccordionControl";
            this._optionsAccordionControl.Size = new System.Drawing.Size(431, 650);
            this._optionsAccordionControl.TabIndex = 1;
            this._optionsAccordionControl.Text = "accordionControl1";
            // 
            // _generalAccordionContentContainer
            // 
            this._generalAccordionContentContainer.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this._generalAccordionContentContainer.Appearance.Options.UseBackColor = true;
            this._generalAccordionContentContainer.Controls.Add(this._generalLayoutControl);
            this._generalAccordionContentContainer.Name = "_generalAccordionContentContainer";
            this._generalAccordionContentContainer.Size = new System.Drawing.Size(414, 76);
            this._generalAccordionContentContainer.TabIndex = 1;
            // 
            // _titleAccordionContentContainer
            // 
            this._titleAccordionContentContainer.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this._titleAccordionContentContainer.Appearance.Options.UseBackColor = true;
            this._titleAccordionContentContainer.Controls.Add(this._titleLayoutControl);
            this._titleAccordionContentContainer.Name = "_titleAccordionContentContainer";
            this._titleAccordionContentContainer.Size = new System.Drawing.Size(414, 215);
            this._titleAccordionContentContainer.TabIndex = 2;
            // 
            // _valuesAccordionContentContainer
            // 
            this._valuesAccordionContentContainer.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this._valuesAccordionContentContainer.Appearance.Options.UseBackColor = true;
            this._valuesAccordionContentContainer.Controls.Add(this._valuesLayoutControl);
            this._valuesAccordionContentContainer.Name = "_valuesAccordionContentContainer";
            this._valuesAccordionContentContainer.Size = new System.Drawing.Size(414, 76);
            this._valuesAccordionContentContainer.TabIndex = 3;
            // 
            // _valuesLayoutControl
            // 
            this._valuesLayoutControl.Controls.Add(this._valuesFontOptions);
            this._valuesLayoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this._valuesLayoutControl.Location = new System.Drawing.Point(0, 0);
            this._valuesLayoutControl.Name = "_valuesLayoutControl";
            this._valuesLayoutControl.Root = this._rootValuesLayoutControlGroup;
            this._valuesLayoutControl.Size = new System.Drawing.Size(414, 76);
            this._valuesLayoutControl.TabIndex = 0;
            this._valuesLayoutControl.Text = "snLayoutControl3";
            // 
            // _rootValuesLayoutControlGroup
            // 
            this._rootValuesLayoutControlGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this._rootValuesLayoutControlGroup.GroupBordersVisible = false;
            this._rootValuesLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this._valuesFontLayoutControlItem});
            this._rootValuesLayoutControlGroup.Location = new System.Drawing.Point(0, 0);
            this._rootValuesLayoutControlGroup.Name = "_rootValuesLayoutControlGroup";
            this._rootValuesLayoutControlGroup.Size = new System.Drawing.Size(414, 156);
            this._rootValuesLayoutControlGroup.TextVisible = false;
            // 
            // _valuesFontLayoutControlItem
            // 
            this._valuesFontLayoutControlItem.Control = this._valuesFontOptions;
            this._valuesFontLayoutControlItem.Location = new System.Drawing.Point(0, 0);
            this._valuesFontLayoutControlItem.Name = "_valuesFontLayoutControlItem";
            this._valuesFontLayoutControlItem.Size = new System.Drawing.Size(394, 136);
            this._valuesFontLayoutControlItem.Text = "Font";
            this._valuesFontLayoutControlItem.TextLocation = DevExpress.Utils.Locations.Left;
            this._valuesFontLayoutControlItem.TextSize = new System.Drawing.Size(22, 13);
            // 
            // _rangeAccordionContentContainer
            // 
            this._rangeAccordionContentContainer.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this._rangeAccordionContentContainer.Appearance.Options.UseBackColor = true;
            this._rangeAccordionContentContainer.Controls.Add(this._rangeLayoutControl);
            this._rangeAccordionContentContainer.Name = "_rangeAccordionContentContainer";
            this._rangeAccordionContentContainer.Size = new System.Drawing.Size(414, 196);
            this._rangeAccordionContentContainer.TabIndex = 4;
            // 
            // _generalHeaderAccordionControlElement
            // 
            this._generalHeaderAccordionControlElement.Elements.AddRange(new DevExpress.XtraBars.Navigation.AccordionControlElement[] {
            this._generalAccordionControlElement});
            this._generalHeaderAccordionControlElement.Expanded = true;
            this._generalHeaderAccordionControlElement.Name = "_generalHeaderAccordionControlElement";
            this._generalHeaderAccordionControlElement.Text = "General";
            // 
            // _generalAccordionControlElement
            // 
            this._generalAccordionControlElement.ContentContainer = this._generalAccordionContentContainer;
            this._generalAccordionControlElement.Expanded = true;
            this._generalAccordionControlElement.HeaderVisible = false;
            this._generalAccordionControlElement.Name = "_generalAccordionControlElement";
            this._generalAccordionControlElement.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this._generalAccordionControlElement.Text = "Element5";
            // 
            // _titleHeaderAccordionControlElement
            // 
            this._titleHeaderAccordionControlElement.Elements.AddRange(new DevExpress.XtraBars.Navigation.AccordionControlElement[] {
            this._titleAccordionControlElement});
            this._titleHeaderAccordionControlElement.Name = "_titleHeaderAccordionControlElement";
            this._titleHeaderAccordionControlElement.Text = "Title";
            // 
            // _titleAccordionControlElement
            // 
            this._titleAccordionControlElement.ContentContainer = this._titleAccordionContentContainer;
            this._titleAccordionControlElement.Expanded = true;
            this._titleAccordionControlElement.HeaderVisible = false;
            this._titleAccordionControlElement.Name = "_titleAccordionControlElement";
            this._titleAccordionControlElement.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this._titleAccordionControlElement.Text = "Element6";
            // 
            // _valuesHeaderAccordionControlElement
            // 
            this._valuesHeaderAccordionControlElement.Elements.AddRange(new DevExpress.XtraBars.Navigation.AccordionControlElement[] {
            this._valuesAccordionControlElement});
            this._valuesHeaderAccordionControlElement.Name = "_valuesHeaderAccordionControlElement";
            this._valuesHeaderAccordionControlElement.Text = "Values";
            // 
            // _valuesAccordionControlElement
            // 
            this._valuesAccordionControlElement.ContentContainer = this._valuesAccordionContentContainer;
            this._valuesAccordionControlElement.Expanded = true;
            this._valuesAccordionControlElement.HeaderVisible = false;
            this._valuesAccordionControlElement.Name = "_valuesAccordionControlElement";
            this._valuesAccordionControlElement.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this._valuesAccordionControlElement.Text = "Element7";
            // 
            // _rangeHeaderAccordionControlElement
            // 
            this._rangeHeaderAccordionControlElement.Elements.AddRange(new DevExpress.XtraBars.Navigation.AccordionControlElement[] {
            this._rangeAccordionControlElement});
            this._rangeHeaderAccordionControlElement.Name = "_rangeHeaderAccordionControlElement";
            this._rangeHeaderAccordionControlElement.Text = "Range";
            // 
            // _rangeAccordionControlElement
            // 
            this._rangeAccordionControlElement.ContentContainer = this._rangeAccordionContentContainer;
            this._rangeAccordionControlElement.Expanded = true;
            this._rangeAccordionControlElement.HeaderVisible = false;
            this._rangeAccordionControlElement.Name = "_rangeAccordionControlElement";
            this._rangeAccordionControlElement.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this._rangeAccordionControlElement.Text = "Element8";
            // 
            // AxisElementOptions
            // 
            this.Controls.Add(this._optionsAccordionControl);
            this.Name = "AxisElementOptions";
            this.Size = new System.Drawing.Size(431, 650);
            ((System.ComponentModel.ISupportInitialize)(this._dateChartRangeControlClient1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._rangeLayoutControl)).EndInit();
            this._rangeLayoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._paddingRangeSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._maxRangeSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._minRangeSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._rootRangeLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._paddingLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._paddingDescriptionLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._autoRangeLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._minRangeLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._maxRangeLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._minMaxTimeLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._titleMemoEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._titleLayoutControl)).EndInit();
            this._titleLayoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._titleVisibleCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._rootTitleLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._titleVisibleLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._titleFontLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._titleTextLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._showMinorGridLinesCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._generalLayoutControl)).EndInit();
            this._generalLayoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._useScientificNotationCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._showMinorTicksCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._showMajorGridLinesCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._rootGeneralLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._showMinorTicksLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._showMajorGridLinesLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._showMinorGridLinesLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._useScientificNotationLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._optionsAccordionControl)).EndInit();
            this._optionsAccordionControl.ResumeLayout(false);
            this._generalAccordionContentContainer.ResumeLayout(false);
            this._titleAccordionContentContainer.ResumeLayout(false);
            this._valuesAccordionContentContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._valuesLayoutControl)).EndInit();
            this._valuesLayoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._rootValuesLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._valuesFontLayoutControlItem)).EndInit();
            this._rangeAccordionContentContainer.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
