/*
 * A WinForms user control edits one phase engine definition. It covers the cleanup values (hole
 * fill and size adjustment) and the area and eccentricity min/max object filters, and it hosts a
 * nested phase params editor when the job type supports phase training. LoadContext stores the
 * definition, job type, user and stack set in fields, detaches the change handlers, fills the
 * controls from the definition, and then reattaches the handlers. After that, each control edit
 * raises ProcDefChanged and writes valid input straight into the shared PhaseEngDef. The
 * validation and retraining queries are passed to the nested editor, and most of them return early
 * when the job type has no phase training.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.IncuCyte.Win.Controls;
using Solletra.Win.Controls;
using static Solletra.IncuCyte.Win.UserMessaging.ZoomInfoBubble.ProcDefs;

namespace Solletra.IncuCyte.Win.Jobs.SegmentPhase
{
    public class BasicPhaseProcDefImageChannelEditor
        : IcControlBase, IProcDefChannelEditor
    {
        /// <summary>
        /// Starting from an empty lambda means the event is never null, so the handlers below can
        /// invoke it directly without a null check.
        /// </summary>
        public event Action ProcDefChanged = () => { };
        
        public BasicPhaseProcDefImageChannelEditor()
        {
            // Area gets a lower bound of 0 and an upper bound from a shared constant. Eccentricity
            // is limited to 0–1 and steps by 0.05 in spin mode.
            _Area.SetBounds(IncuCyteConstants.AreaNudUpperBound, 0);
            _Area.SetIncrement(5f);
            _Eccentricity.SetMode(LookMode.Spin);
            _Eccentricity.SetBounds(1M, 0);
            _Eccentricity.SetIncrement(.05f);
            // This replaces the designer's maximum of 100, so the hole fill value is effectively
            // unbounded above.
            _holeFill.MaxValue = decimal.MaxValue;

            _holeFill.SetSuperTip(CleanUpInfo.Text, CleanUpInfo.Title, ToolTipIconType.None, null);
            _adjustSize.SetSuperTip(CleanUpInfo.Text, CleanUpInfo.Title, ToolTipIconType.None, null);
        }

        /// <summary>
        /// Each call adds one more subscription per handler, so calls must pair with
        /// StopObservingEvents. Calling this twice in a row would make every edit raise
        /// ProcDefChanged twice.
        /// </summary>
        public void StartObservingEvents()
        {
            _Area.EditorChanged += this._Area_EditorChanged;
            _Eccentricity.EditorChanged += this._Eccentricity_EditorChanged;
            _adjustSize.ValueChanged += this._adjustSize_ValueChanged;
            _holeFill.ValueChanged += this._holeFill_ValueChanged;
            _phaseParamsEditor.ProcDefChanged += _phaseParamsEditor_ProcDefChanged;
        }

        public void StopObservingEvents()
        {
            _Area.EditorChanged -= this._Area_EditorChanged;
            _Eccentricity.EditorChanged -= this._Eccentricity_EditorChanged;
            _adjustSize.ValueChanged -= this._adjustSize_ValueChanged;
            _holeFill.ValueChanged -= this._holeFill_ValueChanged;
            _phaseParamsEditor.ProcDefChanged -= _phaseParamsEditor_ProcDefChanged;
        }
        
        private void _paramsEditor_ProcDefChanged()
        {
            ProcDefChanged.Invoke();
        }

        private void _cleanupEditor_ProcDefChanged()
        {
            ProcDefChanged.Invoke();
        }

        /// <summary>
        /// ProcDefChanged fires before the new values are written, so listeners see the
        /// definition's previous filter values. A checked bound with invalid input keeps its old
        /// value, and an unchecked bound clears it to null. For example, min checked at 50 with max
        /// unchecked gives MinArea = 50 and MaxArea = null.
        /// </summary>
        private void _Area_EditorChanged()
        {
            ProcDefChanged();
            if( _Area.MinChecked )
            {
                if( _Area.Min.IsValidInput )
                    _EngDef.ObjectFilters.MinArea = _Area.Min.GetFloat();
            }
            else
            {
                _EngDef.ObjectFilters.MinArea = null;
            }

            if( _Area.MaxChecked )
            {
                if( _Area.Max.IsValidInput )
                    _EngDef.ObjectFilters.MaxArea = _Area.Max.GetFloat();
            }
            else
            {
                _EngDef.ObjectFilters.MaxArea = null;
            }
        }
        /// <summary>
        /// This follows the same rules as the area handler. The editor's 0–1 bounds limit what can
        /// reach MinEccentricity and MaxEccentricity.
        /// </summary>
        private void _Eccentricity_EditorChanged()
        {
            ProcDefChanged();
            if( _Eccentricity.MinChecked )
            {
                if( _Eccentricity.Min.IsValidInput )
                    _EngDef.ObjectFilters.MinEccentricity = _Eccentricity.Min.GetFloat();
            }
            else
            {
                _EngDef.ObjectFilters.MinEccentricity = null;
            }

            if( _Eccentricity.MaxChecked )
            {
                if( _Eccentricity.Max.IsValidInput )
                    _EngDef.ObjectFilters.MaxEccentricity = _Eccentricity.Max.GetFloat();
            }
            else
            {
                _EngDef.ObjectFilters.MaxEccentricity = null;
            }
        }
        private void _phaseParamsEditor_ProcDefChanged()
        {
            ProcDefChanged();
        }
        /// <summary>
        /// If the typed text is not valid, HoleFillArea keeps its last value, but listeners have
        /// already been notified.
        /// </summary>
        private void _holeFill_ValueChanged()
        {
            ProcDefChanged();
            if( _holeFill.IsValidInput )
            {
                _EngDef.HoleFillArea = _holeFill.GetFloat();
            }
        }
        /// <summary>
        /// This value is read as an integer. The designer limits the spin range to -10 through 10
        /// in steps of 1.
        /// </summary>
        private void _adjustSize_ValueChanged()
        {
            ProcDefChanged();
            if( _adjustSize.IsValidInput)
            {
                _EngDef.SizeAdjustment = _adjustSize.GetInt32();
            }
        }

        /// <summary>
        /// The fields are assigned first because the Init methods read them. Handlers are detached
        /// while the controls are filled, so setting values programmatically neither raises
        /// ProcDefChanged nor writes back into the definition. Because the detach always precedes
        /// the attach, repeated loads do not stack subscriptions, and the first detach is a
        /// harmless no-op.
        /// </summary>
        public void LoadContext(
            PhaseEngDef aDef,
            PhaseModelStackSetInfo pmStackSet,
            ProcDefImageStackSet selectedSet,
            bool readOnly,
            JobType jt,
            User currentUser )
        {
            _ReadOnly = readOnly;
            _EngDef = aDef;
            _JobType = jt;
            _currentUser = currentUser;
            _PhaseModelStackSet = pmStackSet;

            StopObservingEvents();

            InitParams(selectedSet);
            InitCleanup();
            InitFilters();

            StartObservingEvents();
        }

        /// <summary>
        /// With training, the parameters row is shown and the nested editor is loaded. Without
        /// training, row 0 collapses to a fixed 1 pixel. The total height is then the sum of the
        /// three rows: with the designer heights this is 105+90+120 = 315, or 1+90+120 = 211 when
        /// collapsed.
        /// </summary>
        private void InitParams(ProcDefImageStackSet selectedSet)
        {
            try
            {
                _layoutControl.SuspendLayout();

                if (_JobType.SupportsPhaseTraining)
                {
                    if (_EngDef == null)
                    {
                        // This rejects a missing definition before anything is handed to the
                        // nested editor. The finally block still resumes layout.
                        throw new UnexpectedCaseException("Phase params should not be null when jobtype supports phase training.");
                    }

                    _parametersLayoutControlItem.Visibility = LayoutVisibility.Always;
                    _phaseParamsEditor.LoadContext(_EngDef, _PhaseModelStackSet, selectedSet, _ReadOnly, _JobType, _currentUser);
                }
                else
                {
                    _parametersLayoutControlItem.Visibility = LayoutVisibility.Never;
                    ParamsEditorRow.SizeType = SizeType.Absolute;
                    ParamsEditorRow.Height = 1;
                }

                // Rows 1 and 2 are indexed directly. ParamsEditorRow has already checked that
                // exactly three rows exist.
                _layoutControl.Height = (int)(ParamsEditorRow.Height + _rootLayoutControlGroup.OptionsTableLayoutGroup.RowDefinitions[1].Height + _rootLayoutControlGroup.OptionsTableLayoutGroup.RowDefinitions[2].Height);
                Height = _layoutControl.Height;
            }
            finally
            {
                _layoutControl.ResumeLayout();
            }
        }

        private void ResizeContainingGroup(Control parent, Int32 heightChange)
        {
            if (parent == null) return;


            if (!(parent is DevExpress.XtraNavBar.NavBarGroupControlContainer grandParent))
            {
                this.ResizeContainingGroup(parent.Parent, heightChange);
            }
            else
            {
                grandParent.OwnerGroup.GroupClientHeight = this.Bottom;
            }
        }

        /// <summary>
        /// The getter throws unless the root group exists and has exactly three rows, which
        /// protects the fixed row indexes used in InitParams. It returns the first row, which holds
        /// the parameters panel.
        /// </summary>
        private RowDefinition ParamsEditorRow
        {
            get
            {
                if( (_rootLayoutControlGroup == null) || (_rootLayoutControlGroup.OptionsTableLayoutGroup.RowCount != 3) )
                {
                    throw new UnexpectedCaseException( "The table layout panel was expected to have 3 rows" );
                }
                return _rootLayoutControlGroup.OptionsTableLayoutGroup.RowDefinitions[ 0 ];
            }
        }

        /// <summary>
        /// This runs while handlers are detached, so these writes do not echo back into the
        /// definition.
        /// </summary>
        private void InitCleanup()
        {
            _adjustSize.SetInt(_EngDef.SizeAdjustment);
            _holeFill.SetFloat(_EngDef.HoleFillArea);
        }

        private void InitFilters()
        {
            // When the definition has no filters, a fresh PhaseFilters object is used only to
            // populate the editors. It is not stored on the definition.
            var filters = _EngDef.ObjectFilters ?? new PhaseFilters();

            _Area.LoadContext(filters.MinArea, filters.MaxArea, _ReadOnly);
            _Eccentricity.LoadContext(filters.MinEccentricity, filters.MaxEccentricity, _ReadOnly);
        }

        /// <summary>
        /// This returns False when there is no nested editor, no definition, or the channel is off.
        /// Otherwise the nested editor decides.
        /// </summary>
        public PhaseRetrainingResponse GetPhaseRetrainingAvailable(bool channelOn)
        {
            if (this._phaseParamsEditor == null || _EngDef == null || !channelOn)
            {
                return PhaseRetrainingResponse.False;
            }
            
            return this._phaseParamsEditor.GetPhaseRetrainingAvailable();
        }

        /// <summary>
        /// Without phase training, no training is needed. _JobType is read unconditionally, so this
        /// must be called after LoadContext.
        /// </summary>
        public bool NeedsTraining(int processingKeepoutBiased_pixels)
        {
            if (!_JobType.SupportsPhaseTraining) return false;
            if (this._phaseParamsEditor == null)
            {
                throw new Solletra.UnexpectedCaseException("Phase params editor should not be null when jobtype supports phase training.");
            }
            return this._phaseParamsEditor.NeedsTraining(processingKeepoutBiased_pixels);
        }

        /// <summary>
        /// Job types without phase training always pass the preview check. Otherwise the nested
        /// editor decides.
        /// </summary>
        public bool ValidPreview()
        {
            if (!_JobType.SupportsPhaseTraining) return true;
            if (this._phaseParamsEditor == null)
            {
                throw new Solletra.UnexpectedCaseException("Phase params editor should not be null when jobtype supports phase training.");
            }
            return this._phaseParamsEditor.ValidPreview();
        }

        /// <summary>
        /// This mirrors ValidPreview, but for saving.
        /// </summary>
        public bool ValidSave()
        {
            if (!_JobType.SupportsPhaseTraining) return true;

            if (this._phaseParamsEditor == null)
            {
                throw new Solletra.UnexpectedCaseException("Phase params editor should not be null when jobtype supports phase training.");
            }
            return this._phaseParamsEditor.ValidSave();
        }

        /// <summary>
        /// Unlike the checks above, this does not consult the job type and always reads from the
        /// nested editor.
        /// </summary>
        public ProcDefImageStackSet PhaseTrainingStackSet
        {
            get
            {
                return _phaseParamsEditor.PhaseTrainingStackSet;
            }
        }

        /// <summary>
        /// These fields are set only by LoadContext, and every handler and query reads them
        /// afterwards.
        /// </summary>
        private JobType _JobType;
        private PhaseEngDef _EngDef;
        private PhaseModelStackSetInfo _PhaseModelStackSet;
        private Boolean _ReadOnly;
        private User _currentUser;

        #region Component Designer generated code

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.GroupControl _filters;
        private Solletra.IncuCyte.Win.Controls.MinMaxEditor _Eccentricity;
        private Solletra.IncuCyte.Win.Controls.MinMaxEditor _Area;
        private DevExpress.XtraEditors.LabelControl _eccentricityFilterLabel;
        private DevExpress.XtraEditors.LabelControl _areaFilterLabel;
        private DevExpress.XtraEditors.PanelControl _filtersPanel;
        private DevExpress.XtraEditors.PanelControl _cleanupPanel;
        private DevExpress.XtraEditors.PanelControl _parametersPanel;
        private PhaseParamsEditor _phaseParamsEditor;
        private Solletra.Win.Controls.SnLayoutControl _layoutControl;
        private DevExpress.XtraLayout.LayoutControlGroup _rootLayoutControlGroup;
        private DevExpress.XtraLayout.LayoutControlItem _cleanupLayoutControlItem;
        private DevExpress.XtraEditors.GroupControl _cleanupGroupControl;
        private Solletra.IncuCyte.Win.Controls.SnSpinEdit _holeFill;
        private Solletra.IncuCyte.Win.Controls.SnSpinEdit _adjustSize;
        private Solletra.Win.Controls.InformationBalloon _cleanUpInfoBalloon;
        private DevExpress.XtraEditors.LabelControl _holeFillLabel;
        private DevExpress.XtraEditors.LabelControl _adjustSizeLabel;
        private DevExpress.XtraLayout.LayoutControlItem _parametersLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem _filterLayoutControlItem;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only on an explicit dispose and only when it
            // exists, and then the base class cleans up.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        protected override void InitializeComponent()
        {
            this._layoutControl = new Solletra.Win.Controls.SnLayoutControl();
            this._parametersPanel = new DevExpress.XtraEditors.PanelControl();
            this._phaseParamsEditor = new PhaseParamsEditor();
            this._filtersPanel = new DevExpress.XtraEditors.PanelControl();
            this._filters = new DevExpress.XtraEditors.GroupControl();
            this._Eccentricity = new Solletra.IncuCyte.Win.Controls.MinMaxEditor();
            this._Area = new Solletra.IncuCyte.Win.Controls.MinMaxEditor();
            this._eccentricityFilterLabel = new DevExpress.XtraEditors.LabelControl();
            this._areaFilterLabel = new DevExpress.XtraEditors.LabelControl();
            this._cleanupPanel = new DevExpress.XtraEditors.PanelControl();
            this._cleanupGroupControl = new DevExpress.XtraEditors.GroupControl();
            this._holeFill = new Solletra.IncuCyte.Win.Controls.SnSpinEdit();
            this._holeFillLabel = new DevExpress.XtraEditors.LabelControl();
            this._adjustSize = new Solletra.IncuCyte.Win.Controls.SnSpinEdit();
            this._adjustSizeLabel = new DevExpress.XtraEditors.LabelControl();
            this._cleanUpInfoBalloon = new Solletra.Win.Controls.InformationBalloon();
            this._rootLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this._cleanupLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._parametersLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._filterLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this._layoutControl)).BeginInit();
            this._layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._parametersPanel)).BeginInit();
            this._parametersPanel.SuspendLayout();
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
            ((System.ComponentModel.ISupportInitialize)(this._parametersLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._filterLayoutControlItem)).BeginInit();
            this.SuspendLayout();
            // 
            // _layoutControl
            // 
            this._layoutControl.AllowCustomization = false;
            this._layoutControl.AutoScroll = false;
            this._layoutControl.Controls.Add(this._parametersPanel);
            this._layoutControl.Controls.Add(this._filtersPanel);
            this._layoutControl.Controls.Add(this._cleanupPanel);
            this._layoutControl.Location = new System.Drawing.Point(0, 0);
            this._layoutControl.Margin = new System.Windows.Forms.Padding(0);
            this._layoutControl.Name = "_layoutControl";
            this._layoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(810, 202, 541, 350);
            this._layoutControl.Root = this._rootLayoutControlGroup;
            this._layoutControl.Size = new System.Drawing.Size(300, 315);
            this._layoutControl.TabIndex = 17;
            // 
            // _parametersPanel
            // 
            this._parametersPanel.Appearance.BackColor = System.Drawing.Color.Transparent;
            this._parametersPanel.Appearance.Options.UseBackColor = true;
            this._parametersPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this._parametersPanel.Controls.Add(this._phaseParamsEditor);
            this._parametersPanel.Location = new System.Drawing.Point(2, 2);
            this._parametersPanel.Name = "_parametersPanel";
            this._parametersPanel.Size = new System.Drawing.Size(296, 101);
            this._parametersPanel.TabIndex = 0;
            // 
            // _phaseParamsEditor
            // 
            this._phaseParamsEditor.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._phaseParamsEditor.Appearance.BackColor = System.Drawing.Color.Transparent;
            this._phaseParamsEditor.Appearance.ForeColor = System.Drawing.Color.White;
            this._phaseParamsEditor.Appearance.Options.UseBackColor = true;
            this._phaseParamsEditor.Appearance.Options.UseForeColor = true;
            this._phaseParamsEditor.AutoSize = true;
            this._phaseParamsEditor.Location = new System.Drawing.Point(0, 0);
            this._phaseParamsEditor.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this._phaseParamsEditor.LookAndFeel.UseDefaultLookAndFeel = false;
            this._phaseParamsEditor.Margin = new System.Windows.Forms.Padding(2);
            this._phaseParamsEditor.MinimumSize = new System.Drawing.Size(276, 100);
            this._phaseParamsEditor.Name = "_phaseParamsEditor";
            this._phaseParamsEditor.Size = new System.Drawing.Size(342, 154);
            this._phaseParamsEditor.TabIndex = 16;
            // 
            // _filtersPanel
            // 
            this._filtersPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this._filtersPanel.Controls.Add(this._filters);
            this._filtersPanel.Location = new System.Drawing.Point(2, 197);
            this._filtersPanel.Margin = new System.Windows.Forms.Padding(0);
            this._filtersPanel.Name = "_filtersPanel";
            this._filtersPanel.Size = new System.Drawing.Size(296, 116);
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
            this._filters.Controls.Add(this._Eccentricity);
            this._filters.Controls.Add(this._Area);
            this._filters.Controls.Add(this._eccentricityFilterLabel);
            this._filters.Controls.Add(this._areaFilterLabel);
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
            // _Eccentricity
            // 
            this._Eccentricity.Appearance.BackColor = System.Drawing.Color.Transparent;
            this._Eccentricity.Appearance.Options.UseBackColor = true;
            this._Eccentricity.Location = new System.Drawing.Point(18, 87);
            this._Eccentricity.Name = "_Eccentricity";
            this._Eccentricity.Size = new System.Drawing.Size(275, 28);
            this._Eccentricity.TabIndex = 3;
            // 
            // _Area
            // 
            this._Area.Appearance.BackColor = System.Drawing.Color.Transparent;
            this._Area.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
            this._Area.Appearance.ForeColor = System.Drawing.Color.White;
            this._Area.Appearance.Options.UseBackColor = true;
            this._Area.Appearance.Options.UseFont = true;
            this._Area.Appearance.Options.UseForeColor = true;
            this._Area.Enabled = false;
            this._Area.Location = new System.Drawing.Point(18, 41);
            this._Area.Name = "_Area";
            this._Area.Size = new System.Drawing.Size(275, 28);
            this._Area.TabIndex = 1;
            // 
            // _eccentricityFilterLabel
            // 
            this._eccentricityFilterLabel.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
            this._eccentricityFilterLabel.Appearance.ForeColor = System.Drawing.Color.White;
            this._eccentricityFilterLabel.Location = new System.Drawing.Point(28, 71);
            this._eccentricityFilterLabel.Name = "_eccentricityFilterLabel";
            this._eccentricityFilterLabel.Size = new System.Drawing.Size(73, 16);
            this._eccentricityFilterLabel.TabIndex = 2;
            this._eccentricityFilterLabel.Text = "Eccentricity:";
            // 
            // _areaFilterLabel
            // 
            this._areaFilterLabel.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
            this._areaFilterLabel.Appearance.ForeColor = System.Drawing.Color.White;
            this._areaFilterLabel.Location = new System.Drawing.Point(28, 24);
            this._areaFilterLabel.Name = "_areaFilterLabel";
            this._areaFilterLabel.Size = new System.Drawing.Size(65, 16);
            this._areaFilterLabel.TabIndex = 0;
            this._areaFilterLabel.Text = "Area (µm²):";
            // 
            // _cleanupPanel
            // 
            this._cleanupPanel.Appearance.BackColor = System.Drawing.Color.Transparent;
            this._cleanupPanel.Appearance.Options.UseBackColor = true;
            this._cleanupPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this._cleanupPanel.Controls.Add(this._cleanupGroupControl);
            this._cleanupPanel.Location = new System.Drawing.Point(2, 107);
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
            this._holeFill.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Buffered;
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
            this._adjustSizeLabel.Location = new System.Drawing.Point(28, 52);
            this._adjustSizeLabel.Name = "_adjustSizeLabel";
            this._adjustSizeLabel.Size = new System.Drawing.Size(113, 16);
            this._adjustSizeLabel.TabIndex = 20;
            this._adjustSizeLabel.Text = "Adjust Size (pixels)";
            // 
            // _cleanUpInfoBalloon
            // 
            this._cleanUpInfoBalloon.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(104)))), ((int)(((byte)(104)))), ((int)(((byte)(104)))));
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
            this._parametersLayoutControlItem,
            this._filterLayoutControlItem});
            this._rootLayoutControlGroup.LayoutMode = DevExpress.XtraLayout.Utils.LayoutMode.Table;
            this._rootLayoutControlGroup.Location = new System.Drawing.Point(0, 0);
            this._rootLayoutControlGroup.Name = "Root";
            this._rootLayoutControlGroup.OptionsTableLayoutGroup.ColumnDefinitions.AddRange(new DevExpress.XtraLayout.ColumnDefinition[] {
            new DevExpress.XtraLayout.ColumnDefinition() { SizeType = System.Windows.Forms.SizeType.Percent, Width = 100D}});
            this._rootLayoutControlGroup.OptionsTableLayoutGroup.RowDefinitions.AddRange(new DevExpress.XtraLayout.RowDefinition[] {
            new DevExpress.XtraLayout.RowDefinition() { Height = 105D, SizeType = System.Windows.Forms.SizeType.Absolute},
            new DevExpress.XtraLayout.RowDefinition() { Height = 90D, SizeType = System.Windows.Forms.SizeType.Absolute},
            new DevExpress.XtraLayout.RowDefinition() { Height = 120D, SizeType = System.Windows.Forms.SizeType.Absolute}});
            this._rootLayoutControlGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(0);
            this._rootLayoutControlGroup.Size = new System.Drawing.Size(300, 315);
            this._rootLayoutControlGroup.TextVisible = false;
            // 
            // _cleanupLayoutControlItem
            // 
            this._cleanupLayoutControlItem.Control = this._cleanupPanel;
            this._cleanupLayoutControlItem.Location = new System.Drawing.Point(0, 105);
            this._cleanupLayoutControlItem.Name = "_cleanupLayoutControlItem";
            this._cleanupLayoutControlItem.OptionsTableLayoutItem.RowIndex = 1;
            this._cleanupLayoutControlItem.Size = new System.Drawing.Size(300, 90);
            this._cleanupLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._cleanupLayoutControlItem.TextVisible = false;
            // 
            // _parametersLayoutControlItem
            // 
            this._parametersLayoutControlItem.Control = this._parametersPanel;
            this._parametersLayoutControlItem.Location = new System.Drawing.Point(0, 0);
            this._parametersLayoutControlItem.Name = "_parametersLayoutControlItem";
            this._parametersLayoutControlItem.Size = new System.Drawing.Size(300, 105);
            this._parametersLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._parametersLayoutControlItem.TextVisible = false;
            // 
            // _filterLayoutControlItem
            // 
            this._filterLayoutControlItem.Control = this._filtersPanel;
            this._filterLayoutControlItem.Location = new System.Drawing.Point(0, 195);
            this._filterLayoutControlItem.MinSize = new System.Drawing.Size(278, 120);
            this._filterLayoutControlItem.Name = "_filterLayoutControlItem";
            this._filterLayoutControlItem.OptionsTableLayoutItem.RowIndex = 2;
            this._filterLayoutControlItem.Size = new System.Drawing.Size(300, 120);
            this._filterLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this._filterLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._filterLayoutControlItem.TextVisible = false;
            // 
            // BasicPhaseProcDefImageChannelEditor
            // 
            this.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSize = true;
            this.Controls.Add(this._layoutControl);
            this.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.MinimumSize = new System.Drawing.Size(278, 0);
            this.Name = "BasicPhaseProcDefImageChannelEditor";
            this.Size = new System.Drawing.Size(300, 318);
            ((System.ComponentModel.ISupportInitialize)(this._layoutControl)).EndInit();
            this._layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._parametersPanel)).EndInit();
            this._parametersPanel.ResumeLayout(false);
            this._parametersPanel.PerformLayout();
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
            ((System.ComponentModel.ISupportInitialize)(this._parametersLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._filterLayoutControlItem)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        #endregion
    }
}
