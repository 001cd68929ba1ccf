/*
 * Edits one organoid brightfield definition in place. LoadContext copies the definition's values
 * onto the track bars, the refinement combo box, the spin edits and the min/max filter editors,
 * with the change handlers detached. It then attaches the handlers. From then on, each user edit
 * writes the control's value back into that same definition object and raises ProcDefChanged. The
 * track bars hold small integer steps that are scaled in both directions: radius is step*25+100,
 * sensitivity is step*10 on screen and that value /100 in the definition, and edge sensitivity is
 * step*10 on screen and step*10/100 in the definition.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraNavBar;
using Solletra.IncuCyte.Models.Domain.Analysis;
using Solletra.IncuCyte.Models.Domain.Analysis.OrganoidQC.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.IncuCyte.Win.Controls;
using Solletra.IncuCyte.Win.UserMessaging;
using Solletra.Messaging;
using Solletra.Win.Controls;
using Solletra.Win.Forms;
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace Solletra.IncuCyte.Win.Jobs.SegmentPhase {
    public class OqcBrightFieldProcDefImageChannelEditor : IcControlBase, IProcDefChannelEditor {

        /// <summary>
        /// Starts with an empty handler, so the change handlers can invoke it without a null check.
        /// </summary>
        public event Action ProcDefChanged = () => { };

        /// <summary>
        /// Set by LoadContext and changed in place by the handlers. Only the refinement combo
        /// handler checks it for null.
        /// </summary>
        private OrganoidBrightfieldEngDef _EngDef;
        /// <summary>
        /// Used only to put the two filter editors into read-only mode.
        /// </summary>
        private bool _ReadOnly;

        private System.ComponentModel.IContainer components;
        private GroupControl _filters;
        private MinMaxEditor _eccentricityFilterEditor;
        private MinMaxEditor _areaFilterEditor;
        private LabelControl _eccentricityFilterLabel;
        private LabelControl _areaFilterLabel;
        private PanelControl _filtersPanel;
        private PanelControl _cleanupPanel;
        private GroupControl _parametersPanel;
        private SnSimpleTrackBarControl _sensitivityTrackBar;
        private InformationBalloon _segmentationInfoBalloon;
        private LabelControl _backgroundLabel;
        private LabelControl _cellsLabel;
        private LabelControl _sensitivityLabel;
        private LabelControl _sensitivityValueLabel;
        private SnLayoutControl _layoutControl;
        private DevExpress.XtraLayout.LayoutControlGroup _rootLayoutControlGroup;
        private GroupControl _cleanupGroupControl;
        private SnSpinEdit _holeFill;
        private SnSpinEdit _adjustSize;
        private InformationBalloon _cleanUpInfoBalloon;
        private LabelControl _holeFillLabel;
        private LabelControl _adjustSizeLabel;
        private DevExpress.XtraLayout.LayoutControlItem _parametersLayoutControlItem;
        private LabelControl _radiusLabel;
        private SnComboBoxEdit _edgeRefinementComboBox;
        protected SnSimpleTrackBarControl _edgeSensitivityTrackBar;
        private LabelControl _edgeSensitivityLabel;
        private DevExpress.XtraLayout.LayoutControlItem _cleanupLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem _filterLayoutControlItem;
        private LabelControl _roundLabel;
        private LabelControl _irregularLabel;
        private LabelControl _radiusValueLabel;
        private SnSimpleTrackBarControl _radiusTrackBar;
        private LabelControl _smallRadiusLabel;
        private LabelControl _largeRadiusLabel;

        public OqcBrightFieldProcDefImageChannelEditor() {
            _radiusTrackBar.ShowValueToolTip = true;
            // Each controller gets a delegate rather than a string, so the tooltip text is
            // computed from the current track bar value each time it is shown.
            _radiusTrackBar.ToolTipController = new SnTrackBarToolTipController(RadiusValueString);
            _sensitivityTrackBar.ShowValueToolTip = true;
            _sensitivityTrackBar.ToolTipController = new SnTrackBarToolTipController(ThreshAboveBkgValueString);
            _edgeSensitivityTrackBar.ToolTipController = new SnTrackBarToolTipController(EdgeSensitivityTrackBarToolTip);
            // The delegate receives the raw step, so a step of 5 is displayed as 50.
            _edgeSensitivityTrackBar.SetDisplayTextDelegate(GetEdgeSensitivityValue);
            // Replaces the designer's maximum of 100, which leaves hole fill without a practical
            // upper bound.
            _holeFill.MaxValue = decimal.MaxValue;
            // Area filter is bounded by the shared area constant and zero, and steps by 5.
            _areaFilterEditor.SetBounds(IncuCyteConstants.AreaNudUpperBound, 0);
            _areaFilterEditor.SetIncrement(5);
            _eccentricityFilterEditor.SetMode(LookMode.Spin);
            // Eccentricity is bounded by 1 and 0 and steps by 0.05.
            _eccentricityFilterEditor.SetBounds(1, 0);
            _eccentricityFilterEditor.SetIncrement(0.05f);
            SetTooltips(new[] { _sensitivityLabel, _backgroundLabel, _cellsLabel }, IncuCyteConstants.Analysis.ProcDefs.OrganoidQC.Tooltips.OrganoidSensitivityInfo);
            SetTooltips(new Control[] { _edgeRefinementComboBox, _edgeSensitivityLabel }, EdgeRefinementInfo);
            SetTooltips(new[] { _holeFill, _adjustSize }, ZoomInfoBubble.ProcDefs.CleanUpInfo);
            SetTooltips(new[] { _radiusLabel, _smallRadiusLabel, _largeRadiusLabel }, RadiusInfo);
        }
        /// <summary>
        /// Gives every control in the set the same super tip, using the explanation's text and
        /// title.
        /// </summary>
        private void SetTooltips(System.Collections.Generic.IEnumerable<Control> ctrls, InfoBubbleExplanation ibe) {
            foreach (Control ctrl in ctrls) {
                ctrl.SetSuperTip(ibe.Text, ibe.Title);
            }
        }

        public void LoadContext(OrganoidBrightfieldEngDef aDef, bool readOnly, User currentUser) {
            _ReadOnly = readOnly;
            _EngDef = aDef;

            // Handlers are detached while values are pushed into the controls. Otherwise each
            // programmatic change would write back into the definition and raise ProcDefChanged
            // during loading.
            StopObservingEvents();

            try {
                _layoutControl.SuspendLayout();
                InitParams();
                InitCleanup();
                InitFilters();
            } finally {
                _layoutControl.ResumeLayout();
            }

            StartObservingEvents();
        }

        private void InitParams() {
            // InitCleanup and InitFilters run after this method and read _EngDef without a check
            // of their own, so this is the only null guard on loading.
            if (_EngDef == null) {
                throw new UnexpectedCaseException($"Phase params should not be null when jobtype supports phase training.");
            }
            _parametersLayoutControlItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            // Sensitivity is stored as a fraction. For example, 0.57 becomes 57, and the
            // ThreshAboveBkg setter divides by 10, so the bar shows step 5.
            ThreshAboveBkg = Convert.ToInt32(_EngDef.Sensitivity * 100);
            // Inverse of the Radius getter. For example, 225 gives (225-100)/25 = 5. The cast
            // truncates, so 240 also lands on step 5.
            _radiusTrackBar.Value = (int)((_EngDef.BackgroundSubRadius - 100f) / 25f);
            _sensitivityValueLabel.Text = ThreshAboveBkgValueString();
            _radiusValueLabel.Text = RadiusValueString();

            _edgeRefinementComboBox.Properties.Items.AddRange(ColorRefinementType.All.ToArray());
            // A definition with no refinement type falls back to the first listed type.
            _edgeRefinementComboBox.SelectedItem = _EngDef.RefinementType == null ? _edgeRefinementComboBox.Properties.Items[0] : _EngDef.RefinementType;
            // For example, 0.5 gives 50, then 50/10 = 5, which the label shows as 50.
            _edgeSensitivityTrackBar.Value = Convert.ToInt32(_EngDef.EdgeSensitivity * 100) / 10;
            UpdateEdgeSensitivityLabel();

            // Besides setting control visibility, this writes the selected type back into the
            // definition, so a null type becomes the first item here.
            HandleRefinementTypeControls();
        }
        private void InitCleanup() {
            _adjustSize.SetInt(_EngDef.SizeAdjustment);
            _holeFill.SetFloat(_EngDef.HoleFillArea);
        }
        private void InitFilters() {
            var fopts = _EngDef.ObjectFilters;
            // Each filter editor receives the stored min and max and the read-only flag.
            _areaFilterEditor.LoadContext(fopts.Area.Min.Value, fopts.Area.Max.Value, _ReadOnly);
            _eccentricityFilterEditor.LoadContext(fopts.Eccentricity.Min.Value, fopts.Eccentricity.Max.Value, _ReadOnly);
        }

        /// <summary>
        /// StartObservingEvents and StopObservingEvents must stay symmetric. A handler added only
        /// in StartObservingEvents would be attached again on every LoadContext and would then fire
        /// more than once per edit.
        /// </summary>
        public void StartObservingEvents() {
            _radiusTrackBar.ValueChanged += _RadiusTrackBarValueChanged;
            _sensitivityTrackBar.ValueChanged += _SensitivityTrackBarValueChanged;
            _edgeRefinementComboBox.SelectedValueChanged += _EdgeRefinementComboBoxValueChanged;
            _edgeSensitivityTrackBar.ValueChanged += _EdgeSensitivityTrackBarValueChanged;
            _holeFill.ValueChanged += _HoleFill_ValueChanged;
            _adjustSize.ValueChanged += _AdjustSize_ValueChanged;
            _areaFilterEditor.EditorChanged += _Area_EditorChanged;
            _eccentricityFilterEditor.EditorChanged += _Eccentricity_EditorChanged;
        }

        public void StopObservingEvents() {
            _radiusTrackBar.ValueChanged -= _RadiusTrackBarValueChanged;
            _sensitivityTrackBar.ValueChanged -= _SensitivityTrackBarValueChanged;
            _edgeRefinementComboBox.SelectedValueChanged -= _EdgeRefinementComboBoxValueChanged;
            _edgeSensitivityTrackBar.ValueChanged -= _EdgeSensitivityTrackBarValueChanged;
            _holeFill.ValueChanged -= _HoleFill_ValueChanged;
            _adjustSize.ValueChanged -= _AdjustSize_ValueChanged;
            _areaFilterEditor.EditorChanged -= _Area_EditorChanged;
            _eccentricityFilterEditor.EditorChanged -= _Eccentricity_EditorChanged;
        }

        private void _RadiusTrackBarValueChanged(object sender, EventArgs e) {
            _radiusValueLabel.Text = RadiusValueString();
            // Radius turns the step back into micrometres. For example, step 3 gives 3*25+100 =
            // 175.
            _EngDef.BackgroundSubRadius = Radius;
            ProcDefChanged();
        }

        private void _SensitivityTrackBarValueChanged(object sender, EventArgs e) {
            _sensitivityValueLabel.Text = ThreshAboveBkgValueString();
            // For example, step 7 gives ThreshAboveBkg 70, which is stored as 0.7.
            _EngDef.Sensitivity = ThreshAboveBkg/100f;
            ProcDefChanged();
        }

        private void _EdgeRefinementComboBoxValueChanged(object sender, EventArgs e) {
            // Returns early when no definition has been loaded.
            if (_EngDef == null) { return; }
            HandleRefinementTypeControls();
            ProcDefChanged();
        }
        private void HandleRefinementTypeControls() {
            // Assumes the selected item is a ColorRefinementType. Only EdgeSplit shows the edge
            // sensitivity slider and its labels, None hides them, and any other code throws.
            ColorRefinementType rtype = (ColorRefinementType) _edgeRefinementComboBox.SelectedItem;
            switch (rtype.TypeCode) {
                case ColorRefinementTypeCode.EdgeSplit:
                    _edgeSensitivityLabel.Visible = true;
                    _edgeSensitivityTrackBar.Visible = true;
                    _irregularLabel.Visible = true;
                    _roundLabel.Visible = true;
                    break;
                case ColorRefinementTypeCode.None:
                    _edgeSensitivityLabel.Visible = false;
                    _edgeSensitivityTrackBar.Visible = false;
                    _irregularLabel.Visible = false;
                    _roundLabel.Visible = false;
                    break;
                default:
                    throw new UnexpectedCaseException(rtype.TypeCode);
            }
            // The type is written only when it differs from the stored one.
            if (_EngDef.RefinementType != rtype) {
                _EngDef.RefinementType = rtype;
            }
        }

        private void _EdgeSensitivityTrackBarValueChanged(object sender, EventArgs e) {
            // The int product is divided as a float. For example, step 7 gives 70/100f = 0.7.
            _EngDef.EdgeSensitivity = 10 * _edgeSensitivityTrackBar.Value / 100f;
            UpdateEdgeSensitivityLabel();
            ProcDefChanged();
        }

        private void UpdateEdgeSensitivityLabel() {
            _edgeSensitivityLabel.Text = "Edge Sensitivity: " + GetEdgeSensitivityValue(_edgeSensitivityTrackBar.Value);
        }

        /// <summary>
        /// The change is signalled before the value is stored, and also when the input is invalid.
        /// Invalid input leaves the previous hole fill area in the definition.
        /// </summary>
        private void _HoleFill_ValueChanged() {
            ProcDefChanged();
            if (_holeFill.IsValidInput) {
                _EngDef.HoleFillArea = _holeFill.GetFloat();
            }
        }

        private void _AdjustSize_ValueChanged() {
            ProcDefChanged();
            if (_adjustSize.IsValidInput) {
                _EngDef.SizeAdjustment = _adjustSize.GetInt32();
            }
        }

        /// <summary>
        /// Each bound follows the same rule. Unchecked stores null, meaning no limit. Checked and
        /// valid stores the editor's value. Checked but invalid leaves the stored bound unchanged.
        /// ProcDefChanged is raised first in all cases.
        /// </summary>
        private void _Area_EditorChanged() {
            ProcDefChanged();
            if (_areaFilterEditor.MinChecked) {
                if (_areaFilterEditor.Min.IsValidInput) {
                    _EngDef.ObjectFilters.Area.Min.Value = _areaFilterEditor.Min.GetFloat();
                }
            } else {
                _EngDef.ObjectFilters.Area.Min.Value = null;
            }
            if (_areaFilterEditor.MaxChecked) {
                if (_areaFilterEditor.Max.IsValidInput) {
                    _EngDef.ObjectFilters.Area.Max.Value = _areaFilterEditor.Max.GetFloat();
                }
            } else {
                _EngDef.ObjectFilters.Area.Max.Value = null;
            }
        }

        /// <summary>
        /// Same rules as the area filter, applied to the eccentricity bounds.
        /// </summary>
        private void _Eccentricity_EditorChanged() {
            ProcDefChanged();
            if (_eccentricityFilterEditor.MinChecked) {
                if (_eccentricityFilterEditor.Min.IsValidInput) {
                    _EngDef.ObjectFilters.Eccentricity.Min.Value = _eccentricityFilterEditor.Min.GetFloat();
                }
            } else {
                _EngDef.ObjectFilters.Eccentricity.Min.Value = null;
            }
            if (_eccentricityFilterEditor.MaxChecked) {
                if (_eccentricityFilterEditor.Max.IsValidInput) {
                    _EngDef.ObjectFilters.Eccentricity.Max.Value = _eccentricityFilterEditor.Max.GetFloat();
                }
            } else {
                _EngDef.ObjectFilters.Eccentricity.Max.Value = null;
            }
        }

        public bool SupportsUserBrightfieldObjectNaming => true;

        /// <summary>
        /// Reports every state as valid for preview and save, with no check of the inputs here.
        /// </summary>
        public bool ValidPreview() { return true; }
        public bool ValidSave() { return true; }

        /// <summary>
        /// Walks up the parent chain until it finds a NavBarGroupControlContainer. It then sets
        /// that group's client height to this control's Bottom, and returns without effect if no
        /// such container exists.
        /// </summary>
        private void ResizeContainingGroup(Control parent, int heightChange) {
            if (parent == null) { return; }
            var ngcc = parent as NavBarGroupControlContainer;
            if (ngcc == null) {
                ResizeContainingGroup(parent.Parent, heightChange);
                return;
            }
            ngcc.OwnerGroup.GroupClientHeight = Bottom;
        }

        private string ThreshAboveBkgValueString() { return ThreshAboveBkg.ToString(); }
        public int ThreshAboveBkg {
            // The bar runs from 0 to 10, so this ranges from 0 to 100 in steps of 10.
            get { return 10 * _sensitivityTrackBar.Value; }
            // Integer division truncates, so setting 57 reads back as 50.
            set { _sensitivityTrackBar.Value = value / 10; }
        }

        private string RadiusValueString() { return Radius.ToString(); }
        public int Radius {
            // The bar runs from 0 to 8, giving 100 to 300 in steps of 25.
            get { return (_radiusTrackBar.Value * 25) + 100; }
            // Truncates, so setting 240 reads back as 225.
            set { _radiusTrackBar.Value = ((value - 100) / 25); }
        }

        private InfoBubbleExplanation EdgeRefinementInfo {
            // A new explanation is built on each access. It is read once, when the constructor
            // sets the tooltips.
            get {
                var sb = new StringBuilder();
                sb.AppendLine("Edge sensitivity controls how groups of organoids are split up.  The slider should be set according to organoid morphology, moving further right for spherical organoids or more left for irregularly shaped organoids.");
                sb.AppendLine();
                return new InfoBubbleExplanation("Edge Split", sb.ToString());
            }
        }
        private InfoBubbleExplanation RadiusInfo {
            get {
                var sb = new StringBuilder();
                sb.AppendLine("Radius controls the removal of background from the brightfield image.  Move to the right for a larger, more coarse correction and left for a smaller, more fine correction.  In most cases, defaults settings are recommended.");
                sb.AppendLine();
                return new InfoBubbleExplanation("Radius", sb.ToString());
            }
        }

        private string EdgeSensitivityTrackBarToolTip() { return GetEdgeSensitivityValue(_edgeSensitivityTrackBar.Value); }
        /// <summary>
        /// Static so it can be handed to the track bar as its display text delegate. It scales a
        /// step by 10.
        /// </summary>
        private static string GetEdgeSensitivityValue(int value) { return (10 * value).ToString(); }

        /// <summary>
        /// Disposes the components container only when disposing managed resources, then defers to
        /// the base class.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and lays out the child controls. The root table layout stacks segmentation (270
        /// px), cleanup (90 px) and filters (120 px) in one full-width column. The designer values
        /// here, such as the hole fill maximum and the track bar tooltip controllers, are set again
        /// by the constructor.
        /// </summary>
        protected override void InitializeComponent() {
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem1 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.XtraLayout.ColumnDefinition columnDefinition1 = new DevExpress.XtraLayout.ColumnDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition1 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition2 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition3 = new DevExpress.XtraLayout.RowDefinition();
            this._layoutControl = new Solletra.Win.Controls.SnLayoutControl();
            this._parametersPanel = new DevExpress.XtraEditors.GroupControl();
            this._radiusValueLabel = new DevExpress.XtraEditors.LabelControl();
            this._radiusTrackBar = new Solletra.Win.Controls.SnSimpleTrackBarControl();
            this._smallRadiusLabel = new DevExpress.XtraEditors.LabelControl();
            this._largeRadiusLabel = new DevExpress.XtraEditors.LabelControl();
            this._roundLabel = new DevExpress.XtraEditors.LabelControl();
            this._irregularLabel = new DevExpress.XtraEditors.LabelControl();
            this._segmentationInfoBalloon = new Solletra.Win.Controls.InformationBalloon();
            this._radiusLabel = new DevExpress.XtraEditors.LabelControl();
            this._sensitivityLabel = new DevExpress.XtraEditors.LabelControl();
            this._sensitivityValueLabel = new DevExpress.XtraEditors.LabelControl();
            this._sensitivityTrackBar = new Solletra.Win.Controls.SnSimpleTrackBarControl();
            this._backgroundLabel = new DevExpress.XtraEditors.LabelControl();
            this._cellsLabel = new DevExpress.XtraEditors.LabelControl();
            this._edgeRefinementComboBox = new Solletra.Win.Controls.SnComboBoxEdit();
            this._edgeSensitivityLabel = new DevExpress.XtraEditors.LabelControl();
            this._edgeSensitivityTrackBar = new Solletra.Win.Controls.SnSimpleTrackBarControl();
            this._filtersPanel = new DevExpress.XtraEditors.PanelControl();
            this._filters = new DevExpress.XtraEditors.GroupControl();
            this._areaFilterLabel = new DevExpress.XtraEditors.LabelControl();
            this._areaFilterEditor = new Solletra.IncuCyte.Win.Controls.MinMaxEditor();
            this._eccentricityFilterLabel = new DevExpress.XtraEditors.LabelControl();
            this._eccentricityFilterEditor = new Solletra.IncuCyte.Win.Controls.MinMaxEditor();
            this._cleanupPanel = new DevExpress.XtraEditors.PanelControl();
            this._cleanupGroupControl = new DevExpress.XtraEditors.GroupControl();
            this._holeFill = new Solletra.IncuCyte.Win.Controls.SnSpinEdit();
            this._holeFillLabel = new DevExpress.XtraEditors.LabelControl();
            this._adjustSize = new Solletra.IncuCyte.Win.Controls.SnSpinEdit();
            this._adjustSizeLabel = new DevExpress.XtraEditors.LabelControl();
            this._cleanUpInfoBalloon = new Solletra.Win.Controls.InformationBalloon();
            this._rootLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this._cleanupLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._filterLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._parametersLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this._layoutControl)).BeginInit();
            this._layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._parametersPanel)).BeginInit();
            this._parametersPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._edgeRefinementComboBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._filtersPanel)).BeginInit();
            this._filtersPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._filters)).BeginInit();
            this._filters.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._cleanupPanel)).BeginInit();
            this._cleanupPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._cleanupGroupControl)).BeginInit();
            this._cleanupGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._holeFill.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._adjustSize.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._rootLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._cleanupLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._filterLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._parametersLayoutControlItem)).BeginInit();
            this.SuspendLayout();
            // 
            // _layoutControl
            // 
            this._layoutControl.AutoScroll = false;
            this._layoutControl.Controls.Add(this._parametersPanel);
            this._layoutControl.Controls.Add(this._filtersPanel);
            this._layoutControl.Controls.Add(this._cleanupPanel);
            this._layoutControl.Location = new System.Drawing.Point(0, 0);
            this._layoutControl.Margin = new System.Windows.Forms.Padding(0);
            this._layoutControl.Name = "_layoutControl";
            this._layoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(810, 202, 923, 838);
            this._layoutControl.Root = this._rootLayoutControlGroup;
            this._layoutControl.Size = new System.Drawing.Size(300, 544);
            this._layoutControl.TabIndex = 17;
            // 
            // _parametersPanel
            // 
            this._parametersPanel.Appearance.BorderColor = System.Drawing.Color.Transparent;
            this._parametersPanel.Appearance.Options.UseBorderColor = true;
            this._parametersPanel.AppearanceCaption.Font = new System.Drawing.Font("Arial", 12F);
            this._parametersPanel.AppearanceCaption.ForeColor = System.Drawing.Color.White;
            this._parametersPanel.AppearanceCaption.Options.UseFont = true;
            this._parametersPanel.AppearanceCaption.Options.UseForeColor = true;
            this._parametersPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this._parametersPanel.Controls.Add(this._radiusValueLabel);
            this._parametersPanel.Controls.Add(this._radiusTrackBar);
            this._parametersPanel.Controls.Add(this._smallRadiusLabel);
            this._parametersPanel.Controls.Add(this._largeRadiusLabel);
            this._parametersPanel.Controls.Add(this._roundLabel);
            this._parametersPanel.Controls.Add(this._irregularLabel);
            this._parametersPanel.Controls.Add(this._segmentationInfoBalloon);
            this._parametersPanel.Controls.Add(this._radiusLabel);
            this._parametersPanel.Controls.Add(this._sensitivityLabel);
            this._parametersPanel.Controls.Add(this._sensitivityValueLabel);
            this._parametersPanel.Controls.Add(this._sensitivityTrackBar);
            this._parametersPanel.Controls.Add(this._backgroundLabel);
            this._parametersPanel.Controls.Add(this._cellsLabel);
            this._parametersPanel.Controls.Add(this._edgeRefinementComboBox);
            this._parametersPanel.Controls.Add(this._edgeSensitivityLabel);
            this._parametersPanel.Controls.Add(this._edgeSensitivityTrackBar);
            this._parametersPanel.Location = new System.Drawing.Point(2, 2);
            this._parametersPanel.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this._parametersPanel.LookAndFeel.UseDefaultLookAndFeel = false;
            this._parametersPanel.LookAndFeel.UseWindowsXPTheme = true;
            this._parametersPanel.Margin = new System.Windows.Forms.Padding(0);
            this._parametersPanel.Name = "_parametersPanel";
            this._parametersPanel.Padding = new System.Windows.Forms.Padding(2);
            this._parametersPanel.Size = new System.Drawing.Size(296, 266);
            this._parametersPanel.TabIndex = 8;
            this._parametersPanel.Text = "Segmentation";
            this._parametersPanel.UseDisabledStatePainter = false;
            // 
            // _radiusValueLabel
            // 
            this._radiusValueLabel.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
            this._radiusValueLabel.Appearance.ForeColor = System.Drawing.Color.White;
            this._radiusValueLabel.Appearance.Options.UseFont = true;
            this._radiusValueLabel.Appearance.Options.UseForeColor = true;
            this._radiusValueLabel.Location = new System.Drawing.Point(138, 36);
            this._radiusValueLabel.Name = "_radiusValueLabel";
            this._radiusValueLabel.Size = new System.Drawing.Size(15, 16);
            this._radiusValueLabel.TabIndex = 31;
            this._radiusValueLabel.Text = "val";
            // 
            // _radiusTrackBar
            // 
            this._radiusTrackBar.AllowLabelAutoSize = false;
            this._radiusTrackBar.BackColor = System.Drawing.Color.Transparent;
            this._radiusTrackBar.Font = new System.Drawing.Font("Arial", 9.75F);
            this._radiusTrackBar.ForeColor = System.Drawing.Color.LightGray;
            this._radiusTrackBar.InvertLayout = false;
            this._radiusTrackBar.LargeChange = 1;
            this._radiusTrackBar.LineColor = System.Drawing.Color.DarkGray;
            this._radiusTrackBar.Location = new System.Drawing.Point(107, 55);
            this._radiusTrackBar.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this._radiusTrackBar.Name = "_radiusTrackBar";
            this._radiusTrackBar.ShowValueInline = false;
            this._radiusTrackBar.ShowValueToolTip = true;
            this._radiusTrackBar.Size = new System.Drawing.Size(121, 36);
            this._radiusTrackBar.SuperTip = null;
            this._radiusTrackBar.TabIndex = 29;
            this._radiusTrackBar.ThumbColor = System.Drawing.Color.WhiteSmoke;
            this._radiusTrackBar.TickFrequency = 2;
            this._radiusTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
            this._radiusTrackBar.ToolTipController = null;
            this._radiusTrackBar.TrackBarMax = 8;
            this._radiusTrackBar.TrackBarMin = 0;
            this._radiusTrackBar.TrackbarThickness = 2;
            this._radiusTrackBar.TrackbarThumbDiameter = 12;
            this._radiusTrackBar.Value = 5;
            // 
            // _smallRadiusLabel
            // 
            this._smallRadiusLabel.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
            this._smallRadiusLabel.Appearance.ForeColor = System.Drawing.Color.White;
            this._smallRadiusLabel.Appearance.Options.UseFont = true;
            this._smallRadiusLabel.Appearance.Options.UseForeColor = true;
            this._smallRadiusLabel.Location = new System.Drawing.Point(62, 64);
            this._smallRadiusLabel.Name = "_smallRadiusLabel";
            this._smallRadiusLabel.Size = new System.Drawing.Size(33, 16);
            this._smallRadiusLabel.TabIndex = 28;
            this._smallRadiusLabel.Text = "Small";
            // 
            // _largeRadiusLabel
            // 
            this._largeRadiusLabel.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
            this._largeRadiusLabel.Appearance.ForeColor = System.Drawing.Color.White;
            this._largeRadiusLabel.Appearance.Options.UseFont = true;
            this._largeRadiusLabel.Appearance.Options.UseForeColor = true;
            this._largeRadiusLabel.Location = new System.Drawing.Point(231, 64);
            this._largeRadiusLabel.Name = "_largeRadiusLabel";
            this._largeRadiusLabel.Size = new System.Drawing.Size(32, 16);
            this._largeRadiusLabel.TabIndex = 30;
            this._largeRadiusLabel.Text = "Large";
            // 
            // _roundLabel
            // 
            this._roundLabel.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
            this._roundLabel.Appearance.ForeColor = System.Drawing.Color.White;
            this._roundLabel.Appearance.Options.UseFont = true;
            this._roundLabel.Appearance.Options.UseForeColor = true;
            this._roundLabel.Location = new System.Drawing.Point(248, 221);
            this._roundLabel.Name = "_roundLabel";
            this._roundLabel.Size = new System.Drawing.Size(37, 16);
            this._roundLabel.TabIndex = 27;
            this._roundLabel.Text = "Round";
            // 
            // _irregularLabel
            // 
            this._irregularLabel.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
            this._irregularLabel.Appearance.ForeColor = System.Drawing.Color.White;
            this._irregularLabel.Appearance.Options.UseFont = true;
            this._irregularLabel.Appearance.Options.UseForeColor = true;
            this._irregularLabel.Location = new System.Drawing.Point(41, 221);
            this._irregularLabel.Name = "_irregularLabel";
            this._irregularLabel.Size = new System.Drawing.Size(47, 16);
            this._irregularLabel.TabIndex = 26;
            this._irregularLabel.Text = "Irregular";
            // 
            // _segmentationInfoBalloon
            // 
            this._segmentationInfoBalloon.Appearance.BackColor = System.Drawing.Color.FromArgb(104, 104, 104);
            this._segmentationInfoBalloon.Appearance.Options.UseBackColor = true;
            this._segmentationInfoBalloon.BalloonText = "";
            this._segmentationInfoBalloon.BalloonTitle = "";
            this._segmentationInfoBalloon.ContentImage = null;
            this._segmentationInfoBalloon.CustomIcon = null;
            this._segmentationInfoBalloon.Icon = DevExpress.Utils.ToolTipIconType.Information;
            this._segmentationInfoBalloon.IconSize = DevExpress.Utils.ToolTipIconSize.Small;
            this._segmentationInfoBalloon.Location = new System.Drawing.Point(245, 29);
            this._segmentationInfoBalloon.MaximumSize = new System.Drawing.Size(16, 16);
            this._segmentationInfoBalloon.MinimumSize = new System.Drawing.Size(16, 16);
            this._segmentationInfoBalloon.Name = "_segmentationInfoBalloon";
            this._segmentationInfoBalloon.Size = new System.Drawing.Size(16, 16);
            this._segmentationInfoBalloon.TabIndex = 5;
            this._segmentationInfoBalloon.Visible = false;
            // 
            // _radiusLabel
            // 
            this._radiusLabel.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
            this._radiusLabel.Appearance.ForeColor = System.Drawing.Color.White;
            this._radiusLabel.Appearance.Options.UseFont = true;
            this._radiusLabel.Appearance.Options.UseForeColor = true;
            this._radiusLabel.Location = new System.Drawing.Point(29, 36);
            this._radiusLabel.Name = "_radiusLabel";
            this._radiusLabel.Size = new System.Drawing.Size(70, 16);
            this._radiusLabel.TabIndex = 21;
            this._radiusLabel.Text = "Radius (µm)";
            // 
            // _sensitivityLabel
            // 
            this._sensitivityLabel.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
            this._sensitivityLabel.Appearance.ForeColor = System.Drawing.Color.White;
            this._sensitivityLabel.Appearance.Options.UseFont = true;
            this._sensitivityLabel.Appearance.Options.UseForeColor = true;
            this._sensitivityLabel.Location = new System.Drawing.Point(29, 94);
            this._sensitivityLabel.Name = "_sensitivityLabel";
            this._sensitivityLabel.Size = new System.Drawing.Size(59, 16);
            this._sensitivityLabel.TabIndex = 4;
            this._sensitivityLabel.Text = "Sensitivity";
            // 
            // _sensitivityValueLabel
            // 
            this._sensitivityValueLabel.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
            this._sensitivityValueLabel.Appearance.ForeColor = System.Drawing.Color.White;
            this._sensitivityValueLabel.Appearance.Options.UseFont = true;
            this._sensitivityValueLabel.Appearance.Options.UseForeColor = true;
            this._sensitivityValueLabel.Location = new System.Drawing.Point(138, 94);
            this._sensitivityValueLabel.Name = "_sensitivityValueLabel";
            this._sensitivityValueLabel.Size = new System.Drawing.Size(15, 16);
            this._sensitivityValueLabel.TabIndex = 9;
            this._sensitivityValueLabel.Text = "val";
            // 
            // _sensitivityTrackBar
            // 
            this._sensitivityTrackBar.AllowLabelAutoSize = false;
            this._sensitivityTrackBar.BackColor = System.Drawing.Color.Transparent;
            this._sensitivityTrackBar.Font = new System.Drawing.Font("Arial", 9.75F);
            this._sensitivityTrackBar.ForeColor = System.Drawing.Color.LightGray;
            this._sensitivityTrackBar.InvertLayout = false;
            this._sensitivityTrackBar.LargeChange = 1;
            this._sensitivityTrackBar.LineColor = System.Drawing.Color.DarkGray;
            this._sensitivityTrackBar.Location = new System.Drawing.Point(107, 113);
            this._sensitivityTrackBar.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this._sensitivityTrackBar.Name = "_sensitivityTrackBar";
            this._sensitivityTrackBar.ShowValueInline = false;
            this._sensitivityTrackBar.ShowValueToolTip = true;
            this._sensitivityTrackBar.Size = new System.Drawing.Size(121, 36);
            this._sensitivityTrackBar.SuperTip = null;
            this._sensitivityTrackBar.TabIndex = 7;
            this._sensitivityTrackBar.ThumbColor = System.Drawing.Color.WhiteSmoke;
            this._sensitivityTrackBar.TickFrequency = 2;
            this._sensitivityTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
            this._sensitivityTrackBar.ToolTipController = null;
            this._sensitivityTrackBar.TrackBarMax = 10;
            this._sensitivityTrackBar.TrackBarMin = 0;
            this._sensitivityTrackBar.TrackbarThickness = 2;
            this._sensitivityTrackBar.TrackbarThumbDiameter = 12;
            this._sensitivityTrackBar.Value = 5;
            // 
            // _backgroundLabel
            // 
            this._backgroundLabel.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
            this._backgroundLabel.Appearance.ForeColor = System.Drawing.Color.White;
            this._backgroundLabel.Appearance.Options.UseFont = true;
            this._backgroundLabel.Appearance.Options.UseForeColor = true;
            this._backgroundLabel.Location = new System.Drawing.Point(29, 122);
            this._backgroundLabel.Name = "_backgroundLabel";
            this._backgroundLabel.Size = new System.Drawing.Size(69, 16);
            this._backgroundLabel.TabIndex = 6;
            this._backgroundLabel.Text = "Background";
            // 
            // _cellsLabel
            // 
            this._cellsLabel.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
            this._cellsLabel.Appearance.ForeColor = System.Drawing.Color.White;
            this._cellsLabel.Appearance.Options.UseFont = true;
            this._cellsLabel.Appearance.Options.UseForeColor = true;
            this._cellsLabel.Location = new System.Drawing.Point(231, 122);
            this._cellsLabel.Name = "_cellsLabel";
            this._cellsLabel.Size = new System.Drawing.Size(29, 16);
            this._cellsLabel.TabIndex = 8;
            this._cellsLabel.Text = "Cells";
            // 
            // _edgeRefinementComboBox
            // 
            this._edgeRefinementComboBox.Location = new System.Drawing.Point(29, 156);
            this._edgeRefinementComboBox.Name = "_edgeRefinementComboBox";
            this._edgeRefinementComboBox.Properties.Appearance.BackColor = System.Drawing.Color.DimGray;
            this._edgeRefinementComboBox.Properties.Appearance.Font = new System.Drawing.Font("Arial", 12F);
            this._edgeRefinementComboBox.Properties.Appearance.ForeColor = System.Drawing.Color.LightGray;
            this._edgeRefinementComboBox.Properties.Appearance.Options.UseBackColor = true;
            this._edgeRefinementComboBox.Properties.Appearance.Options.UseFont = true;
            this._edgeRefinementComboBox.Properties.Appearance.Options.UseForeColor = true;
            this._edgeRefinementComboBox.Properties.AppearanceDropDown.BackColor = System.Drawing.Color.FromArgb(225, 225, 225);
            this._edgeRefinementComboBox.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Arial", 9.75F);
            this._edgeRefinementComboBox.Properties.AppearanceDropDown.Options.UseBackColor = true;
            this._edgeRefinementComboBox.Properties.AppearanceDropDown.Options.UseFont = true;
            this._edgeRefinementComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this._edgeRefinementComboBox.Properties.DropDownRows = 1;
            this._edgeRefinementComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this._edgeRefinementComboBox.Size = new System.Drawing.Size(200, 24);
            this._edgeRefinementComboBox.TabIndex = 23;
            // 
            // _edgeSensitivityLabel
            // 
            this._edgeSensitivityLabel.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
            this._edgeSensitivityLabel.Appearance.ForeColor = System.Drawing.Color.White;
            this._edgeSensitivityLabel.Appearance.Options.UseFont = true;
            this._edgeSensitivityLabel.Appearance.Options.UseForeColor = true;
            this._edgeSensitivityLabel.Location = new System.Drawing.Point(29, 199);
            this._edgeSensitivityLabel.Name = "_edgeSensitivityLabel";
            this._edgeSensitivityLabel.Size = new System.Drawing.Size(124, 16);
            this._edgeSensitivityLabel.TabIndex = 24;
            this._edgeSensitivityLabel.Text = "Edge Sensitivity: {val}";
            // 
            // _edgeSensitivityTrackBar
            // 
            this._edgeSensitivityTrackBar.AllowLabelAutoSize = false;
            this._edgeSensitivityTrackBar.BackColor = System.Drawing.Color.Transparent;
            this._edgeSensitivityTrackBar.Font = new System.Drawing.Font("Arial", 9.75F);
            this._edgeSensitivityTrackBar.ForeColor = System.Drawing.Color.LightGray;
            this._edgeSensitivityTrackBar.InvertLayout = false;
            this._edgeSensitivityTrackBar.LargeChange = 5;
            this._edgeSensitivityTrackBar.LineColor = System.Drawing.Color.DarkGray;
            this._edgeSensitivityTrackBar.Location = new System.Drawing.Point(91, 217);
            this._edgeSensitivityTrackBar.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this._edgeSensitivityTrackBar.Name = "_edgeSensitivityTrackBar";
            this._edgeSensitivityTrackBar.ShowValueInline = false;
            this._edgeSensitivityTrackBar.ShowValueToolTip = true;
            this._edgeSensitivityTrackBar.Size = new System.Drawing.Size(154, 27);
            toolTipTitleItem1.Text = "Edge Sensitivity";
            superToolTip1.Items.Add(toolTipTitleItem1);
            this._edgeSensitivityTrackBar.SuperTip = superToolTip1;
            this._edgeSensitivityTrackBar.TabIndex = 25;
            this._edgeSensitivityTrackBar.ThumbColor = System.Drawing.Color.WhiteSmoke;
            this._edgeSensitivityTrackBar.TickFrequency = 1;
            this._edgeSensitivityTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
            this._edgeSensitivityTrackBar.ToolTipController = null;
            this._edgeSensitivityTrackBar.TrackBarMax = 10;
            this._edgeSensitivityTrackBar.TrackBarMin = 0;
            this._edgeSensitivityTrackBar.TrackbarThickness = 2;
            this._edgeSensitivityTrackBar.TrackbarThumbDiameter = 12;
            this._edgeSensitivityTrackBar.Value = 5;
            // 
            // _filtersPanel
            // 
            this._filtersPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this._filtersPanel.Controls.Add(this._filters);
            this._filtersPanel.Location = new System.Drawing.Point(2, 362);
            this._filtersPanel.Margin = new System.Windows.Forms.Padding(0);
            this._filtersPanel.Name = "_filtersPanel";
            this._filtersPanel.Size = new System.Drawing.Size(296, 180);
            this._filtersPanel.TabIndex = 2;
            // 
            // _filters
            // 
            this._filters.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this._filters.Appearance.BorderColor = System.Drawing.Color.Transparent;
            this._filters.Appearance.Options.UseBorderColor = true;
            this._filters.AppearanceCaption.Font = new System.Drawing.Font("Arial", 12F);
            this._filters.AppearanceCaption.ForeColor = System.Drawing.Color.White;
            this._filters.AppearanceCaption.Options.UseFont = true;
            this._filters.AppearanceCaption.Options.UseForeColor = true;
            this._filters.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this._filters.Controls.Add(this._areaFilterLabel);
            this._filters.Controls.Add(this._areaFilterEditor);
            this._filters.Controls.Add(this._eccentricityFilterLabel);
            this._filters.Controls.Add(this._eccentricityFilterEditor);
            this._filters.Location = new System.Drawing.Point(0, 0);
            this._filters.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this._filters.LookAndFeel.UseDefaultLookAndFeel = false;
            this._filters.LookAndFeel.UseWindowsXPTheme = true;
            this._filters.Margin = new System.Windows.Forms.Padding(0);
            this._filters.MinimumSize = new System.Drawing.Size(283, 120);
            this._filters.Name = "_filters";
            this._filters.Padding = new System.Windows.Forms.Padding(0, 2, 0, 2);
            this._filters.Size = new System.Drawing.Size(560, 120);
            this._filters.TabIndex = 13;
            this._filters.Text = "Filters";
            this._filters.UseDisabledStatePainter = false;
            // 
            // _areaFilterLabel
            // 
            this._areaFilterLabel.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
            this._areaFilterLabel.Appearance.ForeColor = System.Drawing.Color.White;
            this._areaFilterLabel.Appearance.Options.UseFont = true;
            this._areaFilterLabel.Appearance.Options.UseForeColor = true;
            this._areaFilterLabel.Location = new System.Drawing.Point(28, 24);
            this._areaFilterLabel.Name = "_areaFilterLabel";
            this._areaFilterLabel.Size = new System.Drawing.Size(65, 16);
            this._areaFilterLabel.TabIndex = 0;
            this._areaFilterLabel.Text = "Area (µm²):";
            // 
            // _areaFilterEditor
            // 
            this._areaFilterEditor.Appearance.BackColor = System.Drawing.Color.Transparent;
            this._areaFilterEditor.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
            this._areaFilterEditor.Appearance.ForeColor = System.Drawing.Color.White;
            this._areaFilterEditor.Appearance.Options.UseBackColor = true;
            this._areaFilterEditor.Appearance.Options.UseFont = true;
            this._areaFilterEditor.Appearance.Options.UseForeColor = true;
            this._areaFilterEditor.Enabled = false;
            this._areaFilterEditor.Location = new System.Drawing.Point(18, 41);
            this._areaFilterEditor.Name = "_areaFilterEditor";
            this._areaFilterEditor.Size = new System.Drawing.Size(275, 28);
            this._areaFilterEditor.TabIndex = 1;
            // 
            // _eccentricityFilterLabel
            // 
            this._eccentricityFilterLabel.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
            this._eccentricityFilterLabel.Appearance.ForeColor = System.Drawing.Color.White;
            this._eccentricityFilterLabel.Appearance.Options.UseFont = true;
            this._eccentricityFilterLabel.Appearance.Options.UseForeColor = true;
            this._eccentricityFilterLabel.Location = new System.Drawing.Point(28, 71);
            this._eccentricityFilterLabel.Name = "_eccentricityFilterLabel";
            this._eccentricityFilterLabel.Size = new System.Drawing.Size(73, 16);
            this._eccentricityFilterLabel.TabIndex = 2;
            this._eccentricityFilterLabel.Text = "Eccentricity:";
            // 
            // _eccentricityFilterEditor
            // 
            this._eccentricityFilterEditor.Appearance.BackColor = System.Drawing.Color.Transparent;
            this._eccentricityFilterEditor.Appearance.Options.UseBackColor = true;
            this._eccentricityFilterEditor.Location = new System.Drawing.Point(18, 87);
            this._eccentricityFilterEditor.Name = "_eccentricityFilterEditor";
            this._eccentricityFilterEditor.Size = new System.Drawing.Size(275, 28);
            this._eccentricityFilterEditor.TabIndex = 3;
            // 
            // _cleanupPanel
            // 
            this._cleanupPanel.Appearance.BackColor = System.Drawing.Color.Transparent;
            this._cleanupPanel.Appearance.Options.UseBackColor = true;
            this._cleanupPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this._cleanupPanel.Controls.Add(this._cleanupGroupControl);
            this._cleanupPanel.Location = new System.Drawing.Point(2, 272);
            this._cleanupPanel.MinimumSize = new System.Drawing.Size(0, 86);
            this._cleanupPanel.Name = "_cleanupPanel";
            this._cleanupPanel.Size = new System.Drawing.Size(296, 86);
            this._cleanupPanel.TabIndex = 1;
            // 
            // _cleanupGroupControl
            // 
            this._cleanupGroupControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this._cleanupGroupControl.Appearance.BackColor = System.Drawing.Color.Transparent;
            this._cleanupGroupControl.Appearance.BorderColor = System.Drawing.Color.Transparent;
            this._cleanupGroupControl.Appearance.Font = new System.Drawing.Font("Arial", 12F);
            this._cleanupGroupControl.Appearance.ForeColor = System.Drawing.Color.White;
            this._cleanupGroupControl.Appearance.Options.UseBackColor = true;
            this._cleanupGroupControl.Appearance.Options.UseBorderColor = true;
            this._cleanupGroupControl.Appearance.Options.UseFont = true;
            this._cleanupGroupControl.Appearance.Options.UseForeColor = true;
            this._cleanupGroupControl.AppearanceCaption.Font = new System.Drawing.Font("Arial", 12F);
            this._cleanupGroupControl.AppearanceCaption.ForeColor = System.Drawing.Color.White;
            this._cleanupGroupControl.AppearanceCaption.Options.UseFont = true;
            this._cleanupGroupControl.AppearanceCaption.Options.UseForeColor = true;
            this._cleanupGroupControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this._cleanupGroupControl.Controls.Add(this._holeFill);
            this._cleanupGroupControl.Controls.Add(this._holeFillLabel);
            this._cleanupGroupControl.Controls.Add(this._adjustSize);
            this._cleanupGroupControl.Controls.Add(this._adjustSizeLabel);
            this._cleanupGroupControl.Controls.Add(this._cleanUpInfoBalloon);
            this._cleanupGroupControl.Location = new System.Drawing.Point(0, 0);
            this._cleanupGroupControl.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this._cleanupGroupControl.LookAndFeel.UseDefaultLookAndFeel = false;
            this._cleanupGroupControl.LookAndFeel.UseWindowsXPTheme = true;
            this._cleanupGroupControl.Margin = new System.Windows.Forms.Padding(2);
            this._cleanupGroupControl.MinimumSize = new System.Drawing.Size(283, 75);
            this._cleanupGroupControl.Name = "_cleanupGroupControl";
            this._cleanupGroupControl.Padding = new System.Windows.Forms.Padding(0, 2, 0, 2);
            this._cleanupGroupControl.Size = new System.Drawing.Size(563, 75);
            this._cleanupGroupControl.TabIndex = 14;
            this._cleanupGroupControl.Text = "Cleanup";
            this._cleanupGroupControl.UseDisabledStatePainter = false;
            // 
            // _holeFill
            // 
            this._holeFill.Increment = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this._holeFill.IsFloatValue = true;
            this._holeFill.Location = new System.Drawing.Point(151, 21);
            this._holeFill.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this._holeFill.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this._holeFill.Mode = Solletra.IncuCyte.Win.Controls.LookMode.Text;
            this._holeFill.Name = "_holeFill";
            this._holeFill.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this._holeFill.Properties.Appearance.BackColor = System.Drawing.Color.DimGray;
            this._holeFill.Properties.Appearance.Font = new System.Drawing.Font("Arial", 12F);
            this._holeFill.Properties.Appearance.ForeColor = System.Drawing.Color.LightGray;
            this._holeFill.Properties.Appearance.Options.UseBackColor = true;
            this._holeFill.Properties.Appearance.Options.UseFont = true;
            this._holeFill.Properties.Appearance.Options.UseForeColor = true;
            this._holeFill.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Default;
            this._holeFill.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this._holeFill.Properties.Mask.EditMask = "[-+]?([0-9]*[.])?[0-9]+([eE][-+]?[0-9]+)?";
            this._holeFill.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this._holeFill.Properties.Mask.ShowPlaceHolders = false;
            this._holeFill.Properties.Name = "Properties";
            this._holeFill.Properties.NullValuePromptShowForEmptyValue = true;
            this._holeFill.Properties.ValidateOnEnterKey = true;
            this._holeFill.Size = new System.Drawing.Size(77, 24);
            this._holeFill.TabIndex = 19;
            this._holeFill.Value = new decimal(new int[] {
            0,
            0,
            0,
            262144});
            // 
            // _holeFillLabel
            // 
            this._holeFillLabel.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
            this._holeFillLabel.Appearance.ForeColor = System.Drawing.Color.White;
            this._holeFillLabel.Appearance.Options.UseFont = true;
            this._holeFillLabel.Appearance.Options.UseForeColor = true;
            this._holeFillLabel.Location = new System.Drawing.Point(28, 25);
            this._holeFillLabel.Name = "_holeFillLabel";
            this._holeFillLabel.Size = new System.Drawing.Size(81, 16);
            this._holeFillLabel.TabIndex = 18;
            this._holeFillLabel.Text = "Hole Fill (µm²)";
            // 
            // _adjustSize
            // 
            this._adjustSize.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this._adjustSize.IsFloatValue = false;
            this._adjustSize.Location = new System.Drawing.Point(151, 48);
            this._adjustSize.MaxValue = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this._adjustSize.MinValue = new decimal(new int[] {
            10,
            0,
            0,
            -2147483648});
            this._adjustSize.Mode = Solletra.IncuCyte.Win.Controls.LookMode.Text;
            this._adjustSize.Name = "_adjustSize";
            this._adjustSize.Properties.Appearance.BackColor = System.Drawing.Color.DimGray;
            this._adjustSize.Properties.Appearance.BorderColor = System.Drawing.Color.DarkGray;
            this._adjustSize.Properties.Appearance.Font = new System.Drawing.Font("Arial", 12F);
            this._adjustSize.Properties.Appearance.ForeColor = System.Drawing.Color.LightGray;
            this._adjustSize.Properties.Appearance.Options.UseBackColor = true;
            this._adjustSize.Properties.Appearance.Options.UseBorderColor = true;
            this._adjustSize.Properties.Appearance.Options.UseFont = true;
            this._adjustSize.Properties.Appearance.Options.UseForeColor = true;
            this._adjustSize.Properties.Appearance.Options.UseTextOptions = true;
            this._adjustSize.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this._adjustSize.Properties.AutoHeight = false;
            this._adjustSize.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this._adjustSize.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this._adjustSize.Properties.Mask.EditMask = "[-+]?([0-9]*)?([eE][-+]?[0-9]+)?";
            this._adjustSize.Properties.Mask.ShowPlaceHolders = false;
            this._adjustSize.Properties.Name = "Properties";
            this._adjustSize.Properties.ValidateOnEnterKey = true;
            this._adjustSize.Size = new System.Drawing.Size(77, 22);
            this._adjustSize.TabIndex = 21;
            this._adjustSize.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // _adjustSizeLabel
            // 
            this._adjustSizeLabel.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
            this._adjustSizeLabel.Appearance.ForeColor = System.Drawing.Color.White;
            this._adjustSizeLabel.Appearance.Options.UseFont = true;
            this._adjustSizeLabel.Appearance.Options.UseForeColor = true;
            this._adjustSizeLabel.Location = new System.Drawing.Point(28, 52);
            this._adjustSizeLabel.Name = "_adjustSizeLabel";
            this._adjustSizeLabel.Size = new System.Drawing.Size(113, 16);
            this._adjustSizeLabel.TabIndex = 20;
            this._adjustSizeLabel.Text = "Adjust Size (pixels)";
            // 
            // _cleanUpInfoBalloon
            // 
            this._cleanUpInfoBalloon.Appearance.BackColor = System.Drawing.Color.FromArgb(104, 104, 104);
            this._cleanUpInfoBalloon.Appearance.Options.UseBackColor = true;
            this._cleanUpInfoBalloon.BalloonText = "";
            this._cleanUpInfoBalloon.BalloonTitle = "";
            this._cleanUpInfoBalloon.ContentImage = null;
            this._cleanUpInfoBalloon.CustomIcon = null;
            this._cleanUpInfoBalloon.Icon = DevExpress.Utils.ToolTipIconType.Information;
            this._cleanUpInfoBalloon.IconSize = DevExpress.Utils.ToolTipIconSize.Small;
            this._cleanUpInfoBalloon.Location = new System.Drawing.Point(243, 51);
            this._cleanUpInfoBalloon.MaximumSize = new System.Drawing.Size(16, 16);
            this._cleanUpInfoBalloon.MinimumSize = new System.Drawing.Size(16, 16);
            this._cleanUpInfoBalloon.Name = "_cleanUpInfoBalloon";
            this._cleanUpInfoBalloon.Size = new System.Drawing.Size(16, 16);
            this._cleanUpInfoBalloon.TabIndex = 22;
            this._cleanUpInfoBalloon.Visible = false;
            // 
            // _rootLayoutControlGroup
            // 
            this._rootLayoutControlGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this._rootLayoutControlGroup.GroupBordersVisible = false;
            this._rootLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this._cleanupLayoutControlItem,
            this._filterLayoutControlItem,
            this._parametersLayoutControlItem});
            this._rootLayoutControlGroup.LayoutMode = DevExpress.XtraLayout.Utils.LayoutMode.Table;
            this._rootLayoutControlGroup.Name = "Root";
            columnDefinition1.SizeType = System.Windows.Forms.SizeType.Percent;
            columnDefinition1.Width = 100D;
            this._rootLayoutControlGroup.OptionsTableLayoutGroup.ColumnDefinitions.AddRange(new DevExpress.XtraLayout.ColumnDefinition[] {
            columnDefinition1});
            rowDefinition1.Height = 270D;
            rowDefinition1.SizeType = System.Windows.Forms.SizeType.Absolute;
            rowDefinition2.Height = 90D;
            rowDefinition2.SizeType = System.Windows.Forms.SizeType.Absolute;
            rowDefinition3.Height = 120D;
            rowDefinition3.SizeType = System.Windows.Forms.SizeType.Absolute;
            this._rootLayoutControlGroup.OptionsTableLayoutGroup.RowDefinitions.AddRange(new DevExpress.XtraLayout.RowDefinition[] {
            rowDefinition1,
            rowDefinition2,
            rowDefinition3});
            this._rootLayoutControlGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this._rootLayoutControlGroup.Size = new System.Drawing.Size(300, 544);
            this._rootLayoutControlGroup.TextVisible = false;
            // 
            // _cleanupLayoutControlItem
            // 
            this._cleanupLayoutControlItem.Control = this._cleanupPanel;
            this._cleanupLayoutControlItem.Location = new System.Drawing.Point(0, 270);
            this._cleanupLayoutControlItem.Name = "_cleanupLayoutControlItem";
            this._cleanupLayoutControlItem.OptionsTableLayoutItem.RowIndex = 1;
            this._cleanupLayoutControlItem.Size = new System.Drawing.Size(300, 90);
            this._cleanupLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._cleanupLayoutControlItem.TextVisible = false;
            // 
            // _filterLayoutControlItem
            // 
            this._filterLayoutControlItem.Control = this._filtersPanel;
            this._filterLayoutControlItem.Location = new System.Drawing.Point(0, 360);
            this._filterLayoutControlItem.MinSize = new System.Drawing.Size(278, 120);
            this._filterLayoutControlItem.Name = "_filterLayoutControlItem";
            this._filterLayoutControlItem.OptionsTableLayoutItem.RowIndex = 2;
            this._filterLayoutControlItem.Size = new System.Drawing.Size(300, 184);
            this._filterLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this._filterLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._filterLayoutControlItem.TextVisible = false;
            // 
            // _parametersLayoutControlItem
            // 
            this._parametersLayoutControlItem.Control = this._parametersPanel;
            this._parametersLayoutControlItem.Location = new System.Drawing.Point(0, 0);
            this._parametersLayoutControlItem.Name = "_parametersLayoutControlItem";
            this._parametersLayoutControlItem.Size = new System.Drawing.Size(300, 270);
            this._parametersLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._parametersLayoutControlItem.TextVisible = false;
            // 
            // OqcBrightFieldProcDefImageChannelEditor
            // 
            this.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSize = true;
            this.Controls.Add(this._layoutControl);
            this.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.MinimumSize = new System.Drawing.Size(278, 0);
            this.Name = "OqcBrightFieldProcDefImageChannelEditor";
            this.Size = new System.Drawing.Size(300, 544);
            ((System.ComponentModel.ISupportInitialize)(this._layoutControl)).EndInit();
            this._layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._parametersPanel)).EndInit();
            this._parametersPanel.ResumeLayout(false);
            this._parametersPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._edgeRefinementComboBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._filtersPanel)).EndInit();
            this._filtersPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._filters)).EndInit();
            this._filters.ResumeLayout(false);
            this._filters.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._cleanupPanel)).EndInit();
            this._cleanupPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._cleanupGroupControl)).EndInit();
            this._cleanupGroupControl.ResumeLayout(false);
            this._cleanupGroupControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._holeFill.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._adjustSize.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._rootLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._cleanupLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._filterLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._parametersLayoutControlItem)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
