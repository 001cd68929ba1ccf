/*
 * A DevExpress WinForms control that edits the phase-channel neurite analysis settings of an
 * NtProcDef and writes each user change straight into its EngineDef. LoadContext stores the
 * definition, model types, read-only flag and selected training set. It then detaches the change
 * handlers, fills every control from the definition, and reattaches the handlers, so that loading
 * neither writes back nor raises ProcDefChanged. After that, each handler converts its control's
 * value into the engine's units, stores it, and raises ProcDefChanged. The validation and
 * retraining queries read the selected segmentation mode, the phase model and the phase model
 * stack set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.Utils;
using Solletra.IncuCyte.Models.Domain.Analysis.NeuroTrack.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks;
using Solletra.IncuCyte.Win.Controls;
using Solletra.IncuCyte.Win.UserMessaging;
using Solletra.IncuCyte.Models.Domain.Analysis.NeuroTrack.SegmentNeurites.Filters;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.Win.Controls;

namespace Solletra.IncuCyte.Win.Jobs.Neurite
{
    /// <summary>
    /// Phase-only channel editor; every value it shows or writes lives in _procDef.EngineDef, so it
    /// holds no setting state of its own beyond the context passed to LoadContext.
    /// </summary>
    public class NogPhaseProcDefImageChannelEditor : IcControlBase, IProcDefChannelEditor
    {
        /// <summary>
        /// Definition being edited. The handlers dereference it, and they are attached only inside
        /// LoadContext after this field is assigned.
        /// </summary>
        private NtProcDef _procDef;
        /// <summary>
        /// Training image stack set passed to LoadContext; it is returned by
        /// SelectedTrainingImageStackSet and PhaseTrainingStackSet and feeds the retraining checks.
        /// </summary>
        private ProcDefImageStackSet _selectedSet;
        /// <summary>
        /// Choices for the segmentation mode combo. When the definition stores no mode, InitParams
        /// selects the first element, so it must then hold at least one entry.
        /// </summary>
        private IEnumerable<Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs.PhaseModelType> _modelTypes;
        /// <summary>
        /// Passed on only to the area editor in InitFilters; the other controls are not switched by
        /// it here.
        /// </summary>
        private bool _readOnly;

        private User _currentUser;

        /// <summary>
        /// Container released in Dispose when disposing is true.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.GroupControl groupBox1;
        private DevExpress.XtraEditors.LabelControl label12;
        private DevExpress.XtraEditors.GroupControl groupBox3;
        private DevExpress.XtraEditors.GroupControl groupBox2;
        private Solletra.IncuCyte.Win.Controls.SnSpinEdit _adjustSize;
        private Solletra.Win.Controls.InformationBalloon _cleanUpInfoBalloon;
        private DevExpress.XtraEditors.LabelControl label8;
        private DevExpress.XtraEditors.LabelControl label7;
        private DevExpress.XtraEditors.LabelControl label1;
        private Solletra.IncuCyte.Win.Controls.MinMaxEditor _areaEditor;
        private Solletra.IncuCyte.Win.Controls.SnSpinEdit _holeFill;
        private Solletra.IncuCyte.Win.Controls.SnSpinEdit _minCellWidth;
        private DevExpress.XtraEditors.GroupControl _neuriteParamsGroupBox;
        private Solletra.Win.Controls.InformationBalloon _filteringInfo;
        private Solletra.Win.Controls.SnComboBoxEdit _neuriteFiltering;
        private DevExpress.XtraEditors.LabelControl label9;
        private Solletra.Win.Controls.InformationBalloon _segmentationModeInfoBalloon;
        private DevExpress.XtraEditors.LabelControl label2;
        private Solletra.Win.Controls.InformationBalloon _segmentationInfoBalloon;
        private DevExpress.XtraEditors.LabelControl label6;
        private Solletra.Win.Controls.SnSimpleTrackBarControl _modelAdjustment;
        private DevExpress.XtraEditors.LabelControl label5;
        private DevExpress.XtraEditors.LabelControl label4;
        private Solletra.Win.Controls.SnComboBoxEdit _modelType;
        private Solletra.Win.Controls.InformationBalloon _neuriteSensitivityInfo;
        private Solletra.Win.Controls.SnSimpleTrackBarControl _neuriteSensitivity;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl _neuriteSensitivityLabel;
        private Solletra.Win.Controls.InformationBalloon _neuriteWidthInfo;
        private Solletra.Win.Controls.SnComboBoxEdit _neuriteWidth;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl _modelAdjustmentTrackLbl;
        private DevExpress.XtraEditors.LabelControl _neuriteSensitivityTrackLbl;

        //  Events
        public event Action ProcDefChanged = () => { };
        
        /// <summary>
        /// Key event external system subscribes to. Is fired when the channel is turned on or off
        /// </summary>
        public event EventHandler ChannelTurnedOnChanged;

        /// <summary>
        /// The controls are used here without being created in this body, so they must already
        /// exist when it runs.
        /// </summary>
        public NogPhaseProcDefImageChannelEditor()
        {
            // Overrides the designer maximum of 100 with decimal.MaxValue, so the hole fill spin
            // edit imposes no practical upper limit.
            _holeFill.MaxValue = decimal.MaxValue; //disable 
           
            // The area bounds step by 5 and are limited by AreaNudUpperBound and 0.
            _areaEditor.SetIncrement(5f);
            _areaEditor.SetBounds(IncuCyteConstants.AreaNudUpperBound, 0);

            // The controller calls ModelAdjustmentTooltip each time the tip is shown, so the tip
            // always reflects the current slider position divided by 10.
            _modelAdjustment.ToolTipController = new Solletra.Win.Forms.SnTrackBarToolTipController(ModelAdjustmentTooltip);
            // The three cleanup editors share one tooltip, which describes all three settings
            // together.
            _holeFill.SetSuperTip(CleanUpInfo.Text, CleanUpInfo.Title, ToolTipIconType.WindLogo, null);
            _adjustSize.SetSuperTip(CleanUpInfo.Text, CleanUpInfo.Title, ToolTipIconType.WindLogo, null);
            _minCellWidth.SetSuperTip(CleanUpInfo.Text, CleanUpInfo.Title, ToolTipIconType.WindLogo, null);

            _modelType.SetSuperTip(SegmentationModeInfo.Text, SegmentationModeInfo.Title, ToolTipIconType.WindLogo, null);
            // The segmentation adjustment tip is attached to the caption label and to both end
            // labels ("Cells" and "Background") of the slider.
            label4.SetSuperTip(SegmentationAdjustmentInfo.Text, SegmentationAdjustmentInfo.Title, ToolTipIconType.WindLogo, null);
            label5.SetSuperTip(SegmentationAdjustmentInfo.Text, SegmentationAdjustmentInfo.Title, ToolTipIconType.WindLogo, null);
            label6.SetSuperTip(SegmentationAdjustmentInfo.Text, SegmentationAdjustmentInfo.Title, ToolTipIconType.WindLogo, null);

            _neuriteFiltering.SetSuperTip(NeuriteFilteringInfo.Text, NeuriteFilteringInfo.Title, ToolTipIconType.WindLogo, null);

            var sensitivityInfo = ZoomInfoBubble.ProcDefs.NeuriteSensitivityPhaseInfo;
            // The same sensitivity tip goes on the caption and on the "Less" and "More" end
            // labels.
            _neuriteSensitivityLabel.SetSuperTip(sensitivityInfo.Text, sensitivityInfo.Title, ToolTipIconType.WindLogo, null);
            labelControl2.SetSuperTip(sensitivityInfo.Text, sensitivityInfo.Title, ToolTipIconType.WindLogo, null);
            labelControl1.SetSuperTip(sensitivityInfo.Text, sensitivityInfo.Title, ToolTipIconType.WindLogo, null);
            _neuriteWidth.SetSuperTip(NeuriteWidthInfo.Text, NeuriteWidthInfo.Title, ToolTipIconType.WindLogo, null);
            // The tooltip, the slider display text and _neuriteSensitivityTrackLbl all use
            // GetDisplayNeuriteSensitivityValue, so the three always show the same number.
            _neuriteSensitivity.ToolTipController = new Solletra.Win.Forms.SnTrackBarToolTipController(NeuriteSensitivityToolTip);
            _neuriteSensitivity.SetDisplayTextDelegate((val) => GetDisplayNeuriteSensitivityValue(val));
        }

        /// <summary>
        /// Rebuilt on every access; the text is fixed.
        /// </summary>
        private Solletra.Messaging.InfoBubbleExplanation NeuriteWidthInfo
        {
            get
            {
                var sb = new StringBuilder();

                sb.AppendLine("Neurite Width tunes the detection to the size of the neurons.");
                return new Solletra.Messaging.InfoBubbleExplanation("Neurite Width", sb.ToString());
            }
        }

        private string NeuriteSensitivityToolTip()
        {
            return GetDisplayNeuriteSensitivityValue(_neuriteSensitivity.Value);
        }

        /// <summary>
        /// Maps slider positions 0..10 to 0.25..0.75 in steps of 0.05. For example, 0 gives 5/20 =
        /// 0.25, 5 gives 0.5 and 10 gives 0.75. The result is formatted with the current culture.
        /// </summary>
        private static string GetDisplayNeuriteSensitivityValue(int val)
        {
            return ((val + 5) / 20f).ToString();

        }

        /// <summary>
        /// Subscribing twice would run each handler twice per change. LoadContext always calls
        /// StopObservingEvents first, which keeps one subscription each.
        /// </summary>
        private void StartObservingEvents()
        {
            _modelType.SelectedValueChanged += _modelType_SelectedValueChanged;

            _modelAdjustment.ValueChanged += _modelAdjustment_ValueChanged;

            _holeFill.ValueChanged += _holeFill_ValueChanged;
            _adjustSize.ValueChanged += _adjustSize_ValueChanged;
            _minCellWidth.ValueChanged += _minCellWidth_ValueChanged;

            _neuriteFiltering.SelectedValueChanged += _neuriteFiltering_SelectedValueChanged;

            _areaEditor.EditorChanged += _areaEditor_EditorChanged;

            _neuriteWidth.SelectedValueChanged += _neuriteWidth_SelectedValueChanged;

           _neuriteSensitivity.ValueChanged += _neuriteSensitivity_ValueChanged;
        }

        void _neuriteSensitivity_ValueChanged(object sender, EventArgs e)
        {
            // Stores the complement of the displayed value, so the display and the stored value
            // sum to 1. Slider 0 stores 1 - 0.25 = 0.75 and slider 10 stores 0.25, so moving
            // toward "More" lowers the engine value. InitParams applies the inverse.
            _procDef.EngineDef.NeuritesSensitivityPhase = 1f - ((float)(_neuriteSensitivity.Value + 5) / (float)20);
            _neuriteSensitivityTrackLbl.Text = GetDisplayNeuriteSensitivityValue(_neuriteSensitivity.Value);
            ProcDefChanged();
        }

        void _neuriteWidth_SelectedValueChanged(object sender, EventArgs e)
        {
            // The selected item is one of the boxed ints 1, 2 or 4 added in InitParams; it is
            // stored as a float, for example 4 becomes 4.0.
            _procDef.EngineDef.NeuritesWidthPhase = Convert.ToSingle(_neuriteWidth.SelectedItem);
            ProcDefChanged();
        }

        /// <summary>
        /// Must mirror StartObservingEvents exactly; a handler left attached would fire during the
        /// programmatic sets in InitParams.
        /// </summary>
        private void StopObservingEvents()
        {
            _modelType.SelectedValueChanged -= _modelType_SelectedValueChanged;

            _modelAdjustment.ValueChanged -= _modelAdjustment_ValueChanged;

            _holeFill.ValueChanged -= _holeFill_ValueChanged;
            _adjustSize.ValueChanged -= _adjustSize_ValueChanged;
            _minCellWidth.ValueChanged -= _minCellWidth_ValueChanged;

            _neuriteFiltering.SelectedValueChanged -= _neuriteFiltering_SelectedValueChanged;

            _areaEditor.EditorChanged -= _areaEditor_EditorChanged;

            _neuriteWidth.SelectedValueChanged -= _neuriteWidth_SelectedValueChanged;
            _neuriteSensitivity.ValueChanged -= _neuriteSensitivity_ValueChanged;
        }

        void _nogNeuriteParametersEditor_ProcDefChanged()
        {
            ProcDefChanged();
        }

        private void _neuriteFiltering_SelectedValueChanged(object sender, EventArgs e)
        {
            // The items are NtNeuriteFilterType instances created in InitParams, so the cast
            // matches whatever the user picked.
            _procDef.EngineDef.FilterType = (NtNeuriteFilterType)_neuriteFiltering.SelectedItem;
            ProcDefChanged();
        }

        private void _areaEditor_EditorChanged()
        {
            // ProcDefChanged is raised before the new bounds are copied, so a listener that reads
            // the definition inside the event sees the bounds from before this edit.
            ProcDefChanged();

            // Each bound has three outcomes. Checked with valid input stores the float. Checked
            // with invalid input keeps the previous stored bound. Unchecked stores null, which
            // drops that bound.
            if (_areaEditor.MinChecked)
            {
                if (_areaEditor.Min.IsValidInput)
                {
                    _procDef.EngineDef.PhaseNeurites.ObjectFilters.MinArea = _areaEditor.Min.GetFloat();
                }
            }
            else
            {
                _procDef.EngineDef.PhaseNeurites.ObjectFilters.MinArea = null;
            }

            if (_areaEditor.MaxChecked)
            {
                if (_areaEditor.Max.IsValidInput)
                {
                    _procDef.EngineDef.PhaseNeurites.ObjectFilters.MaxArea = _areaEditor.Max.GetFloat();
                }
            }
            else
            {
                _procDef.EngineDef.PhaseNeurites.ObjectFilters.MaxArea = null;
            }
        }

        private void _holeFill_ValueChanged()
        {
            ProcDefChanged();
            // Invalid or partial text leaves the previous HoleFillArea unchanged, even though
            // ProcDefChanged has already been raised.
            if (_holeFill.IsValidInput)
            {
                _procDef.EngineDef.PhaseNeurites.HoleFillArea = _holeFill.GetFloat();
            }
        }

        private void _minCellWidth_ValueChanged()
        {
            ProcDefChanged();

            // Same rule as hole fill: the engine value only changes when the text parses.
            if (_minCellWidth.IsValidInput)
            {
                _procDef.EngineDef.MinCellsWidthPhase = _minCellWidth.GetFloat();
            }
        }

        private void _adjustSize_ValueChanged()
        {
            ProcDefChanged();
            if (_adjustSize.IsValidInput)
            {
                // Stored as an integer pixel count; the designer limits the spin edit to -10..10.
                _procDef.EngineDef.PhaseNeurites.SizeAdjustment = _adjustSize.GetInt32();
            }
        }

        private void _modelAdjustment_ValueChanged(object sender, EventArgs e)
        {
            // Stores the raw slider value (0..20), not the displayed value/10, with a floor of
            // 0.5. Slider 12 stores 12 and shows "1.2", while slider 0 stores 0.5. On reload,
            // Convert.ToInt32(0.5) rounds half to even, giving 0, so the slider returns to
            // position 0.
            _procDef.EngineDef.PhaseNeurites.ModelSizeAdjustment = Math.Max(0.5f, (float)_modelAdjustment.Value);
            _modelAdjustmentTrackLbl.Text = GetDisplayValue(_modelAdjustment.Value);
            ProcDefChanged();
        }

        private void _modelType_SelectedValueChanged(object sender, EventArgs e)
        {
            // The combo items come from _modelTypes, so the cast follows the element type of that
            // sequence.
            _procDef.EngineDef.PhaseNeurites.PhaseModel.PhaseModelType = (Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs.PhaseModelType)_modelType.SelectedItem;
            ProcDefChanged();
        }

        public void LoadContext(NtProcDef aProcDef, ProcDefImageStackSet selectedSet, IEnumerable<Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs.PhaseModelType> modelTypes, bool readOnly, User currentUser)
        {
            // The fields are assigned before the Init calls because those methods read _procDef,
            // _modelTypes and _readOnly.
            _readOnly = readOnly;
            _selectedSet = selectedSet;
            _procDef = aProcDef;
            _modelTypes = modelTypes;

            _currentUser = currentUser;
            
            // Detaching first means the control values set during initialization do not run the
            // handlers, which would otherwise write back into the definition and raise
            // ProcDefChanged.
            StopObservingEvents();

            //gui
            InitParams();
            InitCleanup();
            InitFilters();
            StartObservingEvents();
        }

        /// <summary>
        /// Initialize parameters
        /// </summary>
        private void InitParams()
        {
            // When PhaseNeurites is missing, the whole parameter block is skipped, and the combos
            // and sliders keep their designer defaults.
            if (_procDef.EngineDef?.PhaseNeurites != null)
            {
                var modelTypes = _modelTypes.ToArray();
                _modelType.Properties.Items.AddRange(modelTypes);
                // Falls back to the first model type when the phase model has none stored; that
                // fallback is not written into the definition here.
                _modelType.SelectedItem = _procDef.EngineDef.PhaseNeurites.PhaseModel.PhaseModelType != null ? _procDef.EngineDef.PhaseNeurites.PhaseModel.PhaseModelType : modelTypes[0];


                // Convert.ToInt32 rounds to the nearest integer with ties to even, so a stored 12
                // becomes position 12 and a stored 0.5 becomes position 0.
                _modelAdjustment.Value = Convert.ToInt32(_procDef.EngineDef.PhaseNeurites.ModelSizeAdjustment);
                _minCellWidth.SetFloat(_procDef.EngineDef.MinCellsWidthPhase);

                // The filter options are offered in the order None, Better, Best, and None is the
                // default when the definition has no filter type.
                List<NtNeuriteFilterType> filterTypes = new List<NtNeuriteFilterType>();
                filterTypes.Add(new NoFilterType());
                filterTypes.Add(new BetterFilterType());
                filterTypes.Add(new BestFilterType());
                _neuriteFiltering.Properties.Items.AddRange(filterTypes.ToArray());
                _neuriteFiltering.SelectedItem = _procDef.EngineDef.FilterType != null ? _procDef.EngineDef.FilterType : filterTypes[0];
                // The width choices are boxed ints. The stored width is converted to int before
                // selection, so a stored 2.0 selects the item 2.
                _neuriteWidth.Properties.Items.Add(1);
                _neuriteWidth.Properties.Items.Add(2);
                _neuriteWidth.Properties.Items.Add(4);
                _neuriteWidth.SelectedItem = Convert.ToInt32(_procDef.EngineDef.NeuritesWidthPhase);

                // Inverse of the sensitivity handler. Stored 0.75 gives (0.25 × 20) − 5 = 0,
                // stored 0.5 gives 5, and stored 0.25 gives 10.
                var val = ((1f - _procDef.EngineDef.NeuritesSensitivityPhase) * 20) - 5;

                // Rounding absorbs float error, for example 4.9999 becomes slider position 5.
                _neuriteSensitivity.Value = Convert.ToInt32(val);

                // Installed here rather than in the constructor. The track label is refreshed
                // right after because the handlers that update it are detached at this point.
                _modelAdjustment.SetDisplayTextDelegate((value) => GetDisplayValue(value));            
                _modelAdjustmentTrackLbl.Text = GetDisplayValue(_modelAdjustment.Value);
                _neuriteSensitivityTrackLbl.Text = GetDisplayNeuriteSensitivityValue(_neuriteSensitivity.Value);
            }
        }

        /// <summary>
        /// Initialize cleanup category
        /// </summary>
        private void InitCleanup()
        {
            // Copies the cleanup values into the spin edits; this reads PhaseNeurites directly,
            // without the null check used in InitParams.
            _adjustSize.SetInt(_procDef.EngineDef.PhaseNeurites.SizeAdjustment);
            _holeFill.SetFloat(_procDef.EngineDef.PhaseNeurites.HoleFillArea);
        }

        /// <summary>
        /// Gets the training image stack set currently selected in the training preview thumbnails.
        /// Used for determining if retraining is needed.
        /// </summary>
        private ProcDefImageStackSet SelectedTrainingImageStackSet
        {
            get { return _selectedSet; }
        }

        /// <summary>
        /// Initialize filters category
        /// </summary>
        private void InitFilters()
        {
            // With no PhaseNeurites or no ObjectFilters, the area editor is not loaded, and its
            // read-only state is not applied either.
            if (_procDef.EngineDef.PhaseNeurites == null || _procDef.EngineDef.PhaseNeurites.ObjectFilters == null)
            {
                return;
            }

            var filters = _procDef.EngineDef.PhaseNeurites.ObjectFilters;
            _areaEditor.LoadContext(filters.MinArea, filters.MaxArea, _readOnly);
        }

        #region IProcDefChannelEditor Members

        public Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs.ProcDef ProcDef
        {
            get { throw new NotSupportedException(); }
        }

        /// <summary>
        /// A preview only needs a segmentation mode to be selected; the other settings are not
        /// checked.
        /// </summary>
        public bool ValidPreview()
        {
            return _modelType.SelectedItem != null;
        }

        /// <summary>
        /// Saving depends only on whether the phase model stack set already holds phase model
        /// values.
        /// </summary>
        public bool ValidSave()
        {
            return _procDef.PhaseModelStackSet.HasPhaseModelValues;
        }

        public bool PhaseNeedsTraining()
        {
            return NeedsTraining();
        }

        /// <summary>
        /// Training is needed when either the phase model reports it for the selected mode or the
        /// stack set reports it for the selected training images. A null mode is passed through
        /// when nothing is selected.
        /// </summary>
        private bool NeedsTraining()
        {
            var imageStackSet = SelectedTrainingImageStackSet;

            var modelType = _modelType.SelectedItem != null
                                ? (Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs.PhaseModelType) _modelType.SelectedItem
                                : null;

            return _procDef.EngineDef.PhaseNeurites.PhaseModel.RequiresTraining(modelType, 125) ||
                _procDef.PhaseModelStackSet.RequiresTrainingDueToImageStack(imageStackSet);

        }

        /// <summary>
        /// returns the value that governs the behavior of this IncuCyte client regarding showing warnings for if retraining is needed to save the PhaseModels in the _procDef.
        /// Possibilities are: no warning needed, show warning but always save, show warning but always NOT save.
        /// </summary>
        public PhaseRetrainingResponse GetPhaseRetrainingResponse()
        {
            // Returns PhaseRetrainingResponse.False without consulting the model when there is no
            // engine definition, no PhaseNeurites, the phase channel is off, or there is no stack
            // set. Otherwise the decision is delegated with the NeuroTrack job type.
            return
                _procDef.EngineDef == null || _procDef.EngineDef.PhaseNeurites == null || !_procDef.EngineDef.PhaseNeuritesOn
                    || _procDef.PhaseModelStackSet == null ? PhaseRetrainingResponse.False :
                    PhaseRetrainingResponse.GetPhaseRetrainingResponse(
                        JobTypeCode.NeuroTrack.ToJobType(),
                        SelectedTrainingImageStackSet, _procDef.EngineDef.PhaseNeurites.PhaseModel,
                        _procDef.PhaseModelStackSet);
        }

        /// <summary>
        /// Is fired when the channel is turned on or off
        /// </summary>
        protected virtual void OnChannelTurnedOnChanged(EventArgs args)
        {
            // Raises the event only when at least one handler is subscribed.
            if (ChannelTurnedOnChanged != null) ChannelTurnedOnChanged(this, args);
        }
        
        #endregion

        /// <summary>
        /// Returns image stack sets filtered by the channels that are on
        /// </summary>    
        public IEnumerable<ProcDefImageStackSet> FilterByChannelsOnOff(IEnumerable<ProcDefImageStackSet> unfilteredPreviewImageStackSets)
        {
            //query for ones where the phase channel is on (that's the only channel in this editor)
            return unfilteredPreviewImageStackSets.Where(s => (s.Channels.Phase.On));
        }

        /// <summary>
        /// There is no per-stack-set state in this editor, so a selection change needs no work
        /// here.
        /// </summary>
        public void HandleImageStackSetSelectedChanged(ProcDefImageStackSet stackSet)
        {
            //nothing to do here
        }

        public bool ValidTagNames()
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Called by the tooltip controller of the trackbar, to get the call to get the string value for the tooltip.
        /// </summary>
        private string ModelAdjustmentTooltip()
        {
            return GetDisplayValue(_modelAdjustment.Value);
        }

        /// <summary>
        /// Turns a slider position into the displayed factor, for example 0..20 becomes "0".."2"
        /// and 7 becomes "0.7", using the current culture.
        /// </summary>
        private static string GetDisplayValue(int value)
        {
            return (value / 10f).ToString();
        }

        /// <summary>
        /// Exposes the same set passed to LoadContext, which is also the set used by the retraining
        /// checks.
        /// </summary>
        public ProcDefImageStackSet PhaseTrainingStackSet
        {
            get { return SelectedTrainingImageStackSet; }
        }

        /// <summary>
        /// Rebuilt on each access. It feeds the shared tooltip of the hole fill, adjust size and
        /// min cell width editors.
        /// </summary>
        private Solletra.Messaging.InfoBubbleExplanation CleanUpInfo
        {
            get
            {
                var sb = new StringBuilder();

                sb.AppendLine("-  Hole Fill:   removes any holes in the cell body mask that are smaller than the area specified");
                sb.AppendLine("-  Adjust Size:  grows (if positive) or shrinks the mask by the specified number of pixels");
                sb.AppendLine("-  Min Cell Width:  defines the size at which cell bodies transition into neurites");
                sb.AppendLine();
          
                return new Solletra.Messaging.InfoBubbleExplanation("Cleanup Parameters", sb.ToString());
            }
        }

        /// <summary>
        /// Text for the segmentation mode combo tooltip, set in the constructor.
        /// </summary>
        private Solletra.Messaging.InfoBubbleExplanation SegmentationModeInfo
        {
            get
            {
                var sb = new StringBuilder();
                sb.AppendLine("-  The image segmentation is done to distinguish cell bodies from background and neurites.");
                sb.AppendLine("            + Individual bodies are not separated, but clusters of bodies (1 or more) are identified and counted");
                sb.AppendLine("-  Two segmentation modes are available, one that prioritizes brightness, the other texture.");
                sb.AppendLine("            + Results will vary with cell type");
                sb.AppendLine("            + Brightness:   generally works better for primary rat cortical neurites");
                sb.AppendLine("            + Texture:   generally works better for Neuro-2a neuroblastoma neurites");
                return new Solletra.Messaging.InfoBubbleExplanation("Segmentation Mode", sb.ToString());
            }
        }

        /// <summary>
        /// Tooltip text shared by the segmentation adjustment caption and its end labels.
        /// </summary>
        private Solletra.Messaging.InfoBubbleExplanation SegmentationAdjustmentInfo
        {
            get
            {
                var sb = new StringBuilder();
                sb.AppendLine("Use this slider to adjust the trained parameters to bias the results toward more background or more cells.");
                sb.AppendLine();
                return new Solletra.Messaging.InfoBubbleExplanation("Segmentation Adjustment", sb.ToString());
            }
        }

        /// <summary>
        /// Tooltip text for the filtering combo. Its three entries match the three filter types
        /// added in InitParams.
        /// </summary>
        private Solletra.Messaging.InfoBubbleExplanation NeuriteFilteringInfo
        {
            get
            {
                var sb = new StringBuilder();

                sb.AppendLine("Filtering reduces the masking of small vessel imperfections and debris.");
                sb.AppendLine("     - None:  use only for very clean cultures and vessels");
                sb.AppendLine("     - Better (Fast):  faster processing at the expense of losing detection of very fine neurites; may be sufficient for cells with thick or high-contrast neurites;");
                sb.AppendLine("       also can be useful for vessels with many imperfections or debris");
                sb.AppendLine("     - Best (Slower): longer processing time, but the most sensitive filter setting to ensure detection of very fine neurites");
                return new Solletra.Messaging.InfoBubbleExplanation("Neurite Filtering", sb.ToString());
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The components container is released only on explicit disposal; base.Dispose runs in
            // both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds four stacked group boxes: segmentation, cleanup, area filters and neurite
        /// parameters. It also sets the ranges the handlers rely on: min cell width 0..100, adjust
        /// size -10..10, segmentation adjustment slider 0..20 and sensitivity slider 0..10. The
        /// info balloons are hidden, and the tooltips set in the constructor carry that text
        /// instead.
        /// </summary>
        protected override void InitializeComponent()
        {
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem1 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem2 = new DevExpress.Utils.ToolTipTitleItem();
            this.groupBox2 = new DevExpress.XtraEditors.GroupControl();
            this._minCellWidth = new Solletra.IncuCyte.Win.Controls.SnSpinEdit();
            this._adjustSize = new Solletra.IncuCyte.Win.Controls.SnSpinEdit();
            this._cleanUpInfoBalloon = new Solletra.Win.Controls.InformationBalloon();
            this._holeFill = new Solletra.IncuCyte.Win.Controls.SnSpinEdit();
            this.label8 = new DevExpress.XtraEditors.LabelControl();
            this.label7 = new DevExpress.XtraEditors.LabelControl();
            this.label1 = new DevExpress.XtraEditors.LabelControl();
            this.groupBox1 = new DevExpress.XtraEditors.GroupControl();
            this._modelAdjustmentTrackLbl = new DevExpress.XtraEditors.LabelControl();
            this._segmentationModeInfoBalloon = new Solletra.Win.Controls.InformationBalloon();
            this._modelType = new Solletra.Win.Controls.SnComboBoxEdit();
            this.label2 = new DevExpress.XtraEditors.LabelControl();
            this._segmentationInfoBalloon = new Solletra.Win.Controls.InformationBalloon();
            this.label6 = new DevExpress.XtraEditors.LabelControl();
            this._modelAdjustment = new Solletra.Win.Controls.SnSimpleTrackBarControl();
            this.label5 = new DevExpress.XtraEditors.LabelControl();
            this.label4 = new DevExpress.XtraEditors.LabelControl();
            this.groupBox3 = new DevExpress.XtraEditors.GroupControl();
            this._areaEditor = new Solletra.IncuCyte.Win.Controls.MinMaxEditor();
            this.label12 = new DevExpress.XtraEditors.LabelControl();
            this._neuriteParamsGroupBox = new DevExpress.XtraEditors.GroupControl();
            this._neuriteSensitivityTrackLbl = new DevExpress.XtraEditors.LabelControl();
            this._neuriteSensitivityInfo = new Solletra.Win.Controls.InformationBalloon();
            this._neuriteSensitivity = new Solletra.Win.Controls.SnSimpleTrackBarControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this._neuriteSensitivityLabel = new DevExpress.XtraEditors.LabelControl();
            this._neuriteWidthInfo = new Solletra.Win.Controls.InformationBalloon();
            this._neuriteWidth = new Solletra.Win.Controls.SnComboBoxEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this._filteringInfo = new Solletra.Win.Controls.InformationBalloon();
            this._neuriteFiltering = new Solletra.Win.Controls.SnComboBoxEdit();
            this.label9 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox2)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._minCellWidth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._adjustSize.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._holeFill.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox1)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._modelType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox3)).BeginInit();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._neuriteParamsGroupBox)).BeginInit();
            this._neuriteParamsGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._neuriteWidth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._neuriteFiltering.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox2
            // 
            this.groupBox2.Appearance.BorderColor = System.Drawing.Color.Transparent;
            this.groupBox2.Appearance.Options.UseBorderColor = true;
            this.groupBox2.AppearanceCaption.Font = new System.Drawing.Font("Arial", 12F);
            this.groupBox2.AppearanceCaption.ForeColor = System.Drawing.Color.White;
            this.groupBox2.AppearanceCaption.Options.UseFont = true;
            this.groupBox2.AppearanceCaption.Options.UseForeColor = true;
            this.groupBox2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.groupBox2.Controls.Add(this._minCellWidth);
            this.groupBox2.Controls.Add(this._adjustSize);
            this.groupBox2.Controls.Add(this._cleanUpInfoBalloon);
            this.groupBox2.Controls.Add(this._holeFill);
            this.groupBox2.Controls.Add(this.label8);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Location = new System.Drawing.Point(0, 146);
            this.groupBox2.LookAndFeel.UseDefaultLookAndFeel = false;
            this.groupBox2.LookAndFeel.UseWindowsXPTheme = true;
            this.groupBox2.Margin = new System.Windows.Forms.Padding(0);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox2.Size = new System.Drawing.Size(276, 118);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.Text = "Cleanup";
            this.groupBox2.UseDisabledStatePainter = false;
            // 
            // _minCellWidth
            // 
            this._minCellWidth.Increment = new decimal(new int[] { 1, 0, 0, 0 });
            this._minCellWidth.IsFloatValue = true;
            this._minCellWidth.Location = new System.Drawing.Point(149, 80);
            this._minCellWidth.MaxValue = new decimal(new int[] { 100, 0, 0, 0 });
            this._minCellWidth.MinValue = new decimal(new int[] { 0, 0, 0, 0 });
            this._minCellWidth.Mode = Solletra.IncuCyte.Win.Controls.LookMode.Text;
            this._minCellWidth.Name = "_minCellWidth";
            this._minCellWidth.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this._minCellWidth.Properties.Appearance.BackColor = System.Drawing.Color.DimGray;
            this._minCellWidth.Properties.Appearance.Font = new System.Drawing.Font("Arial", 12F);
            this._minCellWidth.Properties.Appearance.ForeColor = System.Drawing.Color.LightGray;
            this._minCellWidth.Properties.Appearance.Options.UseBackColor = true;
            this._minCellWidth.Properties.Appearance.Options.UseFont = true;
            this._minCellWidth.Properties.Appearance.Options.UseForeColor = true;
            this._minCellWidth.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Default;
            this._minCellWidth.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this._minCellWidth.Properties.Mask.EditMask = "[-+]?([0-9]*[.])?[0-9]+([eE][-+]?[0-9]+)?";
            this._minCellWidth.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this._minCellWidth.Properties.Mask.ShowPlaceHolders = false;
            this._minCellWidth.Properties.Name = "Properties";
            this._minCellWidth.Properties.NullValuePromptShowForEmptyValue = true;
            this._minCellWidth.Properties.ValidateOnEnterKey = true;
            this._minCellWidth.Size = new System.Drawing.Size(77, 24);
            this._minCellWidth.TabIndex = 5;
            this._minCellWidth.Value = new decimal(new int[] { 0, 0, 0, 262144 });
            // 
            // _adjustSize
            // 
            this._adjustSize.Increment = new decimal(new int[] { 1, 0, 0, 0 });
            this._adjustSize.IsFloatValue = false;
            this._adjustSize.Location = new System.Drawing.Point(149, 51);
            this._adjustSize.MaxValue = new decimal(new int[] { 10, 0, 0, 0 });
            this._adjustSize.MinValue = new decimal(new int[] { 10, 0, 0, -2147483648 });
            this._adjustSize.Mode = Solletra.IncuCyte.Win.Controls.LookMode.Spin;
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
            this._adjustSize.Properties.Mask.EditMask = "[-+]?([0-9]*[.])?[0-9]+([eE][-+]?[0-9]+)?";
            this._adjustSize.Properties.Name = "Properties";
            this._adjustSize.Properties.ValidateOnEnterKey = true;
            this._adjustSize.Size = new System.Drawing.Size(77, 24);
            this._adjustSize.TabIndex = 3;
            this._adjustSize.Value = new decimal(new int[] { 0, 0, 0, 0 });
            // 
            // _cleanUpInfoBalloon
            // 
            this._cleanUpInfoBalloon.Appearance.BackColor = System.Drawing.Color.FromArgb(104, 104, 104);
            this._cleanUpInfoBalloon.Appearance.Options.UseBackColor = true;
            this._cleanUpInfoBalloon.BalloonText = "";
            this._cleanUpInfoBalloon.BalloonTitle = "";
            this._cleanUpInfoBalloon.ContentImage = null;
            this._cleanUpInfoBalloon.CustomIcon = null;
            this._cleanUpInfoBalloon.Icon = DevExpress.Utils.ToolTipIconType.Hand;
            this._cleanUpInfoBalloon.IconSize = DevExpress.Utils.ToolTipIconSize.Large;
            this._cleanUpInfoBalloon.Location = new System.Drawing.Point(235, 25);
            this._cleanUpInfoBalloon.MaximumSize = new System.Drawing.Size(16, 16);
            this._cleanUpInfoBalloon.MinimumSize = new System.Drawing.Size(16, 16);
            this._cleanUpInfoBalloon.Name = "_cleanUpInfoBalloon";
            this._cleanUpInfoBalloon.Size = new System.Drawing.Size(16, 16);
            this._cleanUpInfoBalloon.TabIndex = 6;
            this._cleanUpInfoBalloon.Visible = false;
            // 
            // _holeFill
            // 
            this._holeFill.Increment = new decimal(new int[] { 5, 0, 0, 0 });
            this._holeFill.IsFloatValue = true;
            this._holeFill.Location = new System.Drawing.Point(149, 22);
            this._holeFill.MaxValue = new decimal(new int[] { 100, 0, 0, 0 });
            this._holeFill.MinValue = new decimal(new int[] { 0, 0, 0, 0 });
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
            this._holeFill.TabIndex = 1;
            this._holeFill.Value = new decimal(new int[] { 0, 0, 0, 262144 });
            // 
            // label8
            // 
            this.label8.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
            this.label8.Appearance.ForeColor = System.Drawing.Color.White;
            this.label8.Location = new System.Drawing.Point(27, 84);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(115, 16);
            this.label8.TabIndex = 4;
            this.label8.Text = "Min Cell Width (µm)";
            // 
            // label7
            // 
            this.label7.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
            this.label7.Appearance.ForeColor = System.Drawing.Color.White;
            this.label7.Location = new System.Drawing.Point(27, 27);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(81, 16);
            this.label7.TabIndex = 0;
            this.label7.Text = "Hole Fill (µm²)";
            // 
            // label1
            // 
            this.label1.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
            this.label1.Appearance.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(27, 55);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(113, 16);
            this.label1.TabIndex = 2;
            this.label1.Text = "Adjust Size (pixels)";
            // 
            // groupBox1
            // 
            this.groupBox1.Appearance.BorderColor = System.Drawing.Color.Transparent;
            this.groupBox1.Appearance.Options.UseBorderColor = true;
            this.groupBox1.AppearanceCaption.Font = new System.Drawing.Font("Arial", 12F);
            this.groupBox1.AppearanceCaption.ForeColor = System.Drawing.Color.White;
            this.groupBox1.AppearanceCaption.Options.UseFont = true;
            this.groupBox1.AppearanceCaption.Options.UseForeColor = true;
            this.groupBox1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.groupBox1.Controls.Add(this._modelAdjustmentTrackLbl);
            this.groupBox1.Controls.Add(this._segmentationModeInfoBalloon);
            this.groupBox1.Controls.Add(this._modelType);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this._segmentationInfoBalloon);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this._modelAdjustment);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.LookAndFeel.UseDefaultLookAndFeel = false;
            this.groupBox1.LookAndFeel.UseWindowsXPTheme = true;
            this.groupBox1.Margin = new System.Windows.Forms.Padding(0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox1.Size = new System.Drawing.Size(276, 146);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.Text = "Cell-Body Cluster Segmentation";
            this.groupBox1.UseDisabledStatePainter = false;
            // 
            // _modelAdjustmentTrackLbl
            // 
            this._modelAdjustmentTrackLbl.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
            this._modelAdjustmentTrackLbl.Appearance.ForeColor = System.Drawing.Color.White;
            this._modelAdjustmentTrackLbl.Location = new System.Drawing.Point(187, 96);
            this._modelAdjustmentTrackLbl.Name = "_modelAdjustmentTrackLbl";
            this._modelAdjustmentTrackLbl.Size = new System.Drawing.Size(74, 16);
            this._modelAdjustmentTrackLbl.TabIndex = 12;
            this._modelAdjustmentTrackLbl.Text = "[Set in code]";
            // 
            // _segmentationModeInfoBalloon
            // 
            this._segmentationModeInfoBalloon.Appearance.BackColor = System.Drawing.Color.FromArgb(104, 104, 104);
            this._segmentationModeInfoBalloon.Appearance.Options.UseBackColor = true;
            this._segmentationModeInfoBalloon.BalloonText = "";
            this._segmentationModeInfoBalloon.BalloonTitle = "";
            this._segmentationModeInfoBalloon.ContentImage = null;
            this._segmentationModeInfoBalloon.CustomIcon = null;
            this._segmentationModeInfoBalloon.Icon = DevExpress.Utils.ToolTipIconType.Hand;
            this._segmentationModeInfoBalloon.IconSize = DevExpress.Utils.ToolTipIconSize.Large;
            this._segmentationModeInfoBalloon.Location = new System.Drawing.Point(235, 26);
            this._segmentationModeInfoBalloon.MaximumSize = new System.Drawing.Size(16, 16);
            this._segmentationModeInfoBalloon.MinimumSize = new System.Drawing.Size(16, 16);
            this._segmentationModeInfoBalloon.Name = "_segmentationModeInfoBalloon";
            this._segmentationModeInfoBalloon.Size = new System.Drawing.Size(16, 16);
            this._segmentationModeInfoBalloon.TabIndex = 2;
            this._segmentationModeInfoBalloon.Visible = false;
            // 
            // _modelType
            // 
            this._modelType.Location = new System.Drawing.Point(27, 46);
            this._modelType.Name = "_modelType";
            this._modelType.Properties.Appearance.BackColor = System.Drawing.Color.DimGray;
            this._modelType.Properties.Appearance.Font = new System.Drawing.Font("Arial", 12F);
            this._modelType.Properties.Appearance.ForeColor = System.Drawing.Color.LightGray;
            this._modelType.Properties.Appearance.Options.UseBackColor = true;
            this._modelType.Properties.Appearance.Options.UseFont = true;
            this._modelType.Properties.Appearance.Options.UseForeColor = true;
            this._modelType.Properties.AppearanceDropDown.BackColor = System.Drawing.Color.FromArgb(225, 225, 225);
            this._modelType.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Arial", 9.75F);
            this._modelType.Properties.AppearanceDropDown.Options.UseBackColor = true;
            this._modelType.Properties.AppearanceDropDown.Options.UseFont = true;
            this._modelType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this._modelType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this._modelType.Size = new System.Drawing.Size(199, 24);
            this._modelType.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
            this.label2.Appearance.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(27, 26);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(116, 16);
            this.label2.TabIndex = 0;
            this.label2.Text = "Segmentation Mode";
            // 
            // _segmentationInfoBalloon
            // 
            this._segmentationInfoBalloon.Appearance.BackColor = System.Drawing.Color.FromArgb(104, 104, 104);
            this._segmentationInfoBalloon.Appearance.Options.UseBackColor = true;
            this._segmentationInfoBalloon.BalloonText = "";
            this._segmentationInfoBalloon.BalloonTitle = "";
            this._segmentationInfoBalloon.ContentImage = null;
            this._segmentationInfoBalloon.CustomIcon = null;
            this._segmentationInfoBalloon.Icon = DevExpress.Utils.ToolTipIconType.Hand;
            this._segmentationInfoBalloon.IconSize = DevExpress.Utils.ToolTipIconSize.Large;
            this._segmentationInfoBalloon.Location = new System.Drawing.Point(235, 91);
            this._segmentationInfoBalloon.MaximumSize = new System.Drawing.Size(16, 16);
            this._segmentationInfoBalloon.MinimumSize = new System.Drawing.Size(16, 16);
            this._segmentationInfoBalloon.Name = "_segmentationInfoBalloon";
            this._segmentationInfoBalloon.Size = new System.Drawing.Size(16, 16);
            this._segmentationInfoBalloon.TabIndex = 9;
            this._segmentationInfoBalloon.Visible = false;
            // 
            // label6
            // 
            this.label6.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
            this.label6.Appearance.ForeColor = System.Drawing.Color.White;
            this.label6.Location = new System.Drawing.Point(27, 121);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(69, 16);
            this.label6.TabIndex = 10;
            this.label6.Text = "Background";
            // 
            // _modelAdjustment
            // 
            this._modelAdjustment.BackColor = System.Drawing.Color.Transparent;
            this._modelAdjustment.Font = new System.Drawing.Font("Arial", 9.75F);
            this._modelAdjustment.ForeColor = System.Drawing.Color.LightGray;
            this._modelAdjustment.LargeChange = 5;
            this._modelAdjustment.LineColor = System.Drawing.Color.DarkGray;
            this._modelAdjustment.Location = new System.Drawing.Point(102, 115);
            this._modelAdjustment.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this._modelAdjustment.Name = "_modelAdjustment";
            this._modelAdjustment.ShowValueInline = false;
            this._modelAdjustment.ShowValueToolTip = true;
            this._modelAdjustment.Size = new System.Drawing.Size(132, 33);
            toolTipTitleItem1.Text = "Segmentation Adjustment";
            superToolTip1.Items.Add(toolTipTitleItem1);
            this._modelAdjustment.SuperTip = superToolTip1;
            this._modelAdjustment.TabIndex = 11;
            this._modelAdjustment.ThumbColor = System.Drawing.Color.WhiteSmoke;
            this._modelAdjustment.TickFrequency = 1;
            this._modelAdjustment.TickStyle = System.Windows.Forms.TickStyle.None;
            this._modelAdjustment.ToolTipController = null;
            this._modelAdjustment.TrackBarMax = 20;
            this._modelAdjustment.TrackBarMin = 0;
            this._modelAdjustment.TrackbarThickness = 2;
            this._modelAdjustment.TrackbarThumbDiameter = 12;
            this._modelAdjustment.Value = 0;
            // 
            // label5
            // 
            this.label5.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
            this.label5.Appearance.ForeColor = System.Drawing.Color.White;
            this.label5.Location = new System.Drawing.Point(234, 121);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(29, 16);
            this.label5.TabIndex = 0;
            this.label5.Text = "Cells";
            // 
            // label4
            // 
            this.label4.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
            this.label4.Appearance.ForeColor = System.Drawing.Color.White;
            this.label4.Location = new System.Drawing.Point(27, 96);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(154, 16);
            this.label4.TabIndex = 8;
            this.label4.Text = "Segmentation Adjustment:";
            // 
            // groupBox3
            // 
            this.groupBox3.Appearance.BorderColor = System.Drawing.Color.Transparent;
            this.groupBox3.Appearance.Options.UseBorderColor = true;
            this.groupBox3.AppearanceCaption.Font = new System.Drawing.Font("Arial", 12F);
            this.groupBox3.AppearanceCaption.ForeColor = System.Drawing.Color.White;
            this.groupBox3.AppearanceCaption.Options.UseFont = true;
            this.groupBox3.AppearanceCaption.Options.UseForeColor = true;
            this.groupBox3.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.groupBox3.Controls.Add(this._areaEditor);
            this.groupBox3.Controls.Add(this.label12);
            this.groupBox3.Location = new System.Drawing.Point(0, 273);
            this.groupBox3.LookAndFeel.UseDefaultLookAndFeel = false;
            this.groupBox3.LookAndFeel.UseWindowsXPTheme = true;
            this.groupBox3.Margin = new System.Windows.Forms.Padding(0);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox3.Size = new System.Drawing.Size(300, 87);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.Text = "Cell-Body Cluster Filters";
            this.groupBox3.UseDisabledStatePainter = false;
            // 
            // _areaEditor
            // 
            this._areaEditor.Appearance.BackColor = System.Drawing.Color.Transparent;
            this._areaEditor.Appearance.Options.UseBackColor = true;
            this._areaEditor.Location = new System.Drawing.Point(18, 44);
            this._areaEditor.Name = "_areaEditor";
            this._areaEditor.Size = new System.Drawing.Size(275, 35);
            this._areaEditor.TabIndex = 1;
            // 
            // label12
            // 
            this.label12.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
            this.label12.Appearance.ForeColor = System.Drawing.Color.White;
            this.label12.Location = new System.Drawing.Point(27, 27);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(65, 16);
            this.label12.TabIndex = 0;
            this.label12.Text = "Area (µm²):";
            // 
            // _neuriteParamsGroupBox
            // 
            this._neuriteParamsGroupBox.Appearance.BorderColor = System.Drawing.Color.Transparent;
            this._neuriteParamsGroupBox.Appearance.Options.UseBorderColor = true;
            this._neuriteParamsGroupBox.AppearanceCaption.Font = new System.Drawing.Font("Arial", 12F);
            this._neuriteParamsGroupBox.AppearanceCaption.ForeColor = System.Drawing.Color.White;
            this._neuriteParamsGroupBox.AppearanceCaption.Options.UseFont = true;
            this._neuriteParamsGroupBox.AppearanceCaption.Options.UseForeColor = true;
            this._neuriteParamsGroupBox.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this._neuriteParamsGroupBox.Controls.Add(this._neuriteSensitivityTrackLbl);
            this._neuriteParamsGroupBox.Controls.Add(this._neuriteSensitivityInfo);
            this._neuriteParamsGroupBox.Controls.Add(this._neuriteSensitivity);
            this._neuriteParamsGroupBox.Controls.Add(this.labelControl1);
            this._neuriteParamsGroupBox.Controls.Add(this.labelControl2);
            this._neuriteParamsGroupBox.Controls.Add(this._neuriteSensitivityLabel);
            this._neuriteParamsGroupBox.Controls.Add(this._neuriteWidthInfo);
            this._neuriteParamsGroupBox.Controls.Add(this._neuriteWidth);
            this._neuriteParamsGroupBox.Controls.Add(this.labelControl3);
            this._neuriteParamsGroupBox.Controls.Add(this._filteringInfo);
            this._neuriteParamsGroupBox.Controls.Add(this._neuriteFiltering);
            this._neuriteParamsGroupBox.Controls.Add(this.label9);
            this._neuriteParamsGroupBox.Location = new System.Drawing.Point(0, 369);
            this._neuriteParamsGroupBox.LookAndFeel.UseDefaultLookAndFeel = false;
            this._neuriteParamsGroupBox.LookAndFeel.UseWindowsXPTheme = true;
            this._neuriteParamsGroupBox.Margin = new System.Windows.Forms.Padding(0);
            this._neuriteParamsGroupBox.Name = "_neuriteParamsGroupBox";
            this._neuriteParamsGroupBox.Padding = new System.Windows.Forms.Padding(2);
            this._neuriteParamsGroupBox.Size = new System.Drawing.Size(276, 159);
            this._neuriteParamsGroupBox.TabIndex = 3;
            this._neuriteParamsGroupBox.Text = "Neurite Parameters";
            this._neuriteParamsGroupBox.UseDisabledStatePainter = false;
            // 
            // _neuriteSensitivityTrackLbl
            // 
            this._neuriteSensitivityTrackLbl.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
            this._neuriteSensitivityTrackLbl.Appearance.ForeColor = System.Drawing.Color.White;
            this._neuriteSensitivityTrackLbl.Location = new System.Drawing.Point(149, 67);
            this._neuriteSensitivityTrackLbl.Name = "_neuriteSensitivityTrackLbl";
            this._neuriteSensitivityTrackLbl.Size = new System.Drawing.Size(74, 16);
            this._neuriteSensitivityTrackLbl.TabIndex = 27;
            this._neuriteSensitivityTrackLbl.Text = "[Set in code]";
            // 
            // _neuriteSensitivityInfo
            // 
            this._neuriteSensitivityInfo.Appearance.BackColor = System.Drawing.Color.FromArgb(104, 104, 104);
            this._neuriteSensitivityInfo.Appearance.Options.UseBackColor = true;
            this._neuriteSensitivityInfo.BalloonText = "";
            this._neuriteSensitivityInfo.BalloonTitle = "";
            this._neuriteSensitivityInfo.ContentImage = null;
            this._neuriteSensitivityInfo.CustomIcon = null;
            this._neuriteSensitivityInfo.Icon = DevExpress.Utils.ToolTipIconType.Hand;
            this._neuriteSensitivityInfo.IconSize = DevExpress.Utils.ToolTipIconSize.Large;
            this._neuriteSensitivityInfo.Location = new System.Drawing.Point(235, 90);
            this._neuriteSensitivityInfo.MaximumSize = new System.Drawing.Size(16, 16);
            this._neuriteSensitivityInfo.MinimumSize = new System.Drawing.Size(16, 16);
            this._neuriteSensitivityInfo.Name = "_neuriteSensitivityInfo";
            this._neuriteSensitivityInfo.Size = new System.Drawing.Size(16, 16);
            this._neuriteSensitivityInfo.TabIndex = 23;
            this._neuriteSensitivityInfo.Visible = false;
            // 
            // _neuriteSensitivity
            // 
            this._neuriteSensitivity.BackColor = System.Drawing.Color.Transparent;
            this._neuriteSensitivity.ForeColor = System.Drawing.Color.WhiteSmoke;
            this._neuriteSensitivity.LargeChange = 5;
            this._neuriteSensitivity.LineColor = System.Drawing.Color.DarkGray;
            this._neuriteSensitivity.Location = new System.Drawing.Point(63, 87);
            this._neuriteSensitivity.Name = "_neuriteSensitivity";
            this._neuriteSensitivity.ShowValueInline = false;
            this._neuriteSensitivity.ShowValueToolTip = false;
            this._neuriteSensitivity.Size = new System.Drawing.Size(136, 28);
            toolTipTitleItem2.Text = "Neurite Sensitivity:";
            superToolTip2.Items.Add(toolTipTitleItem2);
            this._neuriteSensitivity.SuperTip = superToolTip2;
            this._neuriteSensitivity.TabIndex = 21;
            this._neuriteSensitivity.ThumbColor = System.Drawing.Color.WhiteSmoke;
            this._neuriteSensitivity.TickFrequency = 1;
            this._neuriteSensitivity.TickStyle = System.Windows.Forms.TickStyle.None;
            this._neuriteSensitivity.ToolTipController = null;
            this._neuriteSensitivity.TrackBarMax = 10;
            this._neuriteSensitivity.TrackBarMin = 0;
            this._neuriteSensitivity.TrackbarThickness = 2;
            this._neuriteSensitivity.TrackbarThumbDiameter = 12;
            this._neuriteSensitivity.Value = 0;
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
            this.labelControl1.Appearance.ForeColor = System.Drawing.Color.White;
            this.labelControl1.Location = new System.Drawing.Point(198, 91);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(29, 16);
            this.labelControl1.TabIndex = 22;
            this.labelControl1.Text = "More";
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
            this.labelControl2.Appearance.ForeColor = System.Drawing.Color.White;
            this.labelControl2.Location = new System.Drawing.Point(27, 91);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(28, 16);
            this.labelControl2.TabIndex = 20;
            this.labelControl2.Text = "Less";
            // 
            // _neuriteSensitivityLabel
            // 
            this._neuriteSensitivityLabel.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
            this._neuriteSensitivityLabel.Appearance.ForeColor = System.Drawing.Color.White;
            this._neuriteSensitivityLabel.Location = new System.Drawing.Point(27, 67);
            this._neuriteSensitivityLabel.Name = "_neuriteSensitivityLabel";
            this._neuriteSensitivityLabel.Size = new System.Drawing.Size(108, 16);
            this._neuriteSensitivityLabel.TabIndex = 19;
            this._neuriteSensitivityLabel.Text = "Neurite Sensitivity:";
            // 
            // _neuriteWidthInfo
            // 
            this._neuriteWidthInfo.Appearance.BackColor = System.Drawing.Color.FromArgb(104, 104, 104);
            this._neuriteWidthInfo.Appearance.Options.UseBackColor = true;
            this._neuriteWidthInfo.BalloonText = "";
            this._neuriteWidthInfo.BalloonTitle = "";
            this._neuriteWidthInfo.ContentImage = null;
            this._neuriteWidthInfo.CustomIcon = null;
            this._neuriteWidthInfo.Icon = DevExpress.Utils.ToolTipIconType.Hand;
            this._neuriteWidthInfo.IconSize = DevExpress.Utils.ToolTipIconSize.Large;
            this._neuriteWidthInfo.Location = new System.Drawing.Point(235, 132);
            this._neuriteWidthInfo.MaximumSize = new System.Drawing.Size(16, 16);
            this._neuriteWidthInfo.MinimumSize = new System.Drawing.Size(16, 16);
            this._neuriteWidthInfo.Name = "_neuriteWidthInfo";
            this._neuriteWidthInfo.Size = new System.Drawing.Size(16, 16);
            this._neuriteWidthInfo.TabIndex = 26;
            this._neuriteWidthInfo.Visible = false;
            // 
            // _neuriteWidth
            // 
            this._neuriteWidth.Location = new System.Drawing.Point(149, 126);
            this._neuriteWidth.Name = "_neuriteWidth";
            this._neuriteWidth.Properties.Appearance.BackColor = System.Drawing.Color.DimGray;
            this._neuriteWidth.Properties.Appearance.Font = new System.Drawing.Font("Arial", 12F);
            this._neuriteWidth.Properties.Appearance.ForeColor = System.Drawing.Color.LightGray;
            this._neuriteWidth.Properties.Appearance.Options.UseBackColor = true;
            this._neuriteWidth.Properties.Appearance.Options.UseFont = true;
            this._neuriteWidth.Properties.Appearance.Options.UseForeColor = true;
            this._neuriteWidth.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this._neuriteWidth.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this._neuriteWidth.Size = new System.Drawing.Size(77, 24);
            this._neuriteWidth.TabIndex = 25;
            // 
            // labelControl3
            // 
            this.labelControl3.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
            this.labelControl3.Appearance.ForeColor = System.Drawing.Color.White;
            this.labelControl3.Location = new System.Drawing.Point(27, 130);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(109, 16);
            this.labelControl3.TabIndex = 24;
            this.labelControl3.Text = "Neurite Width (µm)";
            // 
            // _filteringInfo
            // 
            this._filteringInfo.Appearance.BackColor = System.Drawing.Color.FromArgb(104, 104, 104);
            this._filteringInfo.Appearance.Options.UseBackColor = true;
            this._filteringInfo.BalloonText = "";
            this._filteringInfo.BalloonTitle = "";
            this._filteringInfo.ContentImage = null;
            this._filteringInfo.CustomIcon = null;
            this._filteringInfo.Icon = DevExpress.Utils.ToolTipIconType.Hand;
            this._filteringInfo.IconSize = DevExpress.Utils.ToolTipIconSize.Large;
            this._filteringInfo.Location = new System.Drawing.Point(235, 22);
            this._filteringInfo.MaximumSize = new System.Drawing.Size(16, 16);
            this._filteringInfo.MinimumSize = new System.Drawing.Size(16, 16);
            this._filteringInfo.Name = "_filteringInfo";
            this._filteringInfo.Size = new System.Drawing.Size(16, 16);
            this._filteringInfo.TabIndex = 2;
            this._filteringInfo.Visible = false;
            // 
            // _neuriteFiltering
            // 
            this._neuriteFiltering.Location = new System.Drawing.Point(149, 25);
            this._neuriteFiltering.Name = "_neuriteFiltering";
            this._neuriteFiltering.Properties.Appearance.BackColor = System.Drawing.Color.DimGray;
            this._neuriteFiltering.Properties.Appearance.Font = new System.Drawing.Font("Arial", 12F);
            this._neuriteFiltering.Properties.Appearance.ForeColor = System.Drawing.Color.LightGray;
            this._neuriteFiltering.Properties.Appearance.Options.UseBackColor = true;
            this._neuriteFiltering.Properties.Appearance.Options.UseFont = true;
            this._neuriteFiltering.Properties.Appearance.Options.UseForeColor = true;
            this._neuriteFiltering.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this._neuriteFiltering.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this._neuriteFiltering.Size = new System.Drawing.Size(77, 24);
            this._neuriteFiltering.TabIndex = 1;
            // 
            // label9
            // 
            this.label9.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
            this.label9.Appearance.ForeColor = System.Drawing.Color.White;
            this.label9.Location = new System.Drawing.Point(27, 29);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(46, 16);
            this.label9.TabIndex = 0;
            this.label9.Text = "Filtering";
            // 
            // NogPhaseProcDefImageChannelEditor
            // 
            this.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._neuriteParamsGroupBox);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox3);
            this.Name = "NogPhaseProcDefImageChannelEditor";
            this.Size = new System.Drawing.Size(300, 537);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox2)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._minCellWidth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._adjustSize.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._holeFill.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._modelType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox3)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._neuriteParamsGroupBox)).EndInit();
            this._neuriteParamsGroupBox.ResumeLayout(false);
            this._neuriteParamsGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._neuriteWidth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._neuriteFiltering.Properties)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
