/*
 * A WinForms editor that shows and edits the tube-analysis settings of an angiogenesis engine
 * definition: segmentation type, tube identification, cleanup size and min/max network filters.
 * LoadContext must be called first; it stores the AngEngDef, pushes its values into the controls
 * with change handlers detached, then attaches them. After that each control's handler writes its
 * value straight back into the same AngEngDef object and raises ProcDefChanged. Choosing a
 * segmentation type swaps a per-type child editor into _segmentationPanel; these editors are
 * cached by type, and their own ProcDefChanged events are forwarded upward.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Solletra.IncuCyte.Models.Domain.Analysis.Angiogenesis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.Angiogenesis.SegmentTube;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Win.Analysis.Previews.Controls;
using Solletra.Messaging;
using Solletra.Win.Controls;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using Solletra.IncuCyte.Win.Controls;
using Solletra.Win;
using Solletra.Diagnostics;
using Solletra.IncuCyte.Win.UserMessaging;
using SnSpinEdit = Solletra.IncuCyte.Win.Controls.SnSpinEdit;


namespace Solletra.IncuCyte.Win.Jobs.Angio {

    [DefaultEvent("ChildValueChanged")]
    public partial class AngTubeProcDefImageChannelEditor : IcControlBase, IProcDefChannelEditor
    {

        /// <summary>
        /// Cache of child segmentation editors keyed by segmentation type. A type is reset to
        /// default parameters only the first time it is chosen; after that its cached editor is
        /// reused as it stands. Cleared on every LoadContext.
        /// </summary>
        private Dictionary<ColorSegmentationType, Control> _segmentationControlList = 
            new Dictionary<ColorSegmentationType, Control>();
    
        /// <summary>
        /// Passed to each MinMaxEditor's LoadContext; the segmentation combo is loaded with false
        /// no matter what this holds.
        /// </summary>
        private bool _readOnly;

        #region "ProcDefChanged implementation"
        /// <summary>
        /// Starts with an empty delegate, so raising it with no subscribers does not throw.
        /// </summary>
        public event Action ProcDefChanged = delegate { };
        #endregion

        #region "Fields"

        /// <summary>
        /// Null when nothing is selected or when the selected item is not a
        /// ColorSegmentTypeDisplay.
        /// </summary>
        private ColorSegmentationType SegmentationComboBoxSelection
        {
            get { return (_segTypesCombo.SelectedItem as ColorSegmentTypeDisplay)?.SegmentationType; }
        }

        /// <summary>
        /// Last units given to SetUnits, kept so the same units can be applied again to each newly
        /// shown segmentation editor.
        /// </summary>
        private string _currColorUnits = "CU";
        #endregion

        /// <summary>
        /// The model being edited, changed in place. It stays null until LoadContext, which is why
        /// the parameter handlers check it.
        /// </summary>
        private AngEngDef _engDef;
        private IEnumerable<ColorSegmentationType> _segTypes;
        /// <summary>
        /// Set in InitializeSegmentationControlList from the parameters loaded with the context.
        /// </summary>
        private ColorSegmentationEngDef _defaultColorSegEngDef; //default parameters to use with any segmentation type
        private Control _segmentationControl; // the currently loaded control

        /// <summary>
        /// Background subtraction radius given to a SurfaceFitBackSub editor the first time that
        /// type is chosen, in place of the loaded radius.
        /// </summary>
        public float _defaultSurfaceFitRadius = 1000;

        #region "Initialization"

        /// <summary>
        /// Sets defaults while no handlers are attached, so these values reach neither the model
        /// nor ProcDefChanged. Nucleus filters start hidden.
        /// </summary>
        public AngTubeProcDefImageChannelEditor()
        {
            SetFilterLimits();
            AvailableFiltersOnlyWithNucleusChannel(false);
            _maxTubeWidthSpinEdit.Value = 100; //default for max tube width
            _minBranchLengthSpinEdit.Value = 50; //default for min branch Length

            InitializeTooltips();
        }

        /// <summary>
        /// Both tube identification spin edits share one tooltip. A fresh InfoBubbleExplanation is
        /// built for each call.
        /// </summary>
        private void InitializeTooltips()
        {
            {
                var infoBubbleText = ZoomInfoBubble.ProcDefs.ColorSegmentation.ColorSegmentationInfo(false);
                this._segTypesCombo.SetSuperTip(
                    infoBubbleText.Text, infoBubbleText.Title);
                this._adjustSize.SetSuperTip(CleanUpInfo.Text, CleanUpInfo.Title);
                this._maxTubeWidthSpinEdit.SetSuperTip(TubeIdentificationInfo.Text, TubeIdentificationInfo.Title);
                this._minBranchLengthSpinEdit.SetSuperTip(TubeIdentificationInfo.Text, TubeIdentificationInfo.Title);
            }
        }

        /// <summary>
        /// new decimal(-1, -1, -1, false, 0) sets every bit of the 96-bit mantissa with scale 0,
        /// which is decimal.MaxValue. This takes away the designer's upper limit of 100 for the two
        /// tube identification spin edits. Branch point and nucleus counts are set to integers so
        /// that their handlers can read them with GetInt32.
        /// </summary>
        private void SetFilterLimits()
        {
            var maxDecimalVal = new decimal(-1, -1, -1, false, 0); //max allowed value for the type

            _minBranchLengthSpinEdit.MaxValue = maxDecimalVal;
            _maxTubeWidthSpinEdit.MaxValue = maxDecimalVal;

            _branchPtsEditor.SetIsFloatValue(false);
            _nucCountEditor.SetIsFloatValue(false);
            _widthUniformityEditor.SetBounds(1, 0);
            _widthUniformityEditor.SetIncrement(0.1f);
            _widthUniformityEditor.SetMode(LookMode.Spin);
            _lengthEditor.SetIncrement(0.01f);
            _intensityEditor.SetIncrement(5);
            _lengthPerNucEditor.SetIncrement(0.01f);
        }

        /// <summary>
        /// Only changes visibility. Filter values already in the model for these editors are kept
        /// when they are hidden.
        /// </summary>
        public void AvailableFiltersOnlyWithNucleusChannel(bool on)
        {
            this._lengthPerNucleusLbl.Visible = on;
            this._lengthPerNucEditor.Visible = on;
            this._nucCountLbl.Visible = on;
            this._nucCountEditor.Visible = on;
        }

        #endregion

        /// <summary>
        /// Example: units "CU" make the label "(CU):". The active segmentation editor is told the
        /// units only when it implements ISupportThresholdColorUnits.
        /// </summary>
        public void SetUnits( string units )
        {
             _unitsLbl.Text = "(" + units + "):";
            _currColorUnits = units;

            var cntrl = _segmentationControl as ISupportThresholdColorUnits;
            if (cntrl != null)
                cntrl.SetColorUnits(units);
        }

        #region "event listeners"

        /// <summary>
        /// Must stay paired with StopObservingEvents. LoadContext detaches before it attaches, so
        /// calling it again does not subscribe the handlers twice.
        /// </summary>
        private void StartObservingEvents()
        {
            _segTypesCombo.EditValueChanged += _segTypesCombo_EditValueChanged;
            _maxTubeWidthSpinEdit.ValueChanged += _maxTubeWidthSpinEdit_ValueChanged;
            _minBranchLengthSpinEdit.ValueChanged += _minBranchLengthSpinEdit_ValueChanged;
            _adjustSize.ValueChanged += _adjustSize_ValueChanged;
            _lengthEditor.EditorChanged += _lengthEditor_EditorChanged;
            _intensityEditor.EditorChanged += _intensityEditor_EditorChanged;
            _branchPtsEditor.EditorChanged += _branchPtsEditor_EditorChanged;
            _widthUniformityEditor.EditorChanged += _widthUniformityEditor_EditorChanged;
            _avgTubeWidthEditor.EditorChanged += _avgTubeWidthEditor_EditorChanged;
            _nucCountEditor.EditorChanged += _nucCountEditor_EditorChanged;
            _lengthPerNucEditor.EditorChanged += _lengthPerNucEditor_EditorChanged;
        }

        private void StopObservingEvents()
        {
            _segTypesCombo.EditValueChanged -= _segTypesCombo_EditValueChanged;
            _maxTubeWidthSpinEdit.ValueChanged -= _maxTubeWidthSpinEdit_ValueChanged;
            _minBranchLengthSpinEdit.ValueChanged -= _minBranchLengthSpinEdit_ValueChanged;
            _adjustSize.ValueChanged -= _adjustSize_ValueChanged;
            _lengthEditor.EditorChanged -= _lengthEditor_EditorChanged;
            _intensityEditor.EditorChanged -= _intensityEditor_EditorChanged;
            _branchPtsEditor.EditorChanged -= _branchPtsEditor_EditorChanged;
            _widthUniformityEditor.EditorChanged -= _widthUniformityEditor_EditorChanged;
            _avgTubeWidthEditor.EditorChanged -= _avgTubeWidthEditor_EditorChanged;
            _nucCountEditor.EditorChanged -= _nucCountEditor_EditorChanged;
            _lengthPerNucEditor.EditorChanged -= _lengthPerNucEditor_EditorChanged;
        }

        /// <summary>
        /// The child editor is built or reused before the new type is written to the model.
        /// Listeners are then told about the change.
        /// </summary>
        private void _segTypesCombo_EditValueChanged ( object sender, EventArgs e )
        {
            CreateSegmentationTypeEditor();
            _engDef.SegmentationDef.SegmentationType = SegmentationComboBoxSelection;
            ProcDefChanged();
        }

        #endregion

        #region "Filter changes"

        /// <summary>
        /// Each filter handler follows the same rule. A checked bound with valid input is written,
        /// a checked bound with invalid input leaves the previous model value, and an unchecked
        /// bound sets null. ProcDefChanged is raised before the model is written, so a listener
        /// that reads TubeFilters synchronously sees the old values. Example: Min 0.25 mm is stored
        /// as 250.
        /// </summary>
        void _lengthPerNucEditor_EditorChanged()
        {
            ProcDefChanged();
            if( _lengthPerNucEditor.MinChecked )
            {
                if( _lengthPerNucEditor.Min.IsValidInput )
                {
                    // 'x*1000' b/c the webserver must function in um and GUIs in mm
                    _engDef.TubeFilters.MinLengthPerNucleus = _lengthPerNucEditor.Min.GetFloat() * 1000;
                }
            }
            else
                _engDef.TubeFilters.MinLengthPerNucleus = null;


            if( _lengthPerNucEditor.MaxChecked )
            {
                if( _lengthPerNucEditor.Max.IsValidInput )
                {
                    // 'x*1000' b/c the webserver must function in um and GUIs in mm
                    _engDef.TubeFilters.MaxLengthPerNucleus = _lengthPerNucEditor.Max.GetFloat() * 1000;
                }
            }
            else
                _engDef.TubeFilters.MaxLengthPerNucleus = null;
        }

        /// <summary>
        /// Counts are read as integers; the constructor made this editor integer-only.
        /// </summary>
        void _nucCountEditor_EditorChanged()
        {
            ProcDefChanged();

            if( _nucCountEditor.MinChecked )
            {
                if( _nucCountEditor.Min.IsValidInput )
                {
                    _engDef.TubeFilters.MinNucleusCount = 
                        _nucCountEditor.Min.GetInt32();
                }
            }
            else
                _engDef.TubeFilters.MinNucleusCount = null;

            if( _nucCountEditor.MaxChecked )
            {
                if( _nucCountEditor.Max.IsValidInput )
                {
                    _engDef.TubeFilters.MaxNucleusCount = 
                        _nucCountEditor.Max.GetInt32();
                }
            }
            else
                _engDef.TubeFilters.MaxNucleusCount = null;
        }

        /// <summary>
        /// Widths go into the model with no unit conversion.
        /// </summary>
        void _avgTubeWidthEditor_EditorChanged()
        {
            ProcDefChanged();

            if( _avgTubeWidthEditor.MinChecked )
            {
                if( _avgTubeWidthEditor.Min.IsValidInput )
                {
                    _engDef.TubeFilters.MinWidth = 
                        _avgTubeWidthEditor.Min.GetFloat(); 
                }
            }
            else
                _engDef.TubeFilters.MinWidth = null;


            if( _avgTubeWidthEditor.MaxChecked )
            {
                if( _avgTubeWidthEditor.Max.IsValidInput )
                {
                    _engDef.TubeFilters.MaxWidth = 
                        _avgTubeWidthEditor.Max.GetFloat();
                }
            }
            else
                _engDef.TubeFilters.MaxWidth = null;
        }

        /// <summary>
        /// Uniformity values are copied to the model unchanged.
        /// </summary>
        void _widthUniformityEditor_EditorChanged()
        {
            ProcDefChanged();
            if( _widthUniformityEditor.MinChecked )
            {
                if( _widthUniformityEditor.Min.IsValidInput )
                {
                    _engDef.TubeFilters.MinWidthUniformity = _widthUniformityEditor.Min.GetFloat();
                }
            }
            else
                _engDef.TubeFilters.MinWidthUniformity = null;


            if( _widthUniformityEditor.MaxChecked )
            {
                if( _widthUniformityEditor.Max.IsValidInput )
                {
                    _engDef.TubeFilters.MaxWidthUniformity = _widthUniformityEditor.Max.GetFloat();
                }
            }
            else
                _engDef.TubeFilters.MaxWidthUniformity = null;
        }

        /// <summary>
        /// The integer rule set in SetFilterLimits applies here too, so values are read with
        /// GetInt32.
        /// </summary>
        void _branchPtsEditor_EditorChanged()
        {
            ProcDefChanged();

            if( _branchPtsEditor.MinChecked )
            {
                if( _branchPtsEditor.Min.IsValidInput )
                {
                    _engDef.TubeFilters.MinBranchPointCount = _branchPtsEditor.Min.GetInt32();
                }
            }
            else
                _engDef.TubeFilters.MinBranchPointCount = null;

            if( _branchPtsEditor.MaxChecked )
            {
                if( _branchPtsEditor.Max.IsValidInput )
                {
                    _engDef.TubeFilters.MaxBranchPointCount = _branchPtsEditor.Max.GetInt32();
                }
            }
            else
                _engDef.TubeFilters.MaxBranchPointCount = null;
        }

        /// <summary>
        /// Intensity is in the current color units shown by _unitsLbl and is stored unconverted.
        /// </summary>
        void _intensityEditor_EditorChanged()
        {
            ProcDefChanged();

            if( _intensityEditor.MinChecked )
            {
                if( _intensityEditor.Min.IsValidInput )
                {
                    _engDef.TubeFilters.MinMeanIntensity = _intensityEditor.Min.GetFloat();
                }
            }
            else
            {
                _engDef.TubeFilters.MinMeanIntensity = null;
            }

            if( _intensityEditor.MaxChecked )
            {
                if( _intensityEditor.Max.IsValidInput )
                {
                    _engDef.TubeFilters.MaxMeanIntensity = _intensityEditor.Max.GetFloat();
                }
            }
            else
                _engDef.TubeFilters.MaxMeanIntensity = null;
        }

        /// <summary>
        /// Same mm-to-µm scaling as length per nucleus. InitFilters divides by 1000 when loading,
        /// so 250 in the model shows as 0.25.
        /// </summary>
        void _lengthEditor_EditorChanged()
        {
            ProcDefChanged();

            if( _lengthEditor.MinChecked )
            {
                if( _lengthEditor.Min.IsValidInput )
                {
                    // 'x*1000' b/c the webserver must function in um and GUIs in mm
                    _engDef.TubeFilters.MinLength = _lengthEditor.Min.GetFloat() * 1000;
                }
            }
            else
                _engDef.TubeFilters.MinLength = null;


            if( _lengthEditor.MaxChecked )
            {
                if( _lengthEditor.Max.IsValidInput )
                {
                    // 'x*1000' b/c the webserver must function in um and GUIs in mm
                    _engDef.TubeFilters.MaxLength = _lengthEditor.Max.GetFloat() * 1000;
                }
            }
            else
                _engDef.TubeFilters.MaxLength = null;
        }
        #endregion

        #region "Parameter changes"

        /// <summary>
        /// ProcDefChanged is raised even when the input is not valid. In that case the model keeps
        /// its previous value.
        /// </summary>
        void _minBranchLengthSpinEdit_ValueChanged()
        {
            if( _engDef == null )
                return; // our temp storage of data before load-context is called can actually miss events when using the ctrl... hence, this

            ProcDefChanged();

            if( _minBranchLengthSpinEdit.IsValidInput )
            {
                _engDef.MinimumBranchLength =
                        _minBranchLengthSpinEdit.GetFloat();
            }
        }

        /// <summary>
        /// Same rule as the minimum branch length. The value is read as a float with no unit
        /// conversion.
        /// </summary>
        void _maxTubeWidthSpinEdit_ValueChanged()
        {
            if( _engDef == null )
                return; // our temp storage of data before load-context is called can actually miss events when using the ctrl... hence, this
            ProcDefChanged();

            if( _maxTubeWidthSpinEdit.IsValidInput )
            {
                _engDef.MaximumTubeWidth = _maxTubeWidthSpinEdit.GetFloat();
            }
        }


        /// <summary>
        /// The size adjustment is stored as a whole number of pixels. Negative values are allowed,
        /// down to the designer's MinValue.
        /// </summary>
        void _adjustSize_ValueChanged()
        {
            if( _engDef == null )
                return; // our temp storage of data before load-context is called can actually miss events when using the ctrl... hence, this

            ProcDefChanged();

            if( _adjustSize.IsValidInput )
            {
                _engDef.SizeAdjustment =
                        _adjustSize.GetInt32();
            }
        }

        #endregion

        #region "Initialize from Cfg"

        /// <summary>
        /// Loads the engine definition and the available segmentation types into the editor.
        /// </summary>
        /// <param name="angEngDef"></param>
        /// <param name="segTypes"></param>
        /// <param name="readOnly"></param>
        public void LoadContext( AngEngDef angEngDef, IEnumerable<ColorSegmentationType> segTypes, bool readOnly )
        {
            // Everything below needs angEngDef, its TubeFilters and its SegmentationDef to be
            // non-null, because they are dereferenced with no checks.
            _readOnly = readOnly;
            _engDef = angEngDef;
            _segTypes = segTypes;
            // Handlers are detached while values are pushed into the controls, so loading does not
            // write back into the model or raise ProcDefChanged from those controls.
            // InitializeSegmentationControlList still raises ProcDefChanged once.
            StopObservingEvents();
            InitParams();
            InitCleanup();
            InitFilters();
            StartObservingEvents();
        }

        /// <summary>
        /// Turns stored lengths from µm back into the mm shown in the GUI. Null bounds stay null.
        /// </summary>
        private void InitFilters()
        {
            AngTubeFilters filters = _engDef.TubeFilters;
            
            _intensityEditor.LoadContext( filters.MinMeanIntensity, filters.MaxMeanIntensity, _readOnly);
            _lengthEditor.LoadContext(
                (filters.MinLength != null ? (filters.MinLength/1000) : null),
                (filters.MaxLength != null ? (filters.MaxLength / 1000) : null)
                , _readOnly
                );
            _avgTubeWidthEditor.LoadContext( filters.MinWidth, filters.MaxWidth , _readOnly);
            _branchPtsEditor.LoadContext(
                (filters.MinBranchPointCount != null ? filters.MinBranchPointCount : null),
                (filters.MaxBranchPointCount != null ? filters.MaxBranchPointCount : null)
                , _readOnly
                );
            _widthUniformityEditor.LoadContext( filters.MinWidthUniformity, filters.MaxWidthUniformity, _readOnly );
            _lengthPerNucEditor.LoadContext(
                (filters.MinLengthPerNucleus != null ? (filters.MinLengthPerNucleus/1000) : null),
                (filters.MaxLengthPerNucleus != null ? (filters.MaxLengthPerNucleus / 1000) : null)
                , _readOnly
                );
            _nucCountEditor.LoadContext(
                (filters.MinNucleusCount != null ? filters.MinNucleusCount : null),
                (filters.MaxNucleusCount != null ? filters.MaxNucleusCount : null)
                , _readOnly
                );
        }

        /// <summary>
        /// InitializeSegmentationControlList needs to run after SetSegmentationType, because it
        /// keys the cache by the combo's current selection.
        /// </summary>
        private void InitParams()
        {
            var engDef = _engDef;

            this._minBranchLengthSpinEdit.SetFloat(engDef.MinimumBranchLength);
            this._maxTubeWidthSpinEdit.SetFloat(engDef.MaximumTubeWidth);


            _segTypesCombo.LoadContext( _segTypes, false );             // set the inner control into its default state as required - THIS MUST COME BEFORE SetSegmentationType() so that it can set it (obviously)
            SetSegmentationType();                                 // set the segmentationCtrl to the current type, prior to listening for changes but after Init, so the control isn't wiping out the default parameters we set in init


            InitializeSegmentationControlList();
        }

        /// <summary>
        /// Loads the stored whole-pixel size adjustment into the cleanup spin edit.
        /// </summary>
        private void InitCleanup()
        {
            _adjustSize.SetInt(_engDef.SizeAdjustment);
        }
        #endregion

        #region "Init & Event Handling"

        /// <summary>
        /// The combo is matched by the type's Description, not by its TypeCode.
        /// </summary>
        private void SetSegmentationType()
        {
            _segTypesCombo.SetSegmentationType( _engDef.SegmentationDef.SegmentationType.Description);
        }
        
        /// <summary>
        /// Takes the loaded segmentation parameters as the defaults for types chosen later. It then
        /// fills the cache with one editor for the current type, built from the loaded definition.
        /// That editor already exists when CreateSegmentationTypeEditor looks it up, so the loaded
        /// parameters are not reset.
        /// </summary>
        void InitializeSegmentationControlList()
        {
            _defaultColorSegEngDef = new ColorSegmentationEngDef(
                _engDef.SegmentationDef.SegmentationType.TypeCode,
                _engDef.SegmentationDef.BackgroundThreshold1, 
                _engDef.SegmentationDef.HysteresisFactor,
                _engDef.SegmentationDef.BackgroundSubRadius,
                _engDef.SegmentationDef.ReadOnly);

            cntrl_ProcDefChanged();

            _segmentationControlList.Clear();
            _segmentationControlList[SegmentationComboBoxSelection] = IncuCyteWinHelper.CreateLoadedEditor(_engDef.SegmentationDef, SegmentationComboBoxSelection.TypeCode);

            CreateSegmentationTypeEditor();
        }

        /// <summary>
        /// Switch flow: detach from the old editor, build and cache an editor for a type not seen
        /// before, show the cached editor, then apply the current units again. Example: going A to
        /// B to A resets B's parameters once and reuses A's cached editor unchanged.
        /// </summary>
        void CreateSegmentationTypeEditor()
        {
            var segCntrl = (IProcDefChanged)_segmentationControl; // update with new, if there's a currently loaded one...
            if( segCntrl != null )
            {
                segCntrl.ProcDefChanged -= cntrl_ProcDefChanged;
            }

            Control segmentationControl;

            if ( _segmentationControlList.ContainsKey(SegmentationComboBoxSelection) == false )
            {
                // A new SurfaceFitBackSub editor gets radius _defaultSurfaceFitRadius (1000 by
                // default). Any other type gets the radius loaded with the context.
                bool IsSurfaceFit = SegmentationComboBoxSelection.TypeCode == ColorSegmentationTypeCode.SurfaceFitBackSub;
                _engDef.SegmentationDef.BackgroundSubRadius = IsSurfaceFit
                    ? _defaultSurfaceFitRadius
                    : _defaultColorSegEngDef.BackgroundSubRadius;
                _engDef.SegmentationDef.BackgroundThreshold1 = _defaultColorSegEngDef.BackgroundThreshold1;
                _engDef.SegmentationDef.HysteresisFactor = _defaultColorSegEngDef.HysteresisFactor;

                cntrl_ProcDefChanged();
                _segmentationControlList[ SegmentationComboBoxSelection ] = IncuCyteWinHelper.CreateLoadedEditor( _engDef.SegmentationDef, SegmentationComboBoxSelection.TypeCode);
            }

            segmentationControl = null;
            if( !_segmentationControlList.TryGetValue( SegmentationComboBoxSelection, out segmentationControl ) )
                return;

            // Layout is suspended during the swap and always resumed in finally, even if adding
            // the control throws.
            try
            {
                _segmentationPanel.SuspendLayout();

                // hook the new control back up to us, so that we can do what we need when it changes
                var segCntrlCntrl = (IProcDefChanged)segmentationControl;
                if( segCntrlCntrl != null )
                {
                    segCntrlCntrl.ProcDefChanged += cntrl_ProcDefChanged;
                }
                _segmentationPanel.Controls.Clear();
                _segmentationPanel.Controls.Add( segmentationControl );

                segmentationControl.Top = 0;
                segmentationControl.Dock = DockStyle.Left; //this makes the contol resize itself properly
                _segmentationPanel.AutoSize = true; // and give the panel the responsibility of resizing in kind with its child
            }
            finally
            {
                _segmentationPanel.ResumeLayout();
            }

            // Remembered so the next switch can detach this editor's ProcDefChanged and SetUnits
            // can reach it.
            this._segmentationControl = segmentationControl;

            SetUnits(_currColorUnits); 
        }

        /// <summary>
        /// Also called directly when loading or switching resets segmentation parameters, so
        /// listeners hear of those changes too.
        /// </summary>
        void cntrl_ProcDefChanged()
        {
            ProcDefChanged();   // any child change implies the parent control (we) changed...
        }
        #endregion

        public bool ValidPreview()
        {
            // the selection may be null before LoadContext
            return SegmentationComboBoxSelection != null;
        }

        /// <summary>
        /// Gives the same result as ValidPreview: saving needs only a selected segmentation type.
        /// </summary>
        public bool ValidSave()
        {
            if (ValidPreview())
                return true;

            return false;
        }

        #region "Info Bubble"

        /// <summary>
        /// Tooltip for the cleanup size spin edit. It states the sign rule: positive values grow
        /// the mask and negative values shrink it.
        /// </summary>
        private InfoBubbleExplanation CleanUpInfo
        {
            get
            {
                var sb = new StringBuilder();
                sb.AppendLine( "The cell mask will be grown (if positive) or shrunk (if negative) by this number of pixels.");
                sb.AppendLine();

                return new InfoBubbleExplanation( "Adjust Size", sb.ToString());
            }
        }

        /// <summary>
        /// Tooltip shared by the max tube width and min branch length spin edits.
        /// </summary>
        private InfoBubbleExplanation TubeIdentificationInfo
        {
            get
            {
                var sb = new StringBuilder();
                sb.AppendLine("These parameters help the algorithm to distinguish tubes from other detected cells.  A maximum value for the Tube Width and a minimum length of a Branch are enforced by the algorithm when detecting networks of tubes.");
                sb.AppendLine(  );

                return new InfoBubbleExplanation("Tube Identification", sb.ToString());
            }
        }
        #endregion

    }
}
