/*
 * Edits a color segmentation engine definition through a panel of controls: a segmentation type
 * picker with a sub-editor for each type, a refinement picker with its editor, two cleanup spin
 * boxes and four min/max object filters. LoadContext stores the definition, read-only flag and
 * available segmentation types. It detaches the control handlers, fills every control from the
 * definition, then reattaches the handlers. After that, each handler writes its control's value
 * into the shared _engDef and raises ProcDefChanged. Child editors report their own changes
 * through ChildProcDefChanged, and segmentation editors are cached per type so switching back to a
 * type reuses its earlier editor.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Win.Analysis.Previews.Controls;
using Solletra.IncuCyte.Win.Controls;
using Solletra.IncuCyte.Win.Jobs.SegmentColor;
using Solletra.Messaging;
using Solletra.Win.Controls;
using DevExpress.Utils;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs.SegmentColor.SegmentationTypes;
using Solletra.IncuCyte.Win.UserMessaging;
using Solletra.IncuCyte.Win.Properties;


namespace Solletra.IncuCyte.Win.Jobs.SegmentColor
{
    [System.ComponentModel.DefaultEvent("ChildValueChanged")]
    public partial class BasicColorProcDefImageChannelEditor : Solletra.IncuCyte.Win.Controls.IcControlBase, IProcDefChannelEditor, IProcDefChanged
    {
        /// <summary>
        /// Starts as an empty lambda so the handlers below can invoke it directly, without a null
        /// check, even when nothing has subscribed.
        /// </summary>
        public event System.Action ProcDefChanged = () => { };
        private ColorEngDef _engDef;
        private bool _readOnly;
        private IEnumerable<ColorSegmentationType> _segTypes;
        /// <summary>
        /// Holds the current visibility of the refinement, cleanup and filter controls so they are
        /// only toggled when the value actually changes; it starts true because the designer shows
        /// them.
        /// </summary>
        private bool _controlsUnderSegmentationVisible = true;
        /// <summary>
        /// Editors keyed by segmentation type. InitializeSegmentationControlList clears it on every
        /// load, and CreateSegmentationTypeEditor fills in entries the first time each type is
        /// selected.
        /// </summary>
        private Dictionary<ColorSegmentationType, Control>_segmentationControlList = new Dictionary<ColorSegmentationType, Control>();
        private SuperToolTip _segmentationInfoTooltip, _seedGrowTooltip, _segmentationTypeTooltip;
        /// <summary>
        /// Starting values written into the definition the first time a surface-fit or top-hat type
        /// is selected and no cached editor exists for it.
        /// </summary>
        private float defaultSurfaceFitRadius = 1000, defaultTopHatThreshold = 2;
        /// <summary>
        /// Last units passed to SetUnits. They are reapplied each time a segmentation editor is
        /// shown, so a newly switched editor displays the same units.
        /// </summary>
        private string _currColorUnits = "CU";
        /// <summary>
        /// Snapshot of the segmentation settings taken at load. Newly created editors for other
        /// types reset the definition's radius, threshold and hysteresis factor from it.
        /// </summary>
        private ColorSegmentationEngDef _defaultColorSegEngDef;
        /// <summary>
        /// The segmentation editor currently in the panel; its ProcDefChanged subscription is
        /// removed before another editor replaces it.
        /// </summary>
        private Control _segmentationControl;

        /// <summary>
        /// Sets the ranges and step sizes of the filter and cleanup editors; eccentricity is
        /// bounded to 1 and steps by 0.05.
        /// </summary>
        public BasicColorProcDefImageChannelEditor()
        {
            _areaEditor.SetBounds(IncuCyteConstants.AreaNudUpperBound);
            _areaEditor.SetIncrement(5);
            _integratedIntensityEditor.SetBounds(IncuCyteConstants.IntegratedIntensityNudUpperBound);
            _integratedIntensityEditor.SetIncrement(20);
            _meanIntensityEditor.SetIncrement(5);
            // Replaces the designer's hole-fill maximum of 100, so in practice hole fill has no
            // upper cap.
            _holeFill.MaxValue = decimal.MaxValue;
            _eccentricityEditor.SetBounds(1);
            _eccentricityEditor.SetIncrement(0.05f);
            _eccentricityEditor.SetMode(LookMode.Spin);

        }

        /// <summary>
        /// Must run after _segTypes is assigned, because the segmentation info text depends on
        /// whether any available type does not make a mask.
        /// </summary>
        private void InitializeTooltips()
        {
            var segTooltips =
                ZoomInfoBubble.ProcDefs.ColorSegmentation.ColorSegmentationInfo(_segTypes.Any(x => !x.MakesMask));
            _segmentationInfoTooltip =
                ControlExtensions.CreateSuperTip(segTooltips.Text, segTooltips.Title, icon: SuperToolTipSetupArgs.DefaultImageTypeIcon);
            _seedGrowTooltip =
                ControlExtensions.CreateSuperTip(ZoomInfoBubble.ProcDefs.ColorSegmentation.SeedAndGrowInfo.Text, ZoomInfoBubble.ProcDefs.ColorSegmentation.SeedAndGrowInfo.Title, icon: SuperToolTipSetupArgs.DefaultImageTypeIcon);
            _seedGrowTooltip.Items.Add(new ToolTipSeparatorItem());
            // Adds a half-size copy of the seed-and-grow image; a 400x300 resource, for example,
            // is shown at 200x150.
            _seedGrowTooltip.Items.Add(new ToolTipItem() { Image = new Bitmap(Resources.Seed_Grow_Color, Resources.Seed_Grow_Color.Width/2, Resources.Seed_Grow_Color.Height/2) });
            _refinement.SetSuperTip(RefinementInfo.Text, RefinementInfo.Title, icon: SuperToolTipSetupArgs.DefaultImageTypeIcon);
            _holeFill.SetSuperTip(ZoomInfoBubble.ProcDefs.CleanUpInfo.Text, ZoomInfoBubble.ProcDefs.CleanUpInfo.Title, icon: SuperToolTipSetupArgs.DefaultImageTypeIcon);
            _adjustSize.SetSuperTip(ZoomInfoBubble.ProcDefs.CleanUpInfo.Text, ZoomInfoBubble.ProcDefs.CleanUpInfo.Title, icon: SuperToolTipSetupArgs.DefaultImageTypeIcon);
        }

        /// <summary>
        /// Must attach exactly the handlers that StopObservingEvents detaches, or a handler would
        /// fire twice after the next LoadContext.
        /// </summary>
        private void StartObservingEvents()
        {
            _segTypesCombo.EditValueChanged += _segTypesCombo_EditValueChanged;
            _refinement.SelectedValueChanged += _refinement_SelectedValueChanged;
            _areaEditor.EditorChanged += _areaEditor_EditorChanged;
            _integratedIntensityEditor.EditorChanged += _integratedIntensityEditor_EditorChanged;
            _eccentricityEditor.EditorChanged += _eccentricityEditor_EditorChanged;
            _meanIntensityEditor.EditorChanged += _meanIntensityEditor_EditorChanged;
            _adjustSize.ValueChanged += _adjustSize_ValueChanged;
            _holeFill.ValueChanged += _holeFill_ValueChanged;
        }

        private void StopObservingEvents()
        {
            _segTypesCombo.EditValueChanged -= _segTypesCombo_EditValueChanged;
            _refinement.SelectedValueChanged -= _refinement_SelectedValueChanged;
            _areaEditor.EditorChanged -= _areaEditor_EditorChanged;
            _integratedIntensityEditor.EditorChanged -= _integratedIntensityEditor_EditorChanged;
            _eccentricityEditor.EditorChanged -= _eccentricityEditor_EditorChanged;
            _meanIntensityEditor.EditorChanged -= _meanIntensityEditor_EditorChanged;
            _adjustSize.ValueChanged -= _adjustSize_ValueChanged;
            _holeFill.ValueChanged -= _holeFill_ValueChanged;
        }

        /// <summary>
        /// The selection is written into the definition before the editor is built, because
        /// building an editor for a new type resets background defaults in that same definition.
        /// Visibility is updated and listeners notified only once the new editor is in place.
        /// </summary>
        private void SegmentationTypeSelectionChanged()
        {
            _engDef.SegmentationDef.SegmentationType = SegmentationComboBoxSelection;
            CreateSegmentationTypeEditor(_segmentationTypeTooltip);
            UpdateVisibilityBasedOnSegmentationType();
            ProcDefChanged();
        }

        /// <summary>
        /// Hides refinement, cleanup and filters when the selected type sets
        /// DisableNonSegmentationItems. Layout is suspended so the four visibility changes cause a
        /// single relayout.
        /// </summary>
        private void UpdateVisibilityBasedOnSegmentationType()
        {
            var newVisbilitValue = !SegmentationComboBoxSelection.DisableNonSegmentationItems;
            try {
                if (_controlsUnderSegmentationVisible != newVisbilitValue) {
                    _controlsUnderSegmentationVisible = newVisbilitValue;
                    SuspendLayout();

                    _refinementPanel.Visible = _controlsUnderSegmentationVisible;
                    _refinement.Visible = _controlsUnderSegmentationVisible;
                    _cleanupGroupControl.Visible = _controlsUnderSegmentationVisible;
                    Filters.Visible = _controlsUnderSegmentationVisible;
                }
            }
            finally {
                ResumeLayout();
            }
        }

        private void _cleanupEditor_ProcDefChanged()
        {
            ProcDefChanged();
        }

        private void _segTypesCombo_EditValueChanged(object sender, EventArgs e)
        {
            // The combo only drives the selection when back-sub types exist; otherwise the
            // selection is fixed to the hysteresis type.
            if (!HasAnyBackSub) { return; } // if sender is NoBacksub type segmentation combobox
            SegmentationTypeSelectionChanged();
        }

        private void _segTypesNoBacksubDropDown_SelectedValueChanged(object sender, EventArgs e)
        {
            if (HasAnyBackSub) { return; } // if sender is segmentation combobox with BacksubOptions
            SegmentationTypeSelectionChanged();
        }

        /// <summary>
        /// Returns without effect when there is no definition or no refinement definition. The
        /// refinement editor is rebuilt before the new type is stored.
        /// </summary>
        private void _refinement_SelectedValueChanged(object sender, System.EventArgs e)
        {
            if (_engDef == null || _engDef.RefinementDef == null) { return; }
            CreateRefinementTypeEditor();
            _engDef.RefinementDef.RefinementType = this.RefinementComboBoxSelection;
            ProcDefChanged();
        }

        private void _segmentation_SelectedValueChanged(object sender, System.EventArgs e)
        {
            if (_engDef == null || _engDef.SegmentationDef == null) { return; }
            CreateSegmentationTypeEditor(_segmentationTypeTooltip);
            _engDef.SegmentationDef.SegmentationType = this.SegmentationComboBoxSelection;
            ProcDefChanged();
        }

        /// <summary>
        /// Listeners are notified on every change, but the definition is updated only when the text
        /// parses; invalid text leaves the previous hole-fill area in place.
        /// </summary>
        private void _holeFill_ValueChanged()
        {
            ProcDefChanged();
            if (_holeFill.IsValidInput) { _engDef.HoleFillArea = _holeFill.GetFloat(); }
        }

        private void _adjustSize_ValueChanged()
        {
            ProcDefChanged();
            if (_adjustSize.IsValidInput) { _engDef.SizeAdjustment = _adjustSize.GetInt32(); }
        }

        /// <summary>
        /// Each bound is handled the same way. When its box is checked and the input is valid, the
        /// value is written. When it is checked but invalid, the old value is kept. When it is
        /// unchecked, the bound is set to null.
        /// </summary>
        private void _meanIntensityEditor_EditorChanged()
        {
            ProcDefChanged();

            if (_meanIntensityEditor.MinChecked) {
                if (_meanIntensityEditor.Min.IsValidInput) {
                    this._engDef.ObjectFilters.MinMeanIntensity = _meanIntensityEditor.Min.GetFloat();
                }
            }
            else {
                this._engDef.ObjectFilters.MinMeanIntensity = null;
            }
            if (_meanIntensityEditor.MaxChecked ) {
                if (_meanIntensityEditor.Max.IsValidInput) {
                    this._engDef.ObjectFilters.MaxMeanIntensity = _meanIntensityEditor.Max.GetFloat();
                }
            }
            else {
                this._engDef.ObjectFilters.MaxMeanIntensity = null;
            }
        }

        /// <summary>
        /// Same min/max pattern as the mean intensity handler, applied to the eccentricity bounds.
        /// </summary>
        private void _eccentricityEditor_EditorChanged()
        {
            ProcDefChanged();

            if (_eccentricityEditor.MinChecked) {
                if (_eccentricityEditor.Min.IsValidInput) {
                    _engDef.ObjectFilters.MinEccentricity = _eccentricityEditor.Min.GetFloat();
                }
            }
            else {
                _engDef.ObjectFilters.MinEccentricity = null;
            }
            if (_eccentricityEditor.MaxChecked) {
                if (_eccentricityEditor.Max.IsValidInput) {
                    _engDef.ObjectFilters.MaxEccentricity = _eccentricityEditor.Max.GetFloat();
                }
            }
            else {
                _engDef.ObjectFilters.MaxEccentricity = null;
            }
        }

        /// <summary>
        /// Same min/max pattern, applied to the integrated intensity bounds.
        /// </summary>
        private void _integratedIntensityEditor_EditorChanged()
        {
            ProcDefChanged();

            if (_integratedIntensityEditor.MinChecked) {
                if (_integratedIntensityEditor.Min.IsValidInput) {
                    _engDef.ObjectFilters.MinIntegratedIntensity = _integratedIntensityEditor.Min.GetFloat();
                }
            }
            else {
                _engDef.ObjectFilters.MinIntegratedIntensity = null;
            }
            if (_integratedIntensityEditor.MaxChecked) {
                if (_integratedIntensityEditor.Max.IsValidInput) {
                    _engDef.ObjectFilters.MaxIntegratedIntensity = _integratedIntensityEditor.Max.GetFloat();
                }
            }
            else {
                _engDef.ObjectFilters.MaxIntegratedIntensity = null;
            }
        }

        /// <summary>
        /// Same min/max pattern, applied to the area bounds.
        /// </summary>
        private void _areaEditor_EditorChanged()
        {
            ProcDefChanged();
            if (_areaEditor.MinChecked) {
                if (_areaEditor.Min.IsValidInput) { _engDef.ObjectFilters.MinArea = _areaEditor.Min.GetFloat(); }
            }
            else {
                _engDef.ObjectFilters.MinArea = null;
            }
            if (_areaEditor.MaxChecked) {
                if (_areaEditor.Max.IsValidInput) { _engDef.ObjectFilters.MaxArea = _areaEditor.Max.GetFloat(); }
            }
            else {
                _engDef.ObjectFilters.MaxArea = null;
            }
        }

        /// <summary>
        /// Handlers are detached before the controls are filled, so programmatic changes during
        /// loading neither write back into aDef nor raise ProcDefChanged. Tooltips come first
        /// because InitEngineDef hands them to the combo and the segmentation editor.
        /// </summary>
        public void LoadContext(ColorEngDef aDef, bool readOnly, IEnumerable<ColorSegmentationType> segTypes)
        {
            _readOnly = readOnly;
            _engDef = aDef;
            _segTypes = segTypes;
            StopObservingEvents();
            InitializeTooltips();
            InitEngineDef();
            InitCleanup();
            InitFilters();
            StartObservingEvents();
        }

        /// <summary>
        /// True unless the selected type sets DisableObjectName; when nothing is selected it also
        /// returns true.
        /// </summary>
        public bool ObjectNameVisible =>
            this.SegmentationComboBoxSelection?.DisableObjectName != true;


        ColorSegmentationType HysteresisSegType => _segTypes.Where(s => s is HysteresisThresholdColorSegmentationType).FirstOrDefault();
        /// <summary>
        /// With back-sub types available, the selection is the combo's selected item, or null if
        /// nothing is selected. Otherwise it is the first hysteresis type in the list, or null if
        /// there is none.
        /// </summary>
        private ColorSegmentationType SegmentationComboBoxSelection => HasAnyBackSub ? ((ColorSegmentTypeDisplay)this._segTypesCombo.SelectedItem)?.SegmentationType : HysteresisSegType;
        private ColorRefinementType RefinementComboBoxSelection => (ColorRefinementType)_refinement.SelectedItem;
        private bool HasAnyBackSub => _segTypes.Where(s => s.BackSubOn).Any();
        /// <summary>
        /// Single throws unless _segTypes holds exactly one element, so this is only read when no
        /// back-sub type is present.
        /// </summary>
        private bool HasOnlyHysteresis => _segTypes.Single() is HysteresisThresholdColorSegmentationType;
        private bool HasOneOrLessSegTypes => _segTypes.Count() <= 1;

        /// <summary>
        /// Chooses between the two layouts. With back-sub types, the combo is shown, loaded and set
        /// to the stored type. When the only type is hysteresis, the combo panel stays hidden, the
        /// seed-and-grow tooltip is used, and the segmentation panel moves up into the combo's
        /// place.
        /// </summary>
        private void InitEngineDef()
        {
            if (_engDef == null) { return; }

            var backSubAvailable = HasAnyBackSub;
            _segTypesPanel.Visible = backSubAvailable;
            if (HasAnyBackSub) {
                _segTypesCombo.LoadContext(_segTypes);
                SetSegmentationType();
                _segTypesCombo.SuperTip = this._segmentationInfoTooltip;
            }
            else if (HasOnlyHysteresis)
            {
                this._segmentationTypeTooltip = this._seedGrowTooltip;
                _segmentationPanel.Location = _segTypesPanel.Location;
            }
            InitializeSegmentationControlList(this._segmentationTypeTooltip);
            UpdateVisibilityBasedOnSegmentationType();
            _refinement.Properties.Items.AddRange(ColorRefinementType.All.ToArray());
            // Uses the stored refinement type, or the first refinement type in the list when the
            // definition has none.
            this._refinement.SelectedItem = _engDef.RefinementDef != null ? this._engDef.RefinementDef.RefinementType : _refinement.Properties.Items[0];
            CreateRefinementTypeEditor();
            this._infoBalloonWithImage.Visible = false;
        }

        private void InitCleanup()
        {
            _adjustSize.SetInt(_engDef.SizeAdjustment);
            _holeFill.SetFloat(_engDef.HoleFillArea);
        }

        private void SetSegmentationType()
        {
            // Matches the stored type to a combo entry by its Description text.
            _segTypesCombo.SetSegmentationType(_engDef.SegmentationDef.SegmentationType.Description);
        }

        private void InitializeSegmentationControlList(SuperToolTip containerDefinedTooltip)
        {
	        // Takes a copy of the loaded segmentation settings before any type switch can
	        // overwrite them in _engDef.
	        _defaultColorSegEngDef = new ColorSegmentationEngDef(_engDef.SegmentationDef.SegmentationType.TypeCode,
		        _engDef.SegmentationDef.BackgroundThreshold1, _engDef.SegmentationDef.HysteresisFactor,
		        _engDef.SegmentationDef.BackgroundSubRadius, _engDef.SegmentationDef.ReadOnly);
            ChildProcDefChanged();

            _segmentationControlList.Clear();
            // Seeds the cache with the editor for the loaded type, so that type keeps its stored
            // values instead of receiving the type defaults.
            _segmentationControlList[this.SegmentationComboBoxSelection] = _engDef.SegmentationDef.CreateLoadedEditor(SegmentationComboBoxSelection.TypeCode, containerDefinedTooltip);
            CreateSegmentationTypeEditor(containerDefinedTooltip);
        }

        private void CreateSegmentationTypeEditor(SuperToolTip containerDefinedTooltip)
        {
            // Unhooks the outgoing editor so its later changes no longer raise this control's
            // ProcDefChanged.
            if (this._segmentationControl is IProcDefChanged previousEditor) {
                previousEditor.ProcDefChanged -= ChildProcDefChanged;
            }
            // A type seen for the first time gets defaults. Switching to TopHatBackSub sets the
            // threshold to 2 and takes the radius from the snapshot. SurfaceFitBackSub or
            // NoMaskSurfaceFit sets the radius to 1000 and takes the threshold from the snapshot.
            // Any other type takes both values from the snapshot.
            if (!_segmentationControlList.ContainsKey(this.SegmentationComboBoxSelection)) {
                var code = this.SegmentationComboBoxSelection.TypeCode;
                _engDef.SegmentationDef.BackgroundSubRadius =
                    (code == ColorSegmentationTypeCode.SurfaceFitBackSub || code == ColorSegmentationTypeCode.NoMaskSurfaceFit)
                        ? defaultSurfaceFitRadius
                        : _defaultColorSegEngDef.BackgroundSubRadius;
                _engDef.SegmentationDef.BackgroundThreshold1 = 
                    (code == ColorSegmentationTypeCode.TopHatBackSub) ? defaultTopHatThreshold : _defaultColorSegEngDef.BackgroundThreshold1;
                _engDef.SegmentationDef.HysteresisFactor = _defaultColorSegEngDef.HysteresisFactor;
                ChildProcDefChanged();
                _segmentationControlList[this.SegmentationComboBoxSelection] = _engDef.SegmentationDef.CreateLoadedEditor(code, containerDefinedTooltip);
            }
            Control ctr = null;
            // Returns without changing the panel when no editor can be found for the selection.
            if (!_segmentationControlList.TryGetValue(this.SegmentationComboBoxSelection, out ctr)) { return; }
            try {
                _segmentationPanel.SuspendLayout();
                if (ctr is IProcDefChanged newEditor) {
                    newEditor.ProcDefChanged += ChildProcDefChanged;
                }
                this._segmentationPanel.Controls.Clear();
                this._segmentationPanel.Controls.Add(ctr);
                ctr.Top = 0;
                // Docked left in an auto-sized panel, so the panel grows or shrinks to fit each
                // editor.
                ctr.Dock = DockStyle.Left;
                _segmentationPanel.AutoSize = true; 
            }
            finally {
                _segmentationPanel.ResumeLayout();
            }
            _segmentationControl = ctr;

	        // Passes the stored units to the new editor, since it was created without them.
	        SetUnits(_currColorUnits);
        }

        /// <summary>
        /// Detaches every existing refinement editor before clearing the panel, then builds and
        /// adds an editor for the selected refinement type.
        /// </summary>
        private void CreateRefinementTypeEditor()
        {
            try
            {
                foreach (Control control in _refinementPanel.Controls)
                {
                    (control as IProcDefChanged).ProcDefChanged -= ChildProcDefChanged;
                }
                this._refinementPanel.Controls.Clear();

                var control1 = CreateLoadedEditor(RefinementComboBoxSelection.TypeCode);
                this._refinementPanel.SuspendLayout();
                this._refinementPanel.Controls.Add(control1);
            }
            finally { _refinementPanel.ResumeLayout(); }
        }

        /// <summary>
        /// EdgeSplit editors are subscribed and loaded with the refinement definition. None returns
        /// an editor with no subscription. Any other code throws UnexpectedCaseException.
        /// </summary>
        private Control CreateLoadedEditor(ColorRefinementTypeCode code)
        {
	        switch (code)
	        {
		        case ColorRefinementTypeCode.EdgeSplit:
			        var edgeSplit = new EdgeSplitRefinementEditorControl();
			        edgeSplit.ProcDefChanged += ChildProcDefChanged;
			        edgeSplit.LoadContext(this._engDef.RefinementDef);
			        return edgeSplit;
		        case ColorRefinementTypeCode.None:
			        return new NoRefinementEditorControl();
                default:
				    throw new UnexpectedCaseException(code);
            }
        }

        private void ChildProcDefChanged()
        {
            ProcDefChanged();
        }

        private void InitFilters()
        {
            // Without object filters, the four min/max editors keep their constructor defaults.
            var filters = _engDef.ObjectFilters;
            if (filters == null) { return; }
            _areaEditor.LoadContext(filters.MinArea, filters.MaxArea, _readOnly);
            _eccentricityEditor.LoadContext(filters.MinEccentricity, filters.MaxEccentricity, _readOnly);
            _integratedIntensityEditor.LoadContext(filters.MinIntegratedIntensity, filters.MaxIntegratedIntensity, _readOnly);
            _meanIntensityEditor.LoadContext(filters.MinMeanIntensity, filters.MaxMeanIntensity, _readOnly);
        }

        /// <summary>
        /// A preview is valid only when a segmentation type can be resolved from the combo or the
        /// hysteresis fallback.
        /// </summary>
        public bool ValidPreview()
        {
            if (SegmentationComboBoxSelection==null ) { return false; }
            return true;
        }

        /// <summary>
        /// Returns the same result as ValidPreview.
        /// </summary>
        public bool ValidSave()
        {
            if (this.ValidPreview()) { return true; }
            return false;
        }

        /// <summary>
        /// Builds the edge-split explanation anew on every read; it is used for the refinement
        /// combo's tooltip.
        /// </summary>
        private InfoBubbleExplanation RefinementInfo
        {
            get
            {
                var sb = new StringBuilder();
                sb.AppendLine(
                    "Edge Split is recommended for separating closely-spaced objects at the weak signal points between them.  Making the Edge Sensitivity number larger will cause more splits to be made.");
                sb.AppendLine();
                return new InfoBubbleExplanation("Edge Split", sb.ToString());
            }
        }

        /// <summary>
        /// Units are stored even when the current editor does not accept them, so a later editor
        /// that does accept them still receives them.
        /// </summary>
        public void SetUnits(string units)
        {
            _currColorUnits = units;
            (_segmentationControl as ISupportThresholdColorUnits)?.SetColorUnits(units);
        }

        private void _refinementPanel_Paint(object sender, PaintEventArgs e)
        {

        }

        private void _areaLabel_Click(Object sender, EventArgs e)
        {

        }
    }
}
