/*
 * Edits the phase-channel settings of a chemotaxis processing definition: a type-specific
 * parameters editor, two cleanup values (size adjustment and hole fill) and object filters on area
 * and eccentricity. LoadContext binds a ChemoProcDef and fills every control from its engine
 * definition while the change handlers are detached, then reattaches them. After that, each user
 * edit writes straight into the bound definition's phase section and raises ProcDefChanged. Two
 * parameter editors share one panel, and only the one matching the definition's type is shown and
 * allowed to forward changes. When the job type supports phase training, the training, preview and
 * save checks delegate to the top-phase editor.
 */
using System;
using System.Windows.Forms;
using Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.IncuCyte.Win.Controls;
using Solletra.IncuCyte.Win.UserMessaging;
using Solletra.Win.Controls;

namespace Solletra.IncuCyte.Win.Jobs.Chemotaxis
{
    /// <summary>
    /// The change handlers and the training and validation queries dereference _procDef or
    /// _JobType, so LoadContext must run before the control is edited or queried.
    /// </summary>
    public class ChemoPhaseProcDefImageChannelEditor : IcControlBase, IProcDefChannelEditor
    {
        /// <summary>
        /// Read-only flag from LoadContext, handed to the top-phase editor and to both min/max
        /// filter editors.
        /// </summary>
        private bool _ReadOnly;
        /// <summary>
        /// The definition being edited; handlers write into its EngineDef.Phase through this
        /// reference.
        /// </summary>
        private ChemoProcDef _procDef;
        /// <summary>
        /// Decides whether the training, preview and save queries delegate to the top-phase editor
        /// or return fixed answers.
        /// </summary>
        private JobType _JobType;
        /// <summary>
        /// Only forwarded to the top-phase editor's LoadContext.
        /// </summary>
        private User _currentUser;

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.PanelControl _paramsPanel;
        private ChemoTopPhaseParamsEditor _chemoTopPhaseParamsEditor;
        private ChemoDualPlanePhaseParamsEditor _chemoDualPlanePhaseParamsEditor;
        private Solletra.Win.Controls.SnLayoutControl _layoutControl;
        private DevExpress.XtraLayout.LayoutControlGroup _rootLayoutControlGroup;
        private DevExpress.XtraLayout.LayoutControlItem _parametersLayoutControlItem;
        private DevExpress.XtraEditors.GroupControl _cleanupGroupControl;
        private Solletra.IncuCyte.Win.Controls.SnSpinEdit _holeFill;
        private DevExpress.XtraEditors.LabelControl _holeFillLabel;
        private Solletra.IncuCyte.Win.Controls.SnSpinEdit _adjustSize;
        private DevExpress.XtraEditors.LabelControl _adjustSizeLabel;
        private Solletra.Win.Controls.InformationBalloon _cleanUpInfoBalloon;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private Solletra.IncuCyte.Win.Controls.MinMaxEditor _AreaEditor;
        private Solletra.IncuCyte.Win.Controls.MinMaxEditor _EccentricityEditor;
        private DevExpress.XtraEditors.GroupControl _filtersGroupControl;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraEditors.LabelControl _eccentricityLabelControl;
        private DevExpress.XtraEditors.LabelControl _areaLabelControl;

        /// <summary>
        /// Null when the engine definition has no phase section, which lets InitFilters skip
        /// loading the min/max editors.
        /// </summary>
        private PhaseFilters Filters
        {
            get 
            {
                if (_procDef.EngineDef.Phase == null)
                {
                    return null;
                }

                return _procDef.EngineDef.Phase.ObjectFilters;
            }
        }

        /// <summary>
        /// Starts with an empty lambda so it can be raised without a null check even when nothing
        /// has subscribed.
        /// </summary>
        public event Action ProcDefChanged = () => { };

        /// <summary>
        /// Uses controls that InitializeComponent created, and raises the hole-fill upper limit
        /// from the designer's value to decimal.MaxValue. Area steps by 5, and eccentricity steps
        /// by 0.05 inside a 0 to 1 range.
        /// </summary>
        public ChemoPhaseProcDefImageChannelEditor()
        {
            _AreaEditor.SetBounds(IncuCyteConstants.AreaNudUpperBound, 0);
            _AreaEditor.SetIncrement(5f);

            _EccentricityEditor.SetMode(LookMode.Spin);
            _EccentricityEditor.SetBounds(1, 0);
            _EccentricityEditor.SetIncrement(.05f);

            _holeFill.MaxValue = decimal.MaxValue;
            _holeFill.SetSuperTip(ZoomInfoBubble.ProcDefs.CleanUpInfo.Text, ZoomInfoBubble.ProcDefs.CleanUpInfo.Title, DevExpress.Utils.ToolTipIconType.WindLogo, null);
            _adjustSize.SetSuperTip(ZoomInfoBubble.ProcDefs.CleanUpInfo.Text, ZoomInfoBubble.ProcDefs.CleanUpInfo.Title, DevExpress.Utils.ToolTipIconType.WindLogo, null);
        }

        /// <summary>
        /// Attaches the same six handlers that StopObservingEvents removes; the two must stay in
        /// step.
        /// </summary>
        public void StartObservingEvents()
        {
            _AreaEditor.EditorChanged += _AreaEditor_EditorChanged;
            _EccentricityEditor.EditorChanged += _EccentricityEditor_EditorChanged;
            _chemoTopPhaseParamsEditor.ProcDefChanged += _chemoTopPhaseParamsEditor_ProcDefChanged;
            _chemoDualPlanePhaseParamsEditor.ProcDefChanged += _chemoDualPlanePhaseParamsEditor_ProcDefChanged;
            _holeFill.ValueChanged += this._holeFill_ValueChanged;
            _adjustSize.ValueChanged += this._adjustSize_ValueChanged;
        }

        /// <summary>
        /// Both parameter editors stay subscribed, so the handler ignores the editor that does not
        /// match the loaded definition's type.
        /// </summary>
        private void _chemoDualPlanePhaseParamsEditor_ProcDefChanged()
        {
            if (_procDef is ChemoTopProcDef)
            {
                return;
            }
            ProcDefChanged();
        }

        private void _chemoTopPhaseParamsEditor_ProcDefChanged()
        {
            if (_procDef is ChemoDualPlaneProcDef)
            {
                return;
            }
            ProcDefChanged();
        }

        private void _CleanupEditor_ProcDefChanged()
        {
            ProcDefChanged();
        }

        /// <summary>
        /// Removing a handler that was never added does nothing in C#, so the first LoadContext can
        /// call this before anything is attached.
        /// </summary>
        public void StopObservingEvents()
        {
            _AreaEditor.EditorChanged -= _AreaEditor_EditorChanged;
            _EccentricityEditor.EditorChanged -= _EccentricityEditor_EditorChanged;
            _chemoTopPhaseParamsEditor.ProcDefChanged -= _chemoTopPhaseParamsEditor_ProcDefChanged;
            _chemoDualPlanePhaseParamsEditor.ProcDefChanged -= _chemoDualPlanePhaseParamsEditor_ProcDefChanged;
            _holeFill.ValueChanged -= this._holeFill_ValueChanged;
            _adjustSize.ValueChanged -= this._adjustSize_ValueChanged;
        }


        /// <summary>
        /// ProcDefChanged fires after the new bounds are written, so listeners see the new
        /// values. An unchecked bound becomes null, meaning no limit. A checked but
        /// invalid entry leaves the stored value unchanged.
        /// </summary>
        private void _EccentricityEditor_EditorChanged()
        {
            // Min and max are handled independently: with min checked but failing validation and
            // max unchecked, MinEccentricity keeps its old value and MaxEccentricity becomes null.
            if (_EccentricityEditor.MinChecked)
            {
                if (_EccentricityEditor.Min.IsValidInput)
                {
                    _procDef.EngineDef.Phase.ObjectFilters.MinEccentricity = _EccentricityEditor.Min.GetFloat();
                }
            }
            else
            {
                _procDef.EngineDef.Phase.ObjectFilters.MinEccentricity = null;
            }
            if (_EccentricityEditor.MaxChecked)
            {
                if (_EccentricityEditor.Max.IsValidInput)
                {
                    _procDef.EngineDef.Phase.ObjectFilters.MaxEccentricity = _EccentricityEditor.Max.GetFloat();
                }
            }
            else
            {
                _procDef.EngineDef.Phase.ObjectFilters.MaxEccentricity = null;
            }
            ProcDefChanged();
        }

        /// <summary>
        /// Same rules as the eccentricity handler: notify last, unchecked means null, invalid
        /// input is ignored.
        /// </summary>
        private void _AreaEditor_EditorChanged()
        {
            // Example: min unchecked and max checked with a valid 500 gives MinArea = null and
            // MaxArea = 500, then listeners are notified.
            if (_AreaEditor.MinChecked)
            {
                if (_AreaEditor.Min.IsValidInput)
                {
                    _procDef.EngineDef.Phase.ObjectFilters.MinArea = _AreaEditor.Min.GetFloat();
                }
            }
            else
            {
                _procDef.EngineDef.Phase.ObjectFilters.MinArea = null;
            }
            if (_AreaEditor.MaxChecked)
            {
                if (_AreaEditor.Max.IsValidInput)
                {
                    _procDef.EngineDef.Phase.ObjectFilters.MaxArea = _AreaEditor.Max.GetFloat();
                }
            }
            else
            {
                _procDef.EngineDef.Phase.ObjectFilters.MaxArea = null;
            }
            ProcDefChanged();
        }

        /// <summary>
        /// Raises ProcDefChanged before storing, so a listener reading SizeAdjustment during the
        /// event still sees the previous value. Invalid input raises the event but stores nothing.
        /// </summary>
        private void _adjustSize_ValueChanged()
        {
            ProcDefChanged();
            if (_adjustSize.IsValidInput)
            {
                _procDef.EngineDef.Phase.SizeAdjustment = _adjustSize.GetInt32();
            }
        }

        /// <summary>
        /// Same order as the size handler: notify first, then store the float only when the entry
        /// is valid.
        /// </summary>
        private void _holeFill_ValueChanged()
        {
            ProcDefChanged();
            if (_holeFill.IsValidInput)
            {
                _procDef.EngineDef.Phase.HoleFillArea = _holeFill.GetFloat();
            }
        }

        /// <summary>
        /// Call order matters: the fields are set first because InitParams and the handlers read
        /// them.
        /// </summary>
        public void LoadContext(ChemoProcDef aProcDef, JobType jt, bool aReadOnly, User currentUser)
        {
            _procDef = aProcDef;
            _ReadOnly = aReadOnly;
            // Detached while controls are filled, so loading values does not write back into the
            // definition or raise ProcDefChanged.
            StopObservingEvents();
            _JobType = jt;
            _currentUser = currentUser;
            InitParams(_procDef.StackSet);
            InitCleanup();
            InitFilters();
            // Reattached only after every control holds the loaded values.
            StartObservingEvents();
        }

        /// <summary>
        /// Chooses the editor by the definition's runtime type. Any ChemoProcDef other than the top
        /// or dual-plane kind throws.
        /// </summary>
        private void InitParams(ProcDefImageStackSet selectedSet)
        {
            if (_procDef is ChemoTopProcDef)
            {
                // Both editors are docked Fill in one panel, so the layout item is pinned to the
                // height of the editor being shown.
                _parametersLayoutControlItem.MaxSize = new System.Drawing.Size(this.Width, this._chemoTopPhaseParamsEditor.Height);
                _parametersLayoutControlItem.MinSize = new System.Drawing.Size(0, this._chemoTopPhaseParamsEditor.Height);
                // Z-order decides which of the two stacked editors is visible.
                _chemoTopPhaseParamsEditor.BringToFront();
                ChemoTopProcDef procDef = (ChemoTopProcDef)_procDef;
                _chemoTopPhaseParamsEditor.LoadContext(procDef, _ReadOnly, _JobType, _currentUser);
            }
            else if (_procDef is ChemoDualPlaneProcDef)
            {
                _parametersLayoutControlItem.MaxSize = new System.Drawing.Size(this.Width, this._chemoDualPlanePhaseParamsEditor.Height);
                _parametersLayoutControlItem.MinSize = new System.Drawing.Size(0, this._chemoDualPlanePhaseParamsEditor.Height);
                _chemoDualPlanePhaseParamsEditor.BringToFront();
                ChemoDualPlaneProcDef procDef = (ChemoDualPlaneProcDef)_procDef;
                // The dual-plane editor gets only the engine definition cast to its type, without
                // the read-only flag, job type or user.
                _chemoDualPlanePhaseParamsEditor.LoadContext((ChemoDualPlaneEngDef)procDef.EngineDef);
            }
            else
            {
                throw new UnexpectedCaseException();
            }
        }

        private void InitFilters()
        {
            if (Filters == null)
            {
                return;
            }

            var filters = Filters;
            _AreaEditor.LoadContext(filters.MinArea, filters.MaxArea, _ReadOnly);
            _EccentricityEditor.LoadContext(filters.MinEccentricity, filters.MaxEccentricity, _ReadOnly);
        }

        /// <summary>
        /// Fills the two spin edits from the phase section; the handlers are detached at this
        /// point, so no event fires.
        /// </summary>
        private void InitCleanup()
        {
            _adjustSize.SetInt(_procDef.EngineDef.Phase.SizeAdjustment);
            _holeFill.SetFloat(_procDef.EngineDef.Phase.HoleFillArea);
        }

        /// <summary>
        /// Returns False when the job type lacks phase training, the top editor or engine
        /// definition is missing, or the channel is off. Otherwise the top-phase editor decides,
        /// whatever the definition's type.
        /// </summary>
        public PhaseRetrainingResponse GetPhaseRetrainingAvailable(bool channelOn)
        {
            if (!_JobType.SupportsPhaseTraining)
            {
                return PhaseRetrainingResponse.False;
            }

            if (_chemoTopPhaseParamsEditor == null || _procDef.EngineDef == null || !channelOn)
            {
                return PhaseRetrainingResponse.False;
            }
            return _chemoTopPhaseParamsEditor.GetPhaseRetrainingAvailable();
        }

        /// <summary>
        /// The answer comes from the top-phase editor only when the job type supports phase
        /// training; otherwise it is false, and the pixel value goes unused.
        /// </summary>
        public bool NeedsTraining(int processingKeepoutBiased_pixels)
        {
            if (_JobType.SupportsPhaseTraining)
            {
                if (_chemoTopPhaseParamsEditor == null)
                {
                    throw new UnexpectedCaseException("Phase params editor should not be null when jobtype supports phase training.");
                }
                return _chemoTopPhaseParamsEditor.NeedsTraining(processingKeepoutBiased_pixels);
            }
            return false;
        }

        /// <summary>
        /// Returns true when phase training is unsupported, so the preview is never blocked for
        /// such jobs.
        /// </summary>
        public bool ValidPreview()
        {
            if (_JobType.SupportsPhaseTraining)
            {
                if (_chemoTopPhaseParamsEditor == null)
                {
                    throw new UnexpectedCaseException("Phase params editor should not be null when jobtype supports phase training.");
                }
                return _chemoTopPhaseParamsEditor.ValidPreview();
            }
            return true;
        }

        /// <summary>
        /// Same pattern as ValidPreview, applied to saving.
        /// </summary>
        public bool ValidSave()
        {
            if (_JobType.SupportsPhaseTraining)
            {
                if (_chemoTopPhaseParamsEditor == null)
                {
                    throw new UnexpectedCaseException("Phase params editor should not be null when jobtype supports phase training.");
                }
                return _chemoTopPhaseParamsEditor.ValidSave();
            }
            return true;
        }

        /// <summary>
        /// Read straight from the top-phase editor, with no job-type check.
        /// </summary>
        public ProcDefImageStackSet PhaseTrainingStackSet
        {
            get
            {
                return _chemoTopPhaseParamsEditor.PhaseTrainingStackSet; 
            }
        }

        /// <summary>
        /// Releases the designer's component container before the base class disposes the control
        /// itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a one-column table layout. The first row auto-sizes to the parameters panel,
        /// where both editors are stacked. The second row has a fixed height for the Cleanup group.
        /// The third row auto-sizes to the Filters group. Hole fill is a float text entry, and
        /// adjust size is an integer spin. The cleanup info balloon starts hidden.
        /// </summary>
        protected override void InitializeComponent()
        {
            DevExpress.XtraLayout.ColumnDefinition columnDefinition1 = new DevExpress.XtraLayout.ColumnDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition1 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition2 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition3 = new DevExpress.XtraLayout.RowDefinition();
            this._paramsPanel = new DevExpress.XtraEditors.PanelControl();
            this._chemoTopPhaseParamsEditor = new ChemoTopPhaseParamsEditor();
            this._chemoDualPlanePhaseParamsEditor = new ChemoDualPlanePhaseParamsEditor();
            this._layoutControl = new Solletra.Win.Controls.SnLayoutControl();
            this._filtersGroupControl = new DevExpress.XtraEditors.GroupControl();
            this._eccentricityLabelControl = new DevExpress.XtraEditors.LabelControl();
            this._EccentricityEditor = new Solletra.IncuCyte.Win.Controls.MinMaxEditor();
            this._areaLabelControl = new DevExpress.XtraEditors.LabelControl();
            this._AreaEditor = new Solletra.IncuCyte.Win.Controls.MinMaxEditor();
            this._cleanupGroupControl = new DevExpress.XtraEditors.GroupControl();
            this._holeFill = new Solletra.IncuCyte.Win.Controls.SnSpinEdit();
            this._holeFillLabel = new DevExpress.XtraEditors.LabelControl();
            this._adjustSize = new Solletra.IncuCyte.Win.Controls.SnSpinEdit();
            this._adjustSizeLabel = new DevExpress.XtraEditors.LabelControl();
            this._cleanUpInfoBalloon = new Solletra.Win.Controls.InformationBalloon();
            this._rootLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this._parametersLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this._paramsPanel)).BeginInit();
            this._paramsPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._layoutControl)).BeginInit();
            this._layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._filtersGroupControl)).BeginInit();
            this._filtersGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._cleanupGroupControl)).BeginInit();
            this._cleanupGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._holeFill.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._adjustSize.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._rootLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._parametersLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            this.SuspendLayout();

            this._paramsPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this._paramsPanel.Controls.Add(this._chemoTopPhaseParamsEditor);
            this._paramsPanel.Controls.Add(this._chemoDualPlanePhaseParamsEditor);
            this._paramsPanel.Location = new System.Drawing.Point(2, 2);
            this._paramsPanel.Margin = new System.Windows.Forms.Padding(0);
            this._paramsPanel.MinimumSize = new System.Drawing.Size(0, 150);
            this._paramsPanel.Name = "_paramsPanel";
            this._paramsPanel.Size = new System.Drawing.Size(296, 150);
            this._paramsPanel.TabIndex = 7;

            this._chemoTopPhaseParamsEditor.Dock = System.Windows.Forms.DockStyle.Fill;
            this._chemoTopPhaseParamsEditor.Location = new System.Drawing.Point(0, 0);
            this._chemoTopPhaseParamsEditor.MinimumSize = new System.Drawing.Size(0, 120);
            this._chemoTopPhaseParamsEditor.Name = "_chemoTopPhaseParamsEditor";
            this._chemoTopPhaseParamsEditor.Size = new System.Drawing.Size(296, 150);
            this._chemoTopPhaseParamsEditor.TabIndex = 1;

            this._chemoDualPlanePhaseParamsEditor.Dock = System.Windows.Forms.DockStyle.Fill;
            this._chemoDualPlanePhaseParamsEditor.Location = new System.Drawing.Point(0, 0);
            this._chemoDualPlanePhaseParamsEditor.MinimumSize = new System.Drawing.Size(0, 170);
            this._chemoDualPlanePhaseParamsEditor.Name = "_chemoDualPlanePhaseParamsEditor";
            this._chemoDualPlanePhaseParamsEditor.Size = new System.Drawing.Size(296, 170);
            this._chemoDualPlanePhaseParamsEditor.TabIndex = 0;

            this._layoutControl.AllowCustomization = false;
            this._layoutControl.Controls.Add(this._filtersGroupControl);
            this._layoutControl.Controls.Add(this._cleanupGroupControl);
            this._layoutControl.Controls.Add(this._paramsPanel);
            this._layoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this._layoutControl.Location = new System.Drawing.Point(0, 0);
            this._layoutControl.Name = "_layoutControl";
            this._layoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(795, 234, 250, 350);
            this._layoutControl.Root = this._rootLayoutControlGroup;
            this._layoutControl.Size = new System.Drawing.Size(300, 436);
            this._layoutControl.TabIndex = 8;

            this._filtersGroupControl.Appearance.BorderColor = System.Drawing.Color.Transparent;
            this._filtersGroupControl.Appearance.Options.UseBorderColor = true;
            this._filtersGroupControl.AppearanceCaption.Font = new System.Drawing.Font("Arial", 12F);
            this._filtersGroupControl.AppearanceCaption.ForeColor = System.Drawing.Color.White;
            this._filtersGroupControl.AppearanceCaption.Options.UseFont = true;
            this._filtersGroupControl.AppearanceCaption.Options.UseForeColor = true;
            this._filtersGroupControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this._filtersGroupControl.Controls.Add(this._eccentricityLabelControl);
            this._filtersGroupControl.Controls.Add(this._EccentricityEditor);
            this._filtersGroupControl.Controls.Add(this._areaLabelControl);
            this._filtersGroupControl.Controls.Add(this._AreaEditor);
            this._filtersGroupControl.Location = new System.Drawing.Point(2, 232);
            this._filtersGroupControl.LookAndFeel.UseDefaultLookAndFeel = false;
            this._filtersGroupControl.LookAndFeel.UseWindowsXPTheme = true;
            this._filtersGroupControl.Name = "_filtersGroupControl";
            this._filtersGroupControl.Size = new System.Drawing.Size(296, 202);
            this._filtersGroupControl.TabIndex = 16;
            this._filtersGroupControl.Text = "Filters";
            this._filtersGroupControl.UseDisabledStatePainter = false;

            this._eccentricityLabelControl.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
            this._eccentricityLabelControl.Appearance.ForeColor = System.Drawing.Color.White;
            this._eccentricityLabelControl.Location = new System.Drawing.Point(27, 76);
            this._eccentricityLabelControl.Name = "_eccentricityLabelControl";
            this._eccentricityLabelControl.Size = new System.Drawing.Size(73, 16);
            this._eccentricityLabelControl.TabIndex = 20;
            this._eccentricityLabelControl.Text = "Eccentricity:";

            this._EccentricityEditor.Appearance.BackColor = System.Drawing.Color.Transparent;
            this._EccentricityEditor.Appearance.Options.UseBackColor = true;
            this._EccentricityEditor.Location = new System.Drawing.Point(18, 93);
            this._EccentricityEditor.MaximumSize = new System.Drawing.Size(275, 28);
            this._EccentricityEditor.Name = "_EccentricityEditor";
            this._EccentricityEditor.Size = new System.Drawing.Size(275, 28);
            this._EccentricityEditor.TabIndex = 3;

            this._areaLabelControl.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
            this._areaLabelControl.Appearance.ForeColor = System.Drawing.Color.White;
            this._areaLabelControl.Location = new System.Drawing.Point(27, 26);
            this._areaLabelControl.Name = "_areaLabelControl";
            this._areaLabelControl.Size = new System.Drawing.Size(65, 16);
            this._areaLabelControl.TabIndex = 19;
            this._areaLabelControl.Text = "Area (µm²):";

            this._AreaEditor.Appearance.BackColor = System.Drawing.Color.Transparent;
            this._AreaEditor.Appearance.Options.UseBackColor = true;
            this._AreaEditor.Location = new System.Drawing.Point(18, 43);
            this._AreaEditor.MaximumSize = new System.Drawing.Size(275, 28);
            this._AreaEditor.Name = "_AreaEditor";
            this._AreaEditor.Size = new System.Drawing.Size(275, 28);
            this._AreaEditor.TabIndex = 1;

            this._cleanupGroupControl.Appearance.BorderColor = System.Drawing.Color.Transparent;
            this._cleanupGroupControl.Appearance.Options.UseBorderColor = true;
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
            this._cleanupGroupControl.Location = new System.Drawing.Point(2, 147);
            this._cleanupGroupControl.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this._cleanupGroupControl.LookAndFeel.UseDefaultLookAndFeel = false;
            this._cleanupGroupControl.LookAndFeel.UseWindowsXPTheme = true;
            this._cleanupGroupControl.Margin = new System.Windows.Forms.Padding(0);
            this._cleanupGroupControl.Name = "_cleanupGroupControl";
            this._cleanupGroupControl.Padding = new System.Windows.Forms.Padding(0, 2, 0, 2);
            this._cleanupGroupControl.Size = new System.Drawing.Size(296, 81);
            this._cleanupGroupControl.TabIndex = 15;
            this._cleanupGroupControl.Text = "Cleanup";
            this._cleanupGroupControl.UseDisabledStatePainter = false;

            this._holeFill.Increment = new decimal(new int[] { 5, 0, 0, 0 });
            this._holeFill.IsFloatValue = true;
            this._holeFill.Location = new System.Drawing.Point(150, 23);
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
            this._holeFill.TabIndex = 19;
            this._holeFill.Value = new decimal(new int[] { 0, 0, 0, 262144 });

            this._holeFillLabel.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
            this._holeFillLabel.Appearance.ForeColor = System.Drawing.Color.White;
            this._holeFillLabel.Location = new System.Drawing.Point(27, 27);
            this._holeFillLabel.Name = "_holeFillLabel";
            this._holeFillLabel.Size = new System.Drawing.Size(81, 16);
            this._holeFillLabel.TabIndex = 18;
            this._holeFillLabel.Text = "Hole Fill (µm²)";

            this._adjustSize.Increment = new decimal(new int[] { 1, 0, 0, 0 });
            this._adjustSize.IsFloatValue = false;
            this._adjustSize.Location = new System.Drawing.Point(150, 50);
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
            this._adjustSize.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this._adjustSize.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this._adjustSize.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this._adjustSize.Properties.Mask.EditMask = "[-+]?([0-9]*[.])?[0-9]+([eE][-+]?[0-9]+)?";
            this._adjustSize.Properties.Mask.ShowPlaceHolders = false;
            this._adjustSize.Properties.Name = "Properties";
            this._adjustSize.Properties.ValidateOnEnterKey = true;
            this._adjustSize.Size = new System.Drawing.Size(77, 24);
            this._adjustSize.TabIndex = 21;
            this._adjustSize.Value = new decimal(new int[] { 0, 0, 0, 0 });

            this._adjustSizeLabel.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
            this._adjustSizeLabel.Appearance.ForeColor = System.Drawing.Color.White;
            this._adjustSizeLabel.Location = new System.Drawing.Point(27, 54);
            this._adjustSizeLabel.Name = "_adjustSizeLabel";
            this._adjustSizeLabel.Size = new System.Drawing.Size(113, 16);
            this._adjustSizeLabel.TabIndex = 20;
            this._adjustSizeLabel.Text = "Adjust Size (pixels)";

            this._cleanUpInfoBalloon.Appearance.BackColor = System.Drawing.Color.FromArgb(51, 56, 59);
            this._cleanUpInfoBalloon.Appearance.Options.UseBackColor = true;
            this._cleanUpInfoBalloon.BalloonText = "";
            this._cleanUpInfoBalloon.BalloonTitle = "";
            this._cleanUpInfoBalloon.ContentImage = null;
            this._cleanUpInfoBalloon.CustomIcon = null;
            this._cleanUpInfoBalloon.Icon = DevExpress.Utils.ToolTipIconType.Hand;
            this._cleanUpInfoBalloon.IconSize = DevExpress.Utils.ToolTipIconSize.Small;
            this._cleanUpInfoBalloon.Location = new System.Drawing.Point(253, 54);
            this._cleanUpInfoBalloon.MaximumSize = new System.Drawing.Size(16, 16);
            this._cleanUpInfoBalloon.MinimumSize = new System.Drawing.Size(16, 16);
            this._cleanUpInfoBalloon.Name = "_cleanUpInfoBalloon";
            this._cleanUpInfoBalloon.Size = new System.Drawing.Size(16, 16);
            this._cleanUpInfoBalloon.TabIndex = 22;
            this._cleanUpInfoBalloon.Visible = false;

            this._rootLayoutControlGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this._rootLayoutControlGroup.GroupBordersVisible = false;
            this._rootLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this._parametersLayoutControlItem,
            this.layoutControlItem1,
            this.layoutControlItem2});
            this._rootLayoutControlGroup.LayoutMode = DevExpress.XtraLayout.Utils.LayoutMode.Table;
            this._rootLayoutControlGroup.Location = new System.Drawing.Point(0, 0);
            this._rootLayoutControlGroup.Name = "Root";
            columnDefinition1.SizeType = System.Windows.Forms.SizeType.Percent;
            columnDefinition1.Width = 100D;
            this._rootLayoutControlGroup.OptionsTableLayoutGroup.ColumnDefinitions.AddRange(new DevExpress.XtraLayout.ColumnDefinition[] {
            columnDefinition1});
            rowDefinition1.Height = 145D;
            rowDefinition1.SizeType = System.Windows.Forms.SizeType.AutoSize;
            rowDefinition2.Height = 85D;
            rowDefinition2.SizeType = System.Windows.Forms.SizeType.Absolute;
            rowDefinition3.Height = 206D;
            rowDefinition3.SizeType = System.Windows.Forms.SizeType.AutoSize;
            this._rootLayoutControlGroup.OptionsTableLayoutGroup.RowDefinitions.AddRange(new DevExpress.XtraLayout.RowDefinition[] {
            rowDefinition1,
            rowDefinition2,
            rowDefinition3});
            this._rootLayoutControlGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this._rootLayoutControlGroup.Size = new System.Drawing.Size(300, 436);
            this._rootLayoutControlGroup.TextVisible = false;

            this._parametersLayoutControlItem.Control = this._paramsPanel;
            this._parametersLayoutControlItem.Location = new System.Drawing.Point(0, 0);
            this._parametersLayoutControlItem.MaxSize = new System.Drawing.Size(0, 180);
            this._parametersLayoutControlItem.MinSize = new System.Drawing.Size(5, 120);
            this._parametersLayoutControlItem.Name = "_parametersLayoutControlItem";
            this._parametersLayoutControlItem.Size = new System.Drawing.Size(300, 145);
            this._parametersLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this._parametersLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._parametersLayoutControlItem.TextVisible = false;

            this.layoutControlItem1.Control = this._cleanupGroupControl;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 145);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.OptionsTableLayoutItem.RowIndex = 1;
            this.layoutControlItem1.Size = new System.Drawing.Size(300, 85);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;

            this.layoutControlItem2.Control = this._filtersGroupControl;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 230);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.OptionsTableLayoutItem.RowIndex = 2;
            this.layoutControlItem2.Size = new System.Drawing.Size(300, 206);
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;

            this.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._layoutControl);
            this.Name = "ChemoPhaseProcDefImageChannelEditor";
            this.Size = new System.Drawing.Size(300, 436);
            ((System.ComponentModel.ISupportInitialize)(this._paramsPanel)).EndInit();
            this._paramsPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._layoutControl)).EndInit();
            this._layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._filtersGroupControl)).EndInit();
            this._filtersGroupControl.ResumeLayout(false);
            this._filtersGroupControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._cleanupGroupControl)).EndInit();
            this._cleanupGroupControl.ResumeLayout(false);
            this._cleanupGroupControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._holeFill.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._adjustSize.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._rootLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._parametersLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            this.ResumeLayout(false);
        }
      }
}
