/*
 * Edits the color-neurite settings of an NtEngDef in place. LoadContext stores the definition,
 * detaches every change handler, copies its segmentation, cleanup, area filter and neurite
 * sensitivity/width values into the controls, then reattaches the handlers. From then on each
 * handler writes its control's value straight back into the shared definition and raises
 * ProcDefChanged. Picking a segmentation type swaps a type-specific child editor into
 * _segmentationPanel. These child editors are cached per type, and their own ProcDefChanged events
 * are forwarded through ChildProcDefChanged. LoadContext must run before any edit, because the
 * handlers dereference _engDef.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using DevExpress.Utils;
using Solletra.IncuCyte.Models.Domain.Analysis.NeuroTrack.ProcDefs;
using Solletra.IncuCyte.Win.Analysis.Previews.Controls;
using Solletra.IncuCyte.Win.Controls;
using Solletra.IncuCyte.Win.UserMessaging;
using Solletra.Win.Forms;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.Messaging;
using Solletra.Win.Controls;
using System.Windows.Forms;


namespace Solletra.IncuCyte.Win.Jobs.Neurite
{
    public partial class NogColorNeuriteProcDefImageChannelEditor : IcControlBase, IProcDefChannelEditor
    {
        /// <summary>
        /// Only forwarded to the area filter editor in InitFilters; the other controls here don't
        /// read it.
        /// </summary>
        private bool _readOnly;
        /// <summary>
        /// The definition being edited, set by LoadContext; handlers mutate it directly rather than
        /// a copy.
        /// </summary>
        private NtEngDef _engDef;
        /// <summary>
        /// Snapshot of the loaded segmentation values, used to reset threshold, hysteresis and
        /// radius whenever a type without a cached editor is chosen.
        /// </summary>
        private ColorSegmentationEngDef _defaultColorSegEngDef;
        /// <summary>
        /// One editor per segmentation type, cleared on each load; switching back to a type reuses
        /// its editor without resetting the definition's values.
        /// </summary>
        private Dictionary<ColorSegmentationType, Control> _segmentationControlList = new Dictionary<ColorSegmentationType, Control>();
        /// <summary>
        /// The editor currently shown, kept so its ProcDefChanged can be unhooked before a switch
        /// and so SetUnits can reach it.
        /// </summary>
        private Control _segmentationControl;
        /// <summary>
        /// Radius written into the definition when switching to SurfaceFitBackSub without a cached
        /// editor, in place of the loaded radius.
        /// </summary>
        private float _surfaceFitDefaultBackgroundSubRadius = 1000;
        /// <summary>
        /// Last units passed to SetUnits, reapplied to every editor that
        /// CreateSegmentationTypeEditor shows.
        /// </summary>
        private string _currColorUnits = "CU";


        /// <summary>
        /// Builds a new explanation on each read; the same text serves as tooltip for all three
        /// cleanup editors.
        /// </summary>
        private InfoBubbleExplanation CleanUpInfo
        {
            get
            {
                StringBuilder sb = new StringBuilder();
                sb.AppendLine("-  Hole Fill:   removes any holes in the cell body mask that are smaller than the area specified");
                sb.AppendLine("-  Adjust Size:  grows (if positive) or shrinks the mask by the specified number of pixels");
                sb.AppendLine("-  Min Cell Width:  defines the size at which cell bodies transition into neurites");
                sb.AppendLine();

                return new InfoBubbleExplanation("Cleanup Parameters", sb.ToString());
            }
        }


        public NogColorNeuriteProcDefImageChannelEditor()
        {
            // The designer caps hole fill at 100; this raises the cap so only the minimum of 0
            // remains.
            _holeFill.MaxValue = decimal.MaxValue;
            _areaEditor.SetIncrement(5);
            _areaEditor.SetBounds(IncuCyteConstants.AreaNudUpperBound, 0);
            _holeFill.SetSuperTip(CleanUpInfo.Text, CleanUpInfo.Title);
            _adjustSize.SetSuperTip(CleanUpInfo.Text, CleanUpInfo.Title);
            _minCellWidth.SetSuperTip(CleanUpInfo.Text, CleanUpInfo.Title);
            InfoBubbleExplanation segInfo = ZoomInfoBubble.ProcDefs.ColorSegmentation.ColorSegmentationInfo(false);
            _segTypesCombo.SetSuperTip(segInfo.Text, segInfo.Title);

            label4.SetSuperTip(ZoomInfoBubble.ProcDefs.NeuriteCoarseSensitivityColorInfo.Text, ZoomInfoBubble.ProcDefs.NeuriteCoarseSensitivityColorInfo.Title);
            label5.SetSuperTip(ZoomInfoBubble.ProcDefs.NeuriteCoarseSensitivityColorInfo.Text, ZoomInfoBubble.ProcDefs.NeuriteCoarseSensitivityColorInfo.Title);
            label6.SetSuperTip(ZoomInfoBubble.ProcDefs.NeuriteCoarseSensitivityColorInfo.Text, ZoomInfoBubble.ProcDefs.NeuriteCoarseSensitivityColorInfo.Title);
            // The coarse trackbar's tooltip shows its raw position, 0 to 10.
            _neuriteSensitivityCoarse.ToolTipController = new SnTrackBarToolTipController(NeuriteSensitivityCoarseToolTip);

            _neuriteWidth.SetSuperTip(NeuriteWidthInfo.Text, NeuriteWidthInfo.Title);

            InfoBubbleExplanation sensitivityFineInfo = ZoomInfoBubble.ProcDefs.NeuriteSensitivityFineColorInfo;
            _neuriteSensitivityLabel.SetSuperTip(sensitivityFineInfo.Text, sensitivityFineInfo.Title);
            labelControl1.SetSuperTip(sensitivityFineInfo.Text, sensitivityFineInfo.Title);
            labelControl2.SetSuperTip(sensitivityFineInfo.Text, sensitivityFineInfo.Title);

            _neuriteSensitivityFine.ToolTipController = new SnTrackBarToolTipController(NeuriteSensitivityFineToolTip);
            // The fine trackbar shows its position mapped through NeuriteSensitivityDisplay rather
            // than the raw integer.
            _neuriteSensitivityFine.SetDisplayTextDelegate(NeuriteSensitivityDisplay);
        }

        InfoBubbleExplanation NeuriteWidthInfo
        {
            get
            {
                StringBuilder sb = new StringBuilder();
                sb.AppendLine("Neurite Width tunes the detection to the size of the neurons.");

                return new InfoBubbleExplanation("Neurite Width", sb.ToString());
            }
        }

        private string NeuriteSensitivityFineToolTip()
        {
            return NeuriteSensitivityDisplay(_neuriteSensitivityFine.Value);
        }

        /// <summary>
        /// Maps a fine trackbar position to (position + 5) / 20, so 0 shows 0.25 and 10 shows 0.75.
        /// Because the stored value is 1 minus this, the number shown equals 1 minus the stored
        /// fine sensitivity.
        /// </summary>
        private static string NeuriteSensitivityDisplay(int value)
        {
            return (((float) ((float) value + 5)) / 20).ToString();
        }

        /// <summary>
        /// Returns the raw coarse position, the same number stored into
        /// NeuritesCoarseSensitivityColor.
        /// </summary>
        public string NeuriteSensitivityCoarseToolTip()
        {
            return _neuriteSensitivityCoarse.Value.ToString();
        }

        #region IProcDefChannelEditor interface

        public event Action ProcDefChanged;

        #endregion

        /// <summary>
        /// Handlers are detached while controls are filled so programmatic updates don't write back
        /// into the definition. ProcDefChanged can still fire during the load, because
        /// InitializeSegmentationControlList raises it.
        /// </summary>
        public void LoadContext(NtEngDef engDef, bool readOnly, IEnumerable<ColorSegmentationType> supportedSegmentationTypes)
        {
            _readOnly = readOnly;
            _engDef = engDef;
            StopObservingEvents();
            InitParams(supportedSegmentationTypes);
            InitCleanup();
            InitFilters();
            StartObservingEvents();
        }

        /// <summary>
        /// Null when nothing is selected; the selected item is cast to ColorSegmentTypeDisplay.
        /// </summary>
        ColorSegmentationType SegmentationComboBoxSelection
        {
            get
            {
                ColorSegmentTypeDisplay cstd = (ColorSegmentTypeDisplay)_segTypesCombo.SelectedItem;
                return cstd == null ? null : cstd.SegmentationType;
            }
        }

        /// <summary>
        /// Returns early without ColorNeurites, leaving the designer defaults in place. The combo
        /// must be loaded and its selection set before InitializeSegmentationControlList, which
        /// keys the cache by the current selection.
        /// </summary>
        private void InitParams(IEnumerable<ColorSegmentationType> segTypes)
        {
            if (_engDef == null || _engDef.ColorNeurites == null)
            {
                return;
            }

            _minCellWidth.SetFloat(_engDef.MinCellsWidthColor);
            _segTypesCombo.LoadContext(segTypes, false);
            SetSegmentationType();
            InitializeSegmentationControlList();
            _neuriteSensitivityCoarse.Value = Convert.ToInt32(_engDef.NeuritesCoarseSensitivityColor);
            // Width choices are 1, 2 and 4; the stored width is converted to an int to select
            // among them.
            _neuriteWidth.Properties.Items.Add(1);
            _neuriteWidth.Properties.Items.Add(2);
            _neuriteWidth.Properties.Items.Add(4);
            _neuriteWidth.SelectedItem = Convert.ToInt32(_engDef.NeuritesWidthColor);

            // Inverse of the fine handler: stored 0.5 gives 0.5 * 20 - 5 = 5 and 0.75 gives 0.
            // Stored values 0.25 to 0.75 map onto positions 0 to 10. Convert.ToInt32 rounds to the
            // nearest integer.
            float neuriteFineSensitivityScaled = ((1 - _engDef.NeuritesFineSensitivityColor) * 20) - 5f;
            _neuriteSensitivityFine.Value = Convert.ToInt32(neuriteFineSensitivityScaled);

            // Labels are set here because the handlers that normally update them are detached
            // during the load.
            _neuriteFineSensitivityTrackLbl.Text = NeuriteSensitivityDisplay(_neuriteSensitivityFine.Value);
            _neuriteSensitivityCoarseTrackLbl.Text = _neuriteSensitivityCoarse.Value.ToString();
        }


        private void InitCleanup()
        {
            if (_engDef == null || _engDef.ColorNeurites == null)
            {
                return;
            }

            // Adjust size is loaded as an integer; hole fill as a float.
            _adjustSize.SetInt(_engDef.ColorNeurites.SizeAdjustment);
            _holeFill.SetFloat(_engDef.ColorNeurites.HoleFillArea);
        }

        

        private void SetSegmentationType()
        {
            // Matches the combo entry by the type's Description.
            _segTypesCombo.SetSegmentationType(_engDef.ColorNeurites.SegmentationDef.SegmentationType.Description);
        }

        /// <summary>
        /// Builds the first editor from the definition's own values, so the loaded type keeps its
        /// settings and the snapshot is only used for later switches.
        /// </summary>
        private void InitializeSegmentationControlList()
        {
            _defaultColorSegEngDef = new ColorSegmentationEngDef(_engDef.ColorNeurites.SegmentationDef.SegmentationType.TypeCode, _engDef.ColorNeurites.SegmentationDef.BackgroundThreshold1, _engDef.ColorNeurites.SegmentationDef.HysteresisFactor, _engDef.ColorNeurites.SegmentationDef.BackgroundSubRadius, _engDef.ColorNeurites.SegmentationDef.ReadOnly);

            ChildProcDefChanged();
            // Clearing drops editors built for a previously loaded definition.
            _segmentationControlList.Clear();
            _segmentationControlList[SegmentationComboBoxSelection] =
                IncuCyteWinHelper.CreateLoadedEditor(_engDef.ColorNeurites.SegmentationDef, SegmentationComboBoxSelection.TypeCode, null);

            CreateSegmentationTypeEditor();
        }

        /// <summary>
        /// Unhooks the old editor. If the selected type has no cached editor, it first resets the
        /// definition's segmentation values and builds one. It then hooks the new editor, shows it
        /// alone in the panel, records it and reapplies the units.
        /// </summary>
        private void CreateSegmentationTypeEditor()
        {
            IProcDefChanged segmentationIf = (IProcDefChanged)_segmentationControl;
            if (segmentationIf != null)
            {
                segmentationIf.ProcDefChanged -= ChildProcDefChanged;
            }

            if (!_segmentationControlList.ContainsKey(SegmentationComboBoxSelection))
            {
                // For example, switching to SurfaceFitBackSub sets the radius to 1000; any other
                // type gets the snapshot radius.
                bool adaptiveBkgd = SegmentationComboBoxSelection.TypeCode == ColorSegmentationTypeCode.SurfaceFitBackSub;
                _engDef.ColorNeurites.SegmentationDef.BackgroundSubRadius =
                    adaptiveBkgd ? _surfaceFitDefaultBackgroundSubRadius : _defaultColorSegEngDef.BackgroundSubRadius;
                _engDef.ColorNeurites.SegmentationDef.BackgroundThreshold1 = _defaultColorSegEngDef.BackgroundThreshold1;
                _engDef.ColorNeurites.SegmentationDef.HysteresisFactor = _defaultColorSegEngDef.HysteresisFactor;

                ChildProcDefChanged();
                _segmentationControlList[SegmentationComboBoxSelection] =
                    IncuCyteWinHelper.CreateLoadedEditor(_engDef.ColorNeurites.SegmentationDef,
                        SegmentationComboBoxSelection.TypeCode, null);
            }

            Control control = null;
            if (!_segmentationControlList.TryGetValue(SegmentationComboBoxSelection, out control))
            {
                return;
            }

            try
            {
                _segmentationPanel.SuspendLayout();
                IProcDefChanged segmentationIfc = (IProcDefChanged)control;
                if (segmentationIfc != null)
                {
                    segmentationIfc.ProcDefChanged += ChildProcDefChanged;
                }

                // The panel holds one editor at a time; the removed one stays in the cache for
                // reuse.
                _segmentationPanel.Controls.Clear();
                _segmentationPanel.Controls.Add(control);
                control.Top = 0;
                control.Dock = DockStyle.Left;
                _segmentationPanel.AutoSize = true;
            }
            finally
            {
                _segmentationPanel.ResumeLayout();
            }

            _segmentationControl = control;
            SetUnits(_currColorUnits);
        }

        /// <summary>
        /// Stores the units even when the current editor can't show them, so the next editor shown
        /// receives them.
        /// </summary>
        public void SetUnits(string units)
        {
            _currColorUnits = units;
            ISupportThresholdColorUnits thresholdColorIf = _segmentationControl as ISupportThresholdColorUnits;
            if (thresholdColorIf != null)
            {
                thresholdColorIf.SetColorUnits(units);
            }
        }

        private void InitFilters()
        {
            if (_engDef == null || _engDef.ColorNeurites == null || _engDef.ColorNeurites.ObjectFilters == null)
            {
                return;
            }

            ColorFilters filters = _engDef.ColorNeurites.ObjectFilters;
            // Min and max are passed as stored, so an unset bound reaches the editor as null.
            _areaEditor.LoadContext(filters.MinArea, filters.MaxArea, _readOnly);
        }

        /// <summary>
        /// Checks for subscribers; also serves as the handler forwarded from child segmentation
        /// editors.
        /// </summary>
        private void ChildProcDefChanged()
        {
            if (ProcDefChanged != null)
            {
                ProcDefChanged();
            }
        }

        #region Event-handling

        /// <summary>
        /// Pairs with StopObservingEvents; calling it twice without a stop would run each handler
        /// twice.
        /// </summary>
        public void StartObservingEvents()
        {
            _segTypesCombo.EditValueChanged += _segTypesCombo_EditValueChanged;
            _holeFill.ValueChanged += _holeFill_ValueChanged;
            _adjustSize.ValueChanged += _adjustSize_ValueChanged;
            _minCellWidth.ValueChanged += _minCellWidth_ValueChanged;
            _areaEditor.EditorChanged += _areaEditor_EditorChanged;

            _neuriteSensitivityCoarse.ValueChanged += _neuriteIntensityThreshold_ValueChanged;
            _neuriteSensitivityFine.ValueChanged += _neuriteSensitivityFine_ValueChanged;
            _neuriteWidth.SelectedValueChanged += _neuriteWidth_SelectedValueChanged;
        }

        private void StopObservingEvents()
        {
            _segTypesCombo.EditValueChanged -= _segTypesCombo_EditValueChanged;
            _holeFill.ValueChanged -= _holeFill_ValueChanged;
            _adjustSize.ValueChanged -= _adjustSize_ValueChanged;
            _minCellWidth.ValueChanged -= _minCellWidth_ValueChanged;
            _areaEditor.EditorChanged -= _areaEditor_EditorChanged;
            _neuriteSensitivityCoarse.ValueChanged -= _neuriteIntensityThreshold_ValueChanged;
            _neuriteSensitivityFine.ValueChanged -= _neuriteSensitivityFine_ValueChanged;
            _neuriteWidth.SelectedValueChanged -= _neuriteWidth_SelectedValueChanged;
        }

        void _neuriteWidth_SelectedValueChanged(object sender, EventArgs e)
        {
            // The width item, an int 1, 2 or 4, is stored as a float.
            _engDef.NeuritesWidthColor = Convert.ToSingle(_neuriteWidth.SelectedItem);
            ProcDefChanged();
        }

        void _neuriteSensitivityFine_ValueChanged(object sender, EventArgs e)
        {
            // Position 3 stores 1 - 8 / 20 = 0.6, while the label shows 0.4.
            _engDef.NeuritesFineSensitivityColor = 1 - ((_neuriteSensitivityFine.Value + 5) / 20f);
            _neuriteFineSensitivityTrackLbl.Text = NeuriteSensitivityDisplay(_neuriteSensitivityFine.Value);
            ProcDefChanged();
        }

        /// <summary>
        /// ProcDefChanged is raised before the bounds are written. An unchecked bound becomes null,
        /// and a checked bound with invalid input keeps its previous value.
        /// </summary>
        void _areaEditor_EditorChanged()
        {
            ProcDefChanged();

            if (_areaEditor.MinChecked) { if (_areaEditor.Min.IsValidInput) _engDef.ColorNeurites.ObjectFilters.MinArea = _areaEditor.Min.GetFloat(); }
            else _engDef.ColorNeurites.ObjectFilters.MinArea = null;

            if (_areaEditor.MaxChecked) { if (_areaEditor.Max.IsValidInput) _engDef.ColorNeurites.ObjectFilters.MaxArea = _areaEditor.Max.GetFloat(); }
            else _engDef.ColorNeurites.ObjectFilters.MaxArea = null;
        }

        /// <summary>
        /// Invalid text leaves MinCellsWidthColor unchanged, but ProcDefChanged is still raised.
        /// </summary>
        void _minCellWidth_ValueChanged()
        {
            ProcDefChanged();

            if (_minCellWidth.IsValidInput)
                _engDef.MinCellsWidthColor = _minCellWidth.GetFloat();
        }

        void _adjustSize_ValueChanged()
        {
            if (_engDef == null || _engDef.ColorNeurites == null)
            {
                return;
            }

            ProcDefChanged();

            if (_adjustSize.IsValidInput)
            {
                _engDef.ColorNeurites.SizeAdjustment = _adjustSize.GetInt32();
            }
        }

        void _holeFill_ValueChanged()
        {
            if (_engDef == null || _engDef.ColorNeurites == null)
            {
                return;
            }

            ProcDefChanged();

            if (_holeFill.IsValidInput)
            {
                _engDef.ColorNeurites.HoleFillArea = _holeFill.GetFloat();
            }
        }

        /// <summary>
        /// The editor swap runs first, so any reset of segmentation values happens before the new
        /// type is written into the definition.
        /// </summary>
        private void _segTypesCombo_EditValueChanged(object sender, EventArgs e)
        {
            if (_engDef == null || _engDef.ColorNeurites == null) return;
            CreateSegmentationTypeEditor();
            _engDef.ColorNeurites.SegmentationDef.SegmentationType = SegmentationComboBoxSelection;
            ProcDefChanged();
        }
        
        private void _nogNeuriteParametersEditor_ProcDefChanged()
        {
            ProcDefChanged();
        }

        /// <summary>
        /// Stores the raw trackbar position, 0 to 10, as the coarse sensitivity.
        /// </summary>
        private void _neuriteIntensityThreshold_ValueChanged(object sender, EventArgs e)
        {
            _engDef.NeuritesCoarseSensitivityColor = _neuriteSensitivityCoarse.Value;
            _neuriteSensitivityCoarseTrackLbl.Text = _neuriteSensitivityCoarse.Value.ToString();
            ProcDefChanged();
        }
        #endregion Event-handling
        


        /// <summary>
        /// A preview needs only a selected segmentation type; no other field is checked.
        /// </summary>
        public bool ValidPreview()
        {
            return SegmentationComboBoxSelection != null;
        }

        /// <summary>
        /// Save uses the same test as preview.
        /// </summary>
        public bool ValidSave()
        {
            if (ValidPreview()) { return true; }
            return false;
        }
    }
}
