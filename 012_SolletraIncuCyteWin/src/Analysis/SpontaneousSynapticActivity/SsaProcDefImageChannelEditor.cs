/*
 * Provides a Windows Forms editor for an SSA engine definition: a segmentation editor, a
 * refinement editor, six min/max object filters and a minimum burst intensity threshold.
 * LoadContext stores the definition and detaches the change handlers. It then fills every control
 * from the model and reattaches the handlers, so loading writes nothing back. After that, each
 * edit writes straight into the shared SsaEngDef (or its Color1 colour definition) and raises
 * ProcDefChanged. Child editors raise their own ProcDefChanged, which is forwarded through
 * ChildProcDefChanged. Segmentation editors are cached per segmentation type, while the refinement
 * editor is rebuilt each time the refinement selection changes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.SSA.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.SSA.SegmentColor;
using Solletra.IncuCyte.Win.Analysis.Previews.Controls;
using Solletra.IncuCyte.Win.Controls;
using Solletra.IncuCyte.Win.Jobs;
using Solletra.IncuCyte.Win.Jobs.SegmentColor;
using Solletra.Messaging;
using Solletra.BuiltInTypes.Floats.Asserts;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs.SegmentColor.SegmentationTypes;
using Solletra.Win.Controls;
using Solletra.Win;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.DXErrorProvider;

namespace Solletra.IncuCyte.Win.Analysis.SpontaneousSynapticActivity
{
    /// <summary>
    /// ProcDefChanged is the only outward change notification; the Object Trace button reports
    /// through the separate OpenCellTraceGraph event.
    /// </summary>
    public class SsaProcDefImageChannelEditor : IcControlBase, IProcDefChannelEditor, IProcDefChanged
    {
        /// <summary>
        /// Holds the definition being edited, and handlers write into it in place. It is assigned
        /// in LoadContext before StartObservingEvents attaches those handlers, so they never run
        /// while it is unset.
        /// </summary>
        private SsaEngDef _engDef;
        private bool _readOnly;
        /// <summary>
        /// Caches one editor per segmentation type so that switching back to a type reuses its
        /// control. InitEngineDef clears it on each load, so editors built for an earlier
        /// definition are not reused.
        /// </summary>
        private Dictionary<ColorSegmentationType, Control> _segmentationControlList = new Dictionary<ColorSegmentationType, Control>();
        IEnumerable<ColorSegmentationType> _segTypes;
        /// <summary>
        /// Returns the first hysteresis segmentation type in _segTypes, or null when there is none.
        /// </summary>
        private ColorSegmentationType HysteresisSegType { get { return _segTypes.Where(s => s is HysteresisThresholdColorSegmentationType).FirstOrDefault(); } }
        private SuperToolTip _segmentationInfoTooltip, _seedGrowTooltip;
        /// <summary>
        /// Null when the combo has no selection or the selected item is not a
        /// ColorSegmentTypeDisplay.
        /// </summary>
        private ColorSegmentationType SegmentationComboBoxSelection { get { return (_segTypesCombo.SelectedItem as ColorSegmentTypeDisplay)?.SegmentationType; } }
        private ColorRefinementType RefinementComboBoxSelection {get { return _refinement.SelectedItem as ColorRefinementType; } }
        /// <summary>
        /// True if at least one segmentation type has background subtraction on; an empty list
        /// gives false.
        /// </summary>
        private bool HasAnyBackSub { get { return _segTypes.Where(s => s.BackSubOn).Any(); } }
        /// <summary>
        /// Single requires exactly one segmentation type; with zero or several it throws
        /// InvalidOperationException.
        /// </summary>
        private bool HasOnlyHysteresis { get { return _segTypes.Single() is HysteresisThresholdColorSegmentationType; } }
        private SuperToolTip _segmentationTypeTooltip;
        /// <summary>
        /// Initialised to an empty delegate, so the direct this.ProcDefChanged() calls in this
        /// class never meet a null event.
        /// </summary>
        public event Action ProcDefChanged = () => { };
        /// <summary>
        /// The segmentation editor currently shown. It is kept so its ProcDefChanged subscription
        /// can be removed before another editor replaces it.
        /// </summary>
        private Control _segmentationControl;
        private System.ComponentModel.IContainer components;
        public SsaProcDefImageChannelEditor()
            : base()
        {
            // The upper bound is passed first, as the eccentricity call with 1, 0 shows.
            _areaFilter.SetBounds(IncuCyteConstants.AreaNudUpperBound, 0);
            _areaFilter.SetIncrement(5);

            _burstRateFilter.SetBounds(1000000000000, 0);
            _burstRateFilter.SetIncrement(20);

            _meanIntensityFilter.SetIncrement(5);

            _eccentricityFilter.SetBounds(1, 0);
            _eccentricityFilter.SetIncrement(0.05f);
            // Only the eccentricity filter is switched to spin mode here; the other filters keep
            // their default look.
            _eccentricityFilter.SetMode(LookMode.Spin);

            InitializeTooltips();
            _cellTraceGraphButton.ApplyStandardLookAndFeel();
            _cellTraceGraphButton.Size = new System.Drawing.Size(100, Solletra.Win.SolletraWinConstants.Button.StandardSize.Height);
            // Stays disabled until the host sets EnableCellTraceGraphButton.
            _cellTraceGraphButton.Enabled = false;
            // Uses ?.Invoke because OpenCellTraceGraph, unlike ProcDefChanged, has no default
            // handler and is null without subscribers.
            _cellTraceGraphButton.Click += ( s, e ) => OpenCellTraceGraph?.Invoke();
        }

        /// <summary>
        /// Hidden from the designer and never serialized, so the value is set only at run time.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool EnableCellTraceGraphButton
        {
            get { return _cellTraceGraphButton.Enabled; }
            set { _cellTraceGraphButton.Enabled = value; }
        }

        public event Action OpenCellTraceGraph;

        /// <summary>
        /// Builds the super tooltips. The segmentation info tip is kept in a field for
        /// InitEngineDef to attach to the combo, while the refinement and burst threshold tips are
        /// attached at once.
        /// </summary>
        private void InitializeTooltips()
        {
            var segInfoBubbleExplanation = Solletra.IncuCyte.Win.UserMessaging.ZoomInfoBubble.ProcDefs.ColorSegmentation.ColorSegmentationInfo(false);
            _segmentationInfoTooltip = ControlExtensions.CreateSuperTip(segInfoBubbleExplanation.Text, segInfoBubbleExplanation.Title, ToolTipIconType.None);

            _seedGrowTooltip = ControlExtensions.CreateSuperTip(Solletra.IncuCyte.Win.UserMessaging.ZoomInfoBubble.ProcDefs.ColorSegmentation.SeedAndGrowInfo.Text, Solletra.IncuCyte.Win.UserMessaging.ZoomInfoBubble.ProcDefs.ColorSegmentation.SeedAndGrowInfo.Title, ToolTipIconType.None);
            _seedGrowTooltip.Items.Add(new ToolTipSeparatorItem());
            // The seed-and-grow image is scaled to half the width and half the height of the
            // resource bitmap.
            _seedGrowTooltip.Items.Add(new ToolTipItem() { Image = new System.Drawing.Bitmap(Solletra.IncuCyte.Win.Properties.Resources.Seed_Grow_Color, Solletra.IncuCyte.Win.Properties.Resources.Seed_Grow_Color.Width / 2, Solletra.IncuCyte.Win.Properties.Resources.Seed_Grow_Color.Height/2) });

            _refinement.SetSuperTip(RefinementInfo.Text, RefinementInfo.Title, ToolTipIconType.None);

            _cellBurstThreshold.SetSuperTip(MinBurstIntensityInfo.Text, MinBurstIntensityInfo.Title, ToolTipIconType.None);
        }

        /// <summary>
        /// Must subscribe exactly the handlers that StopObservingEvents removes, so repeated
        /// LoadContext calls never leave a handler attached twice.
        /// </summary>
        private void StartObservingEvents()
        {
            _refinement.SelectedValueChanged += _refinement_SelectedValueChanged;

            _areaFilter.EditorChanged += _areaEditor_EditorChanged;
            _burstRateFilter.EditorChanged += _burstRateFilter_EditorChanged;
            _eccentricityFilter.EditorChanged += _eccentricityFilter_EditorChanged;
            _meanIntensityFilter.EditorChanged += _overallActivityFilter_EditorChanged;
            _burstDurationFilter.EditorChanged += _burstDurationFilter_EditorChanged;
            _burstStrengthFilter.EditorChanged += _burstStrengthFilter_EditorChanged;
            _cellBurstThreshold.ValueChanged += _cellBurstThreshold_ValueChanged;
        }

        /// <summary>
        /// Removing a handler that is not attached does nothing, so this is safe to call on the
        /// first LoadContext.
        /// </summary>
        private void StopObservingEvents()
        {
            _refinement.SelectedValueChanged -= _refinement_SelectedValueChanged;

            _areaFilter.EditorChanged -= _areaEditor_EditorChanged;
            _burstRateFilter.EditorChanged -= _burstRateFilter_EditorChanged;
            _eccentricityFilter.EditorChanged -= _eccentricityFilter_EditorChanged;
            _meanIntensityFilter.EditorChanged -= _overallActivityFilter_EditorChanged;
            _burstDurationFilter.EditorChanged -= _burstDurationFilter_EditorChanged;
            _burstStrengthFilter.EditorChanged -= _burstStrengthFilter_EditorChanged;
            _cellBurstThreshold.ValueChanged -= _cellBurstThreshold_ValueChanged;
        }

        /// <summary>
        /// Starts true to match the designer, where the refinement controls and Filters are
        /// visible; visibility is only touched when the wanted state differs.
        /// </summary>
        bool _controlsUnderSegmentationVisible = true;
        private void UpdateVisibilityBasedOnSegmentationType()
        {
            // Requires a segmentation selection; a null selection throws here.
            var segmentationVisible = !SegmentationComboBoxSelection.DisableNonSegmentationItems;

            try
            {
                if (_controlsUnderSegmentationVisible != segmentationVisible)
                {
                    _controlsUnderSegmentationVisible = segmentationVisible;
                    // Batches the three visibility changes into one layout pass.
                    SuspendLayout();

                    _refinementPanel.Visible = _controlsUnderSegmentationVisible;
                    _refinement.Visible = _controlsUnderSegmentationVisible;

                    Filters.Visible = _controlsUnderSegmentationVisible;
                }
            }
            finally
            {
                ResumeLayout();
            }
        }

        /// <summary>
        /// Raises ProcDefChanged before storing the value, so listeners that read the model during
        /// the event still see the previous threshold. Invalid input raises the event but leaves
        /// the stored threshold unchanged.
        /// </summary>
        void _cellBurstThreshold_ValueChanged()
        {
            this.ProcDefChanged();

            if (_cellBurstThreshold.IsValidInput)
                _engDef.CellBurstThreshold_au = _cellBurstThreshold.GetFloat();
        }

        void _cleanupEditor_ProcDefChanged()
        {
            this.ProcDefChanged();
        }

        void _refinement_SelectedValueChanged(object sender, EventArgs e)
        {
            // With no colour definition or refinement definition, there is nothing to store the
            // choice in.
            if (_colorEngDef == null || _colorEngDef.RefinementDef == null)
                return;

            // The new editor is built from the same RefinementDef object, and the selected type is
            // written into it just after.
            CreateRefinementTypeEditor();

            _colorEngDef.RefinementDef.RefinementType = this.RefinementComboBoxSelection;

            this.ProcDefChanged();
        }

        void _overallActivityFilter_EditorChanged()
        {
            // The mean intensity editor feeds the MeanIntensity pair of the object filters.
            HandleMinMaxEditorChanged(_meanIntensityFilter, _engDef.ObjectFilters.MeanIntensity);
        }

        void _eccentricityFilter_EditorChanged()
        {
            HandleMinMaxEditorChanged(_eccentricityFilter, _engDef.ObjectFilters.Eccentricity);
        }

        void _burstStrengthFilter_EditorChanged()
        { 
            HandleMinMaxEditorChanged(_burstStrengthFilter, _engDef.ObjectFilters.BurstStrength);
        }

        void _burstDurationFilter_EditorChanged()
        {
            HandleMinMaxEditorChanged(_burstDurationFilter, _engDef.ObjectFilters.BurstDuration);
        }

        void _burstRateFilter_EditorChanged()
        {
            HandleMinMaxEditorChanged(_burstRateFilter, _engDef.ObjectFilters.BurstRate);
        }

        void _areaEditor_EditorChanged()
        {
            HandleMinMaxEditorChanged(_areaFilter, _engDef.ObjectFilters.Area);
        }

        /// <summary>
        /// ProcDefChanged is raised after the model is updated, even when the input is invalid. An
        /// unchecked bound clears the limit to null. A checked but invalid bound leaves the
        /// previously stored value unchanged.
        /// </summary>
        private void HandleMinMaxEditorChanged(MinMaxEditor editor, NullableFloatAssertEditableMinMaxPair update)
        {
            // Example: min checked holding 5 and max unchecked gives Min 5 and Max null. Min
            // checked with text that does not parse keeps the old Min.
            if (editor.MinChecked)
            {
                if (editor.Min.IsValidInput)
                    update.Min.Value = editor.Min.GetFloat();
            }
            else
            {
                update.Min.Value = null;
            }

            if (editor.MaxChecked)
            {
                if (editor.Max.IsValidInput)
                    update.Max.Value = editor.Max.GetFloat();
            }
            else
            {
                update.Max.Value = null;
            }

            // Raised once per editor change, after both bounds are handled.
            ProcDefChanged();
        }

        /// <summary>
        /// Can be called again to show another definition. InitEngineDef must run before
        /// InitCleanup, because InitCleanup looks up the editor that InitEngineDef registers for
        /// the selected type.
        /// </summary>
        public void LoadContext(SsaEngDef aDef, bool readOnly, IEnumerable<ColorSegmentationType> segTypes)
        {
            _readOnly = readOnly;
            _engDef = aDef;
            _segTypes = segTypes;

            // Detaching first keeps the control updates below from firing handlers that would
            // write back into the model or raise ProcDefChanged.
            StopObservingEvents();

            InitEngineDef();
            InitCleanup();
            InitFilters();
            
            // Set while handlers are detached, so loading the threshold does not count as an edit.
            _cellBurstThreshold.SetFloat(_engDef.CellBurstThreshold_au);

            StartObservingEvents();
        }

        public bool ObjectNameVisible
        {
            get
            {
                // Only a selection with DisableObjectName true hides the name; a null selection
                // shows it.
                return SegmentationComboBoxSelection?.DisableObjectName == true ? false : true;
            }
        }

        private void InitEngineDef()
        {
            // Without Color1 there is no segmentation or refinement definition to edit, so these
            // controls are left as they are.
            if (_colorEngDef == null)
                return;

            bool hasAnyBackSub = HasAnyBackSub;

            _segTypesCombo.LoadContext(_segTypes, false);
            // Selects the model's segmentation type. This must happen before
            // CreateSegmentationTypeEditor and UpdateVisibilityBasedOnSegmentationType, which both
            // read the combo selection.
            SetSegmentationType();

            _segTypesCombo.SuperTip = _segmentationInfoTooltip;

            _segmentationTypeTooltip = new SuperToolTip();

            // Drops editors bound to the previous definition so the one for the selected type is
            // rebuilt from the current SegmentationDef.
            _segmentationControlList.Clear();
            this.CreateSegmentationTypeEditor(_segmentationTypeTooltip);

            UpdateVisibilityBasedOnSegmentationType();
            _refinement.Properties.Items.AddRange(Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs.ColorRefinementType.All.ToArray());
            // Falls back to the first refinement type when the colour definition has no refinement
            // definition.
            _refinement.SelectedItem = _colorEngDef.RefinementDef != null ? _colorEngDef.RefinementDef.RefinementType : _refinement.Properties.Items[0];

            // The refinement selection above was set with its handler detached, so the matching
            // editor is built explicitly here.
            CreateRefinementTypeEditor();

            _infoBalloonWithImage.Visible = false;
        }

        private void InitCleanup()
        {
            // Without a colour definition, InitEngineDef registers no editor, so there is nothing
            // to update.
            if (_colorEngDef == null)
                return;

            // Only the relative segmentation editor carries a minimum cell width, and it is seeded
            // from the engine definition. The indexer cannot miss because InitEngineDef has just
            // registered an editor for this selection.
            if (_segmentationControlList[SegmentationComboBoxSelection] is RelativeSegmentationEditor)
                (_segmentationControlList[SegmentationComboBoxSelection] as RelativeSegmentationEditor).MinCellWidth = _engDef.MinCellWidth_um;
        }

        private void SetSegmentationType()
        {
            // The combo is matched by the type's Description text.
            _segTypesCombo.SetSegmentationType(_colorEngDef.SegmentationDef.SegmentationType.Description);
        }

        /// <summary>
        /// Swaps the shown segmentation editor for the one matching the combo selection. It
        /// detaches the old editor, builds and caches a new one if the type has none yet, attaches
        /// the new editor's ProcDefChanged and puts it alone in the panel.
        /// </summary>
        private void CreateSegmentationTypeEditor(SuperToolTip containerDefinedTooltip)
        {
            IProcDefChanged spc = _segmentationControl as IProcDefChanged;

            if (spc != null)
                spc.ProcDefChanged -= ChildProcDefChanged;

            if (!_segmentationControlList.ContainsKey(this.SegmentationComboBoxSelection))
            {
                // ProcDefChanged is raised whenever an editor is first built for a type, including
                // during LoadContext.
                this.ChildProcDefChanged();

                _segmentationControlList[this.SegmentationComboBoxSelection] =
                    IncuCyteWinHelper.CreateLoadedEditor(_colorEngDef.SegmentationDef, this.SegmentationComboBoxSelection.TypeCode, containerDefinedTooltip);
                if (_segmentationControlList[this.SegmentationComboBoxSelection] is RelativeSegmentationEditor)
                {
                    RelativeSegmentationEditor rse = (RelativeSegmentationEditor)_segmentationControlList[this.SegmentationComboBoxSelection];
                    // Mirrors the threshold handler: it raises the change first, then stores the
                    // width only when the input is valid. The lambda captures rse, so it always
                    // reads from this editor instance.
                    rse.MinCellWidth_ValueChanged = (mcwControl) =>
                    {
                        ProcDefChanged();

                        if(mcwControl.IsValidInput) 
                            _engDef.MinCellWidth_um = rse.MinCellWidth;
                    };
                }
            }

            Control unused;
            if (!_segmentationControlList.TryGetValue(this.SegmentationComboBoxSelection, out unused))
                return;

            try
            {
                _segmentationPanel.SuspendLayout();

                // Resubscribes even when the editor came from the cache, because the previous call
                // detached whichever editor was then shown.
                IProcDefChanged npc = unused as IProcDefChanged;
                if (npc != null)
                    npc.ProcDefChanged += ChildProcDefChanged;

                // The panel holds exactly one segmentation editor at a time.
                _segmentationPanel.Controls.Clear();
                _segmentationPanel.Controls.Add(unused);
                unused.Top = 0;
                unused.Dock = DockStyle.Left;
                _segmentationPanel.AutoSize = true;
            }
            finally
            {
                _segmentationPanel.ResumeLayout();
            }

            _segmentationControl = unused;
        }

        /// <summary>
        /// Detaches every current refinement editor before removing it, so discarded editors can no
        /// longer raise ProcDefChanged. The replacement is subscribed inside CreateLoadedEditor.
        /// </summary>
        private void CreateRefinementTypeEditor()
        {
            try
            {
                foreach (IProcDefChanged control in _refinementPanel.Controls)
                {
                    control.ProcDefChanged -= ChildProcDefChanged;
                }

                _refinementPanel.Controls.Clear();
                Control dynamicControl = this.CreateLoadedEditor(this.RefinementComboBoxSelection.TypeCode);
                _refinementPanel.SuspendLayout();
                _refinementPanel.Controls.Add(dynamicControl);
            }
            finally
            {
                _refinementPanel.ResumeLayout();
            }
        }

        /// <summary>
        /// Maps a refinement type code to its editor. Edge split gets a subscribed editor loaded
        /// with the refinement definition; None gets a plain control with no subscription; any
        /// other code throws UnexpectedCaseException.
        /// </summary>
        private Control CreateLoadedEditor(ColorRefinementTypeCode code)
        {
            switch (code)
            {
                case ColorRefinementTypeCode.EdgeSplit:

                    var esrPDcEditor = new EdgeSplitRefinementEditorControl();
                    esrPDcEditor.ProcDefChanged += ChildProcDefChanged;
                    esrPDcEditor.LoadContext(_colorEngDef.RefinementDef);
                    return esrPDcEditor;

                case ColorRefinementTypeCode.None:
                    return new NoRefinementEditorControl();

                default:
                    throw new UnexpectedCaseException(code);
            }
        }

        /// <summary>
        /// A single named handler is used for all child editors, so the -= calls elsewhere remove
        /// the same delegate that += added.
        /// </summary>
        private void ChildProcDefChanged()
        {
            this.ProcDefChanged();
        }

        private void InitFilters()
        {
            var filters = _engDef.ObjectFilters;
            // Without object filters, the six editors keep whatever values they already hold.
            if (filters == null)
                return;

            // Each editor gets its stored min and max, which may be null for an unset bound, plus
            // the read-only flag from LoadContext.
            _areaFilter.LoadContext(filters.Area.Min.Value, filters.Area.Max.Value, _readOnly);
            _eccentricityFilter.LoadContext(filters.Eccentricity.Min.Value, filters.Eccentricity.Max.Value, _readOnly);

            _burstRateFilter.LoadContext(filters.BurstRate.Min.Value, filters.BurstRate.Max.Value, _readOnly);

            _meanIntensityFilter.LoadContext(filters.MeanIntensity.Min.Value, filters.MeanIntensity.Max.Value, _readOnly);

            _burstStrengthFilter.LoadContext(filters.BurstStrength.Min.Value, filters.BurstStrength.Max.Value, _readOnly);
            _burstDurationFilter.LoadContext(filters.BurstDuration.Min.Value, filters.BurstDuration.Max.Value, _readOnly);
        }

        public bool ValidPreview()
        {
            // The only requirement for a preview is that a segmentation type is selected.
            return SegmentationComboBoxSelection != null;
        }

        public bool ValidSave()
        {
            // Saving has the same requirement as preview.
            if (ValidPreview())
                return true;
            else
                return false;
        }

        /// <summary>
        /// A new explanation is built on each read; AppendLine leaves a trailing blank line after
        /// the text.
        /// </summary>
        private InfoBubbleExplanation RefinementInfo
        {
            get
            {
                var sb = new StringBuilder();
                sb.AppendLine("Edge Split is recommended for separating closely-spaced objects at the weak signal points between them.  Making the Edge Sensitivity number larger will cause more splits to be made.");
                sb.AppendLine();

                return new InfoBubbleExplanation("Edge Split", sb.ToString());
            }
        }

        private InfoBubbleExplanation MinBurstIntensityInfo
        {
            get
            {
                return new InfoBubbleExplanation("Minimum Burst Intensity", "Minimum fluorescence intensity threshold required to detect a peak as a burst. The Object Trace function can be helpful to define this parameter.");
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Releases the components container when disposing, then lets the base class release
            // its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        protected override void InitializeComponent()
        {
            this._eccentricityFilter = new Controls.MinMaxEditor();
            this._burstRateFilter = new Controls.MinMaxEditor();
            this._meanIntensityFilter = new Controls.MinMaxEditor();
            this._refinementPanel = new DevExpress.XtraEditors.PanelControl();
            this._segmentationPanel = new DevExpress.XtraEditors.PanelControl();
            this._refinement = new Solletra.Win.Controls.SnComboBoxEdit();
            this._areaFilter = new Controls.MinMaxEditor();
            this._burstRateLabel = new DevExpress.XtraEditors.LabelControl();
            this._meanIntensityLabel = new DevExpress.XtraEditors.LabelControl();
            this._eccentricityLabel = new DevExpress.XtraEditors.LabelControl();
            this._areaLabel = new DevExpress.XtraEditors.LabelControl();
            this._segTypesCombo = new SegmentationTypeComboBox();
            this._infoBalloonWithImage = new Solletra.Win.Controls.InformationBalloon();
            this.Parameters = new DevExpress.XtraEditors.GroupControl();
            this._segTypesPanel = new DevExpress.XtraEditors.PanelControl();
            this.Filters = new DevExpress.XtraEditors.GroupControl();
            this._burstStrengthFilter = new Controls.MinMaxEditor();
            this._burstDurationFilter = new Controls.MinMaxEditor();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this._burstDurationLabel = new DevExpress.XtraEditors.LabelControl();
            this.ssaGroup = new DevExpress.XtraEditors.GroupControl();
            this._cellTraceGraphButton = new Solletra.Win.Controls.SnSimpleButton();
            this._cellBurstThreshold = new Solletra.IncuCyte.Win.Controls.SnSpinEdit();
            this._cellBurstLabel = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this._refinementPanel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._segmentationPanel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._refinement.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._segTypesCombo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Parameters)).BeginInit();
            this.Parameters.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._segTypesPanel)).BeginInit();
            this._segTypesPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Filters)).BeginInit();
            this.Filters.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ssaGroup)).BeginInit();
            this.ssaGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._cellBurstThreshold.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // _eccentricityFilter
            // 
            this._eccentricityFilter.Appearance.BackColor = System.Drawing.Color.Transparent;
            this._eccentricityFilter.Appearance.Options.UseBackColor = true;
            this._eccentricityFilter.Location = new System.Drawing.Point(18, 91);
            this._eccentricityFilter.Name = "_eccentricityFilter";
            this._eccentricityFilter.Size = new System.Drawing.Size(275, 28);
            this._eccentricityFilter.TabIndex = 3;
            // 
            // _burstRateFilter
            // 
            this._burstRateFilter.Appearance.BackColor = System.Drawing.Color.Transparent;
            this._burstRateFilter.Appearance.Options.UseBackColor = true;
            this._burstRateFilter.Location = new System.Drawing.Point(18, 190);
            this._burstRateFilter.Name = "_burstRateFilter";
            this._burstRateFilter.Size = new System.Drawing.Size(275, 28);
            this._burstRateFilter.TabIndex = 7;
            this._burstRateFilter.Visible = false;
            // 
            // _meanIntensityFilter
            // 
            this._meanIntensityFilter.Appearance.BackColor = System.Drawing.Color.Transparent;
            this._meanIntensityFilter.Appearance.Options.UseBackColor = true;
            this._meanIntensityFilter.Location = new System.Drawing.Point(18, 142);
            this._meanIntensityFilter.Name = "_meanIntensityFilter";
            this._meanIntensityFilter.Size = new System.Drawing.Size(275, 28);
            this._meanIntensityFilter.TabIndex = 5;
            this._meanIntensityFilter.Visible = false;
            // 
            // _refinementPanel
            // 
            this._refinementPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this._refinementPanel.Location = new System.Drawing.Point(0, 144);
            this._refinementPanel.Name = "_refinementPanel";
            this._refinementPanel.Padding = new System.Windows.Forms.Padding(2);
            this._refinementPanel.Size = new System.Drawing.Size(276, 49);
            this._refinementPanel.TabIndex = 5;
            // 
            // _segmentationPanel
            // 
            this._segmentationPanel.AutoSize = true;
            this._segmentationPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this._segmentationPanel.Location = new System.Drawing.Point(0, 27);
            this._segmentationPanel.Name = "_segmentationPanel";
            this._segmentationPanel.Size = new System.Drawing.Size(276, 85);
            this._segmentationPanel.TabIndex = 2;
            // 
            // _refinement
            // 
            this._refinement.Location = new System.Drawing.Point(28, 118);
            this._refinement.Name = "_refinement";
            this._refinement.Properties.Appearance.BackColor = System.Drawing.Color.DimGray;
            this._refinement.Properties.Appearance.Font = new System.Drawing.Font("Arial", 12F);
            this._refinement.Properties.Appearance.ForeColor = System.Drawing.Color.LightGray;
            this._refinement.Properties.Appearance.Options.UseBackColor = true;
            this._refinement.Properties.Appearance.Options.UseFont = true;
            this._refinement.Properties.Appearance.Options.UseForeColor = true;
            this._refinement.Properties.AppearanceDropDown.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
            this._refinement.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Arial", 9.75F);
            this._refinement.Properties.AppearanceDropDown.Options.UseBackColor = true;
            this._refinement.Properties.AppearanceDropDown.Options.UseFont = true;
            this._refinement.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this._refinement.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this._refinement.Size = new System.Drawing.Size(200, 24);
            this._refinement.TabIndex = 3;
            // 
            // _areaFilter
            // 
            this._areaFilter.Appearance.BackColor = System.Drawing.Color.Transparent;
            this._areaFilter.Appearance.Options.UseBackColor = true;
            this._areaFilter.Location = new System.Drawing.Point(18, 42);
            this._areaFilter.Name = "_areaFilter";
            this._areaFilter.Size = new System.Drawing.Size(275, 28);
            this._areaFilter.TabIndex = 1;
            // 
            // _burstRateLabel
            // 
            this._burstRateLabel.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
            this._burstRateLabel.Appearance.ForeColor = System.Drawing.Color.White;
            this._burstRateLabel.Appearance.Options.UseFont = true;
            this._burstRateLabel.Appearance.Options.UseForeColor = true;
            this._burstRateLabel.Location = new System.Drawing.Point(28, 172);
            this._burstRateLabel.Name = "_burstRateLabel";
            this._burstRateLabel.Size = new System.Drawing.Size(66, 16);
            this._burstRateLabel.TabIndex = 6;
            this._burstRateLabel.Text = "Burst Rate:";
            this._burstRateLabel.Visible = false;
            // 
            // _meanIntensityLabel
            // 
            this._meanIntensityLabel.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
            this._meanIntensityLabel.Appearance.ForeColor = System.Drawing.Color.White;
            this._meanIntensityLabel.Appearance.Options.UseFont = true;
            this._meanIntensityLabel.Appearance.Options.UseForeColor = true;
            this._meanIntensityLabel.Location = new System.Drawing.Point(28, 124);
            this._meanIntensityLabel.Name = "_meanIntensityLabel";
            this._meanIntensityLabel.Size = new System.Drawing.Size(89, 16);
            this._meanIntensityLabel.TabIndex = 4;
            this._meanIntensityLabel.Text = "Mean Intensity:";
            this._meanIntensityLabel.Visible = false;
            // 
            // _eccentricityLabel
            // 
            this._eccentricityLabel.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
            this._eccentricityLabel.Appearance.ForeColor = System.Drawing.Color.White;
            this._eccentricityLabel.Appearance.Options.UseFont = true;
            this._eccentricityLabel.Appearance.Options.UseForeColor = true;
            this._eccentricityLabel.Location = new System.Drawing.Point(28, 72);
            this._eccentricityLabel.Name = "_eccentricityLabel";
            this._eccentricityLabel.Size = new System.Drawing.Size(73, 16);
            this._eccentricityLabel.TabIndex = 2;
            this._eccentricityLabel.Text = "Eccentricity:";
            // 
            // _areaLabel
            // 
            this._areaLabel.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
            this._areaLabel.Appearance.ForeColor = System.Drawing.SystemColors.HighlightText;
            this._areaLabel.Appearance.Options.UseFont = true;
            this._areaLabel.Appearance.Options.UseForeColor = true;
            this._areaLabel.Location = new System.Drawing.Point(28, 25);
            this._areaLabel.Name = "_areaLabel";
            this._areaLabel.Size = new System.Drawing.Size(65, 16);
            this._areaLabel.TabIndex = 0;
            this._areaLabel.Text = "Area (µm²):";
            // 
            // _segTypesCombo
            // 
            this._segTypesCombo.Location = new System.Drawing.Point(0, 0);
            this._segTypesCombo.Name = "_segTypesCombo";
            this._segTypesCombo.Properties.AllowHtmlDraw = DevExpress.Utils.DefaultBoolean.True;
            this._segTypesCombo.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this._segTypesCombo.Properties.Appearance.Font = new System.Drawing.Font("Arial", 12F);
            this._segTypesCombo.Properties.Appearance.ForeColor = System.Drawing.Color.LightGray;
            this._segTypesCombo.Properties.Appearance.Options.UseBackColor = true;
            this._segTypesCombo.Properties.Appearance.Options.UseFont = true;
            this._segTypesCombo.Properties.Appearance.Options.UseForeColor = true;
            this._segTypesCombo.Properties.Appearance.Options.UseTextOptions = true;
            this._segTypesCombo.Properties.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.Word;
            this._segTypesCombo.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.Transparent;
            this._segTypesCombo.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this._segTypesCombo.Properties.AppearanceDropDown.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
            this._segTypesCombo.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Arial", 9.75F);
            this._segTypesCombo.Properties.AppearanceDropDown.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(56)))), ((int)(((byte)(59)))));
            this._segTypesCombo.Properties.AppearanceDropDown.Options.UseBackColor = true;
            this._segTypesCombo.Properties.AppearanceDropDown.Options.UseFont = true;
            this._segTypesCombo.Properties.AppearanceDropDown.Options.UseForeColor = true;
            this._segTypesCombo.Properties.AppearanceFocused.BackColor = System.Drawing.Color.Transparent;
            this._segTypesCombo.Properties.AppearanceFocused.Options.UseBackColor = true;
            this._segTypesCombo.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.Transparent;
            this._segTypesCombo.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this._segTypesCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this._segTypesCombo.Properties.DropDownRows = 1;
            this._segTypesCombo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this._segTypesCombo.Size = new System.Drawing.Size(201, 24);
            this._segTypesCombo.TabIndex = 9;
            this._segTypesCombo.Visible = false;
            // 
            // _infoBalloonWithImage
            // 
            this._infoBalloonWithImage.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(56)))), ((int)(((byte)(59)))));
            this._infoBalloonWithImage.Appearance.Options.UseBackColor = true;
            this._infoBalloonWithImage.BalloonText = "";
            this._infoBalloonWithImage.BalloonTitle = "";
            this._infoBalloonWithImage.ContentImage = null;
            this._infoBalloonWithImage.CustomIcon = null;
            this._infoBalloonWithImage.Icon = DevExpress.Utils.ToolTipIconType.Information;
            this._infoBalloonWithImage.IconSize = DevExpress.Utils.ToolTipIconSize.Small;
            this._infoBalloonWithImage.Location = new System.Drawing.Point(252, 8);
            this._infoBalloonWithImage.MaximumSize = new System.Drawing.Size(16, 16);
            this._infoBalloonWithImage.MinimumSize = new System.Drawing.Size(16, 16);
            this._infoBalloonWithImage.Name = "_infoBalloonWithImage";
            this._infoBalloonWithImage.Size = new System.Drawing.Size(16, 16);
            this._infoBalloonWithImage.TabIndex = 7;
            // 
            // Parameters
            // 
            this.Parameters.Appearance.BorderColor = System.Drawing.Color.Transparent;
            this.Parameters.Appearance.Font = new System.Drawing.Font("Arial", 12F);
            this.Parameters.Appearance.Options.UseBorderColor = true;
            this.Parameters.Appearance.Options.UseFont = true;
            this.Parameters.AppearanceCaption.Font = new System.Drawing.Font("Arial", 12F);
            this.Parameters.AppearanceCaption.ForeColor = System.Drawing.Color.White;
            this.Parameters.AppearanceCaption.Options.UseFont = true;
            this.Parameters.AppearanceCaption.Options.UseForeColor = true;
            this.Parameters.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.Parameters.Controls.Add(this._infoBalloonWithImage);
            this.Parameters.Controls.Add(this._segTypesPanel);
            this.Parameters.Controls.Add(this._refinementPanel);
            this.Parameters.Controls.Add(this._segmentationPanel);
            this.Parameters.Controls.Add(this._refinement);
            this.Parameters.Location = new System.Drawing.Point(0, 5);
            this.Parameters.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.Parameters.LookAndFeel.UseDefaultLookAndFeel = false;
            this.Parameters.LookAndFeel.UseWindowsXPTheme = true;
            this.Parameters.Margin = new System.Windows.Forms.Padding(0);
            this.Parameters.Name = "Parameters";
            this.Parameters.Padding = new System.Windows.Forms.Padding(2);
            this.Parameters.Size = new System.Drawing.Size(276, 200);
            this.Parameters.TabIndex = 16;
            this.Parameters.Text = "Segmentation";
            this.Parameters.UseDisabledStatePainter = false;
            // 
            // _segTypesPanel
            // 
            this._segTypesPanel.Appearance.BackColor = System.Drawing.Color.DimGray;
            this._segTypesPanel.Appearance.Options.UseBackColor = true;
            this._segTypesPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this._segTypesPanel.Controls.Add(this._segTypesCombo);
            this._segTypesPanel.Location = new System.Drawing.Point(117, 0);
            this._segTypesPanel.Name = "_segTypesPanel";
            this._segTypesPanel.Size = new System.Drawing.Size(80, 24);
            this._segTypesPanel.TabIndex = 6;
            this._segTypesPanel.Visible = false;
            // 
            // Filters
            // 
            this.Filters.Appearance.BorderColor = System.Drawing.Color.Transparent;
            this.Filters.Appearance.Font = new System.Drawing.Font("Arial", 12F);
            this.Filters.Appearance.Options.UseBorderColor = true;
            this.Filters.Appearance.Options.UseFont = true;
            this.Filters.AppearanceCaption.Font = new System.Drawing.Font("Arial", 12F);
            this.Filters.AppearanceCaption.ForeColor = System.Drawing.Color.White;
            this.Filters.AppearanceCaption.Options.UseFont = true;
            this.Filters.AppearanceCaption.Options.UseForeColor = true;
            this.Filters.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.Filters.Controls.Add(this._burstStrengthFilter);
            this.Filters.Controls.Add(this._burstDurationFilter);
            this.Filters.Controls.Add(this.labelControl1);
            this.Filters.Controls.Add(this._burstDurationLabel);
            this.Filters.Controls.Add(this._eccentricityFilter);
            this.Filters.Controls.Add(this._burstRateFilter);
            this.Filters.Controls.Add(this._meanIntensityFilter);
            this.Filters.Controls.Add(this._areaFilter);
            this.Filters.Controls.Add(this._burstRateLabel);
            this.Filters.Controls.Add(this._meanIntensityLabel);
            this.Filters.Controls.Add(this._eccentricityLabel);
            this.Filters.Controls.Add(this._areaLabel);

            this.Filters.Location = new System.Drawing.Point(0, 297);
            this.Filters.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.Filters.LookAndFeel.UseDefaultLookAndFeel = false;
            this.Filters.LookAndFeel.UseWindowsXPTheme = true;
            this.Filters.Margin = new System.Windows.Forms.Padding(0);
            this.Filters.Name = "Filters";
            this.Filters.Padding = new System.Windows.Forms.Padding(2);
            this.Filters.Size = new System.Drawing.Size(300, 327);
            this.Filters.TabIndex = 17;
            this.Filters.Text = "Filters";
            this.Filters.UseDisabledStatePainter = false;
            // 
            // _burstStrengthFilter
            // 
            this._burstStrengthFilter.Appearance.BackColor = System.Drawing.Color.Transparent;
            this._burstStrengthFilter.Appearance.Options.UseBackColor = true;
            this._burstStrengthFilter.Location = new System.Drawing.Point(18, 290);
            this._burstStrengthFilter.Name = "_burstStrengthFilter";
            this._burstStrengthFilter.Size = new System.Drawing.Size(275, 28);
            this._burstStrengthFilter.TabIndex = 11;
            this._burstStrengthFilter.Visible = false;
            // 
            // _burstDurationFilter
            // 
            this._burstDurationFilter.Appearance.BackColor = System.Drawing.Color.Transparent;
            this._burstDurationFilter.Appearance.Options.UseBackColor = true;
            this._burstDurationFilter.Location = new System.Drawing.Point(18, 242);
            this._burstDurationFilter.Name = "_burstDurationFilter";
            this._burstDurationFilter.Size = new System.Drawing.Size(275, 28);
            this._burstDurationFilter.TabIndex = 9;
            this._burstDurationFilter.Visible = false;
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
            this.labelControl1.Appearance.ForeColor = System.Drawing.Color.White;
            this.labelControl1.Appearance.Options.UseFont = true;
            this.labelControl1.Appearance.Options.UseForeColor = true;
            this.labelControl1.Location = new System.Drawing.Point(28, 272);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(88, 16);
            this.labelControl1.TabIndex = 10;
            this.labelControl1.Text = "Burst Strength:";
            this.labelControl1.Visible = false;
            // 
            // _burstDurationLabel
            // 
            this._burstDurationLabel.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
            this._burstDurationLabel.Appearance.ForeColor = System.Drawing.Color.White;
            this._burstDurationLabel.Appearance.Options.UseFont = true;
            this._burstDurationLabel.Appearance.Options.UseForeColor = true;
            this._burstDurationLabel.Location = new System.Drawing.Point(28, 224);
            this._burstDurationLabel.Name = "_burstDurationLabel";
            this._burstDurationLabel.Size = new System.Drawing.Size(87, 16);
            this._burstDurationLabel.TabIndex = 8;
            this._burstDurationLabel.Text = "Burst Duration:";
            this._burstDurationLabel.Visible = false;
            // 
            // ssaGroup
            // 
            this.ssaGroup.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ssaGroup.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.ssaGroup.Appearance.BorderColor = System.Drawing.Color.Transparent;
            this.ssaGroup.Appearance.Options.UseBackColor = true;
            this.ssaGroup.Appearance.Options.UseBorderColor = true;
            this.ssaGroup.AppearanceCaption.Font = new System.Drawing.Font("Arial", 12F);
            this.ssaGroup.AppearanceCaption.ForeColor = System.Drawing.Color.White;
            this.ssaGroup.AppearanceCaption.Options.UseFont = true;
            this.ssaGroup.AppearanceCaption.Options.UseForeColor = true;
            this.ssaGroup.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.ssaGroup.Controls.Add(this._cellTraceGraphButton);
            this.ssaGroup.Controls.Add(this._cellBurstThreshold);
            this.ssaGroup.Controls.Add(this._cellBurstLabel);
            this.ssaGroup.Location = new System.Drawing.Point(0, 218);
            this.ssaGroup.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.ssaGroup.LookAndFeel.UseDefaultLookAndFeel = false;
            this.ssaGroup.LookAndFeel.UseWindowsXPTheme = true;
            this.ssaGroup.Margin = new System.Windows.Forms.Padding(0);
            this.ssaGroup.Name = "ssaGroup";
            this.ssaGroup.Padding = new System.Windows.Forms.Padding(2);
            this.ssaGroup.Size = new System.Drawing.Size(298, 79);
            this.ssaGroup.TabIndex = 19;
            this.ssaGroup.Text = "Neuronal Activity Parameters";
            this.ssaGroup.UseDisabledStatePainter = false;
            // 
            // _cellTraceGraphButton
            // 
            this._cellTraceGraphButton.AutoWidthInLayoutControl = true;
            this._cellTraceGraphButton.Enabled = false;
            this._cellTraceGraphButton.Location = new System.Drawing.Point(152, 54);
            this._cellTraceGraphButton.Name = "_cellTraceGraphButton";
            this._cellTraceGraphButton.Size = new System.Drawing.Size(100, 22);
            this._cellTraceGraphButton.TabIndex = 20;
            this._cellTraceGraphButton.Text = "Object Trace";
            // 
            // _cellBurstThreshold
            // 
            this._cellBurstThreshold.Increment = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this._cellBurstThreshold.IsFloatValue = true;
            this._cellBurstThreshold.Location = new System.Drawing.Point(152, 23);
            this._cellBurstThreshold.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this._cellBurstThreshold.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this._cellBurstThreshold.Mode = Solletra.IncuCyte.Win.Controls.LookMode.Text;
            this._cellBurstThreshold.Name = "_cellBurstThreshold";
            this._cellBurstThreshold.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this._cellBurstThreshold.Properties.Appearance.BackColor = System.Drawing.Color.DimGray;
            this._cellBurstThreshold.Properties.Appearance.Font = new System.Drawing.Font("Arial", 12F);
            this._cellBurstThreshold.Properties.Appearance.ForeColor = System.Drawing.Color.LightGray;
            this._cellBurstThreshold.Properties.Appearance.Options.UseBackColor = true;
            this._cellBurstThreshold.Properties.Appearance.Options.UseFont = true;
            this._cellBurstThreshold.Properties.Appearance.Options.UseForeColor = true;
            this._cellBurstThreshold.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Default;
            this._cellBurstThreshold.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this._cellBurstThreshold.Properties.Mask.EditMask = "[-+]?([0-9]*[.])?[0-9]+([eE][-+]?[0-9]+)?";
            this._cellBurstThreshold.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this._cellBurstThreshold.Properties.Mask.ShowPlaceHolders = false;
            this._cellBurstThreshold.Properties.Name = "Properties";
            this._cellBurstThreshold.Properties.NullValuePromptShowForEmptyValue = true;
            this._cellBurstThreshold.Properties.ValidateOnEnterKey = true;
            this._cellBurstThreshold.Size = new System.Drawing.Size(77, 24);
            this._cellBurstThreshold.TabIndex = 19;
            this._cellBurstThreshold.Value = new decimal(new int[] {
            0,
            0,
            0,
            262144});
            // 
            // _cellBurstLabel
            // 
            this._cellBurstLabel.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
            this._cellBurstLabel.Appearance.ForeColor = System.Drawing.Color.White;
            this._cellBurstLabel.Appearance.Options.UseFont = true;
            this._cellBurstLabel.Appearance.Options.UseForeColor = true;
            this._cellBurstLabel.Location = new System.Drawing.Point(28, 27);
            this._cellBurstLabel.Name = "_cellBurstLabel";
            this._cellBurstLabel.Size = new System.Drawing.Size(109, 16);
            this._cellBurstLabel.TabIndex = 18;
            this._cellBurstLabel.Text = "Min Burst Intensity";
            // 
            // SsaProcDefImageChannelEditor
            // 
            this.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.ssaGroup);
            this.Controls.Add(this.Parameters);
            this.Controls.Add(this.Filters);
            this.Name = "SsaProcDefImageChannelEditor";
            this.Size = new System.Drawing.Size(300, 645);
            ((System.ComponentModel.ISupportInitialize)(this._refinementPanel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._segmentationPanel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._refinement.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._segTypesCombo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Parameters)).EndInit();
            this.Parameters.ResumeLayout(false);
            this.Parameters.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._segTypesPanel)).EndInit();
            this._segTypesPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Filters)).EndInit();
            this.Filters.ResumeLayout(false);
            this.Filters.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ssaGroup)).EndInit();
            this.ssaGroup.ResumeLayout(false);
            this.ssaGroup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._cellBurstThreshold.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Designer-created controls; the constructor and the handlers in this class use them
        /// directly.
        /// </summary>
        private MinMaxEditor _eccentricityFilter;
        private MinMaxEditor _burstRateFilter;
        private MinMaxEditor _meanIntensityFilter;
        private DevExpress.XtraEditors.PanelControl _refinementPanel;
        private DevExpress.XtraEditors.PanelControl _segmentationPanel;
        private SnComboBoxEdit _refinement;
        private MinMaxEditor _areaFilter;
        private DevExpress.XtraEditors.LabelControl _burstRateLabel;
        private DevExpress.XtraEditors.LabelControl _meanIntensityLabel;
        private DevExpress.XtraEditors.LabelControl _eccentricityLabel;
        private DevExpress.XtraEditors.LabelControl _areaLabel;
        private SegmentationTypeComboBox _segTypesCombo;
        /// <summary>
        /// Hidden by InitEngineDef whenever a colour definition is loaded.
        /// </summary>
        private Solletra.Win.Controls.InformationBalloon _infoBalloonWithImage;
        private DevExpress.XtraEditors.GroupControl Parameters;
        private DevExpress.XtraEditors.GroupControl Filters;
        private MinMaxEditor _burstStrengthFilter;
        private MinMaxEditor _burstDurationFilter;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl _burstDurationLabel;
        private DevExpress.XtraEditors.GroupControl ssaGroup;
        private SnSpinEdit _cellBurstThreshold;
        private DevExpress.XtraEditors.LabelControl _cellBurstLabel;
        private DevExpress.XtraEditors.PanelControl _segTypesPanel;
        private SnSimpleButton _cellTraceGraphButton;
        /// <summary>
        /// Null when no definition is loaded or it has no Color1; every method that uses it checks
        /// for this or runs only after such a check.
        /// </summary>
        ColorEngDef _colorEngDef { get { return _engDef?.Color1; } }
    }
}
