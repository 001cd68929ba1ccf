using DevExpress.Utils;
using DevExpress.XtraBars.Navigation;
using DevExpress.XtraEditors;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks;
using Solletra.IncuCyte.Win.Jobs.SegmentColor;
using Solletra.Win.Controls;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.ProcDefs;
using Solletra.IncuCyte.Win.VesselViewing.DeepViews.FlyoutControls;
using Solletra.IncuCyte.Win.Controls;
using Solletra.Win;
using DevExpress.XtraBars;
using Solletra.IncuCyte.Win.UserMessaging;
using Solletra.IncuCyte.Win.Properties;
using Solletra.IncuCyte.Models.Domain.Users;
using FlyoutPanel = DevExpress.Utils.FlyoutPanel;

namespace Solletra.IncuCyte.Win.Jobs.Chemotaxis
{
    public class ChemoProcDefEditor : IcControlBase, IProcDefEditor
    {
        public event Action<bool> ProcDefChanged = (a) => { return; };
        public event Action ChannelsChanged = () => { return; };

        private ChemoProcDef _ProcDef;
        private bool _ReadOnly;
        private bool _AllowObjectNamesEdit;
        private EnableInfoBalloonTextOnDisabledContainerControl _enablerDisabler;

        public FlyoutPanel      FlyoutPanel { get; set; }

        private bool            _showTitleElement = true;
        public bool ShowTitleElement
        {
            get { return _showTitleElement; }

            set
            {
                _showTitleElement = value;

                _titleAccordionControlElement.Visible = value;
            }
        }

        public string PhaseTag
        {
            get { return _pObjNameTextBox.Text.FilterOutCharsInvalidForXml(); }
        }

        public string C1Tag
        {
            get { return _c1ObjNameTextBox.Text.FilterOutCharsInvalidForXml(); }
        }

        public string C2Tag
        {
            get { return _c2ObjNameTextBox.Text.FilterOutCharsInvalidForXml(); }
        }

        public string C3Tag
        {
            get { return _c3ObjNameTextBox.Text.FilterOutCharsInvalidForXml(); }
        }

        public Action           CollapseTriggered { get; set; }
        private void _titleAccordionControlElement_Click(object sender, EventArgs e)
        {
            if (CollapseTriggered != null) CollapseTriggered();
        }

        private DvFlyoutButtonImageManager _hide = new DvFlyoutButtonImageManager();
        private User        _currentUser;
        private bool        _hideButtonInUse = true;
        public ChemoProcDefEditor()
        {
            _titleAccordionControlElement.Text = IncuCyteConstants.Analysis.ProcDefs.BaseTypeDescription;
            _enablerDisabler = new EnableInfoBalloonTextOnDisabledContainerControl();

            _pObjNameTextBox.Properties.MaxLength = 50;
            _c1ObjNameTextBox.Properties.MaxLength = 50;
            _c2ObjNameTextBox.Properties.MaxLength = 50;
            _c3ObjNameTextBox.Properties.MaxLength = 50;

            _titleAccordionControlElement.Image = IncuCyte.Win.Properties.Resources.settings_gear_32x32.ChangeColor(SolletraWinConstants.ActiveColor);
        }
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            if (!DesignMode)
            {
                ManageEnabledPhase();
                ManageEnabledColor1();
                ManageEnabledColor2();
                ManageEnabledColor3();
            }

        }

        public void ExpandFirstAvailableSegment(bool maintainLastExpandedState)
        {
            accordionControl1.ExpandFirstAvailableSegment(maintainLastExpandedState);
        }

        private void StartObservingEvents()
        {
            _PhaseEditor.ProcDefChanged += _PhaseEditor_ProcDefChanged;
            _Color1Editor.ProcDefChanged += _Color1Editor_ProcDefChanged;
            _Color2Editor.ProcDefChanged += _Color2Editor_ProcDefChanged;
            _Color3Editor.ProcDefChanged += _Color3Editor_ProcDefChanged;
            _PkoEditor.KeepoutValueChanged += _PkoEditor_KeepoutValueChanged;
            _pObjNameTextBox.TextChanged += _pTagTextBox_TextChanged;
            _c1ObjNameTextBox.TextChanged += _c1TagTextBox_TextChanged;
            _c2ObjNameTextBox.TextChanged += _c2TagTextBox_TextChanged;
            _c3ObjNameTextBox.TextChanged += _c3TagTextBox_TextChanged;
        }

        private void _c2TagTextBox_TextChanged(object sender, EventArgs e)
        {
            if (_ProcDef.EngineDef.ColorEngDefs.Color2 != null)
            {
                _ProcDef.ColorObjectNames.Color2.ObjectName = C2Tag;
                ProcDefChanged.Invoke(false);
            }
        }

        private void _c1TagTextBox_TextChanged(object sender, EventArgs e)
        {
            if(_ProcDef.EngineDef.ColorEngDefs.Color1 != null)
            {
                _ProcDef.ColorObjectNames.Color1.ObjectName = C1Tag;
                ProcDefChanged.Invoke(false);
            }
        }

        private void _c3TagTextBox_TextChanged(object sender, EventArgs e)
        {
            if (_ProcDef.EngineDef.ColorEngDefs.Color3 != null)
            {
                _ProcDef.ColorObjectNames.Color3.ObjectName = C3Tag;
                ProcDefChanged.Invoke(false);
            }
        }

        private void _pTagTextBox_TextChanged(object sender, EventArgs e)
        {
            if(_ProcDef.EngineDef.Phase != null)
            {
                _ProcDef.PhaseObjectName = PhaseTag;
                ProcDefChanged.Invoke(false);
            }
        }

        private void _PkoEditor_KeepoutValueChanged(int keepoutVal)
        {
            _ProcDef.EngineDef.ProcessingKeepoutUnbiased = keepoutVal;
            ProcDefChanged.Invoke(true);
        }

        private void StopObservingEvents()
        {
            _PhaseEditor.ProcDefChanged -= _PhaseEditor_ProcDefChanged;
            _Color1Editor.ProcDefChanged -= _Color1Editor_ProcDefChanged;
            _Color2Editor.ProcDefChanged -= _Color2Editor_ProcDefChanged;
            _Color3Editor.ProcDefChanged -= _Color3Editor_ProcDefChanged;
            _PkoEditor.KeepoutValueChanged -= _PkoEditor_KeepoutValueChanged;
            _pObjNameTextBox.TextChanged -= _pTagTextBox_TextChanged;

            _c1ObjNameTextBox.TextChanged -= _c1TagTextBox_TextChanged;
            _c2ObjNameTextBox.TextChanged -= _c2TagTextBox_TextChanged;
            _c3ObjNameTextBox.TextChanged -= _c3TagTextBox_TextChanged;
        }

        public void LoadContext(ChemoProcDef aProcDef, bool aReadOnly, User currentUser, bool showCollapseButton, bool allowObjectNamesEdit, bool isSolletraOwnedDevice)
        {
            _ProcDef = aProcDef;
            ReadOnly = aReadOnly;
            _AllowObjectNamesEdit = allowObjectNamesEdit;

            _currentUser = currentUser;

            StopObservingEvents();

            Init(isSolletraOwnedDevice);
            SetObjectNameTooltips();

            StartObservingEvents();


            _hide.LoadContext(_hideButton);
            _hideButton.Visible = showCollapseButton;
            _hideButtonInUse = showCollapseButton;
            _hideButton.VisibleChanged += _hideButton_VisibleChanged;
        }


        private void _hideButton_VisibleChanged(object sender, EventArgs e)
        {
            if(this.Visible)
            {
                _hideButton.Visible = _hideButtonInUse;
            }
        }


        private void Init(bool isSolletraOwnedDevice)
        {
            _PkoEditor.SetKeepout(_ProcDef.EngineDef.ProcessingKeepoutUnbiased, ReadOnly);

            _phaseAccordionElement.Visible = _ProcDef.AnalyzesPhase;
            if (_ProcDef.EngineDef.Phase != null)
            {
                _pObjNameTextBox.Text = _ProcDef.PhaseObjectName;
                _PhaseEditor.LoadContext(_ProcDef, _ProcDef.JobType, ReadOnly, _currentUser);
            }

            IEnumerable<ColorSegmentationType> supportedSegTypes = _ProcDef.GetSupportedSegmentationTypes(isSolletraOwnedDevice);
            Solletra.IncuCyte.Models.Devices.Optics.CubeColorSet cubeColors = _ProcDef.Cube.Colors;
            var jobType = _ProcDef.JobType;

            _c1AccordionElement.Visible = _ProcDef.AnalyzesColor1;
            if (_ProcDef.EngineDef.ColorEngDefs.Color1 != null && cubeColors.Color1 != null)
            {
                _c1ObjNameTextBox.Text = _ProcDef.ColorObjectNames.Color1.ObjectName;
                _c1AccordionElement.Text = jobType.GetCubeColorDisplayName(cubeColors.Color1);

                _Color1Editor.LoadContext(_ProcDef.EngineDef.ColorEngDefs.Color1, ReadOnly, supportedSegTypes);
                _Color1Editor.SetUnits(jobType.GetCubeColorDisplayUnits(cubeColors.Color1));
            }

            _c2AccordionElement.Visible = _ProcDef.AnalyzesColor2;
            if (_ProcDef.EngineDef.ColorEngDefs.Color2 != null && cubeColors.Color2 != null)
            {
                _c2ObjNameTextBox.Text = _ProcDef.ColorObjectNames.Color2.ObjectName;
                _c2AccordionElement.Text = jobType.GetCubeColorDisplayName(cubeColors.Color2);

                _Color2Editor.LoadContext(_ProcDef.EngineDef.ColorEngDefs.Color2, ReadOnly, supportedSegTypes);
                _Color2Editor.SetUnits(jobType.GetCubeColorDisplayUnits(cubeColors.Color2));
            }

            _c3AccordionElement.Visible = _ProcDef.AnalyzesColor3;
            if (_ProcDef.EngineDef.ColorEngDefs.Color3 != null && cubeColors.Color3 != null)
            {
                _c3ObjNameTextBox.Text = _ProcDef.ColorObjectNames.Color3.ObjectName;
                _c3AccordionElement.Text = jobType.GetCubeColorDisplayName(cubeColors.Color3);

                _Color3Editor.LoadContext(_ProcDef.EngineDef.ColorEngDefs.Color3, ReadOnly, supportedSegTypes);
                _Color3Editor.SetUnits(jobType.GetCubeColorDisplayUnits(cubeColors.Color3));
            }
        }

        private void SetObjectNameTooltips()
        {
            var cube = _ProcDef.Cube;
            var colors = cube.Colors;
            _pObjNameTextBox.SetSuperTip(text: ZoomInfoBubble.ProcDefs.PhaseObjectNameInfo.Text,
                title: ZoomInfoBubble.ProcDefs.PhaseObjectNameInfo.Title,
                icon: ToolTipIconType.None,
                textImage: null);

            var c1CubeCol = _ProcDef.JobType.GetCubeColorDisplayName(colors.Color1);
            _c1ObjNameTextBox.SetSuperTip(text: ZoomInfoBubble.ProcDefs.ColorObjectNameInfo(c1CubeCol).Text,
                title: ZoomInfoBubble.ProcDefs.ColorObjectNameInfo(c1CubeCol).Title,
                icon: ToolTipIconType.None,
                textImage: null);

            var c2CubeCol = _ProcDef.JobType.GetCubeColorDisplayName(colors.Color2);
            _c2ObjNameTextBox.SetSuperTip(text: ZoomInfoBubble.ProcDefs.ColorObjectNameInfo(c2CubeCol).Text,
                title: ZoomInfoBubble.ProcDefs.ColorObjectNameInfo(c2CubeCol).Title,
                icon: ToolTipIconType.None,
                textImage: null);

            var c3CubeCol = _ProcDef.JobType.GetCubeColorDisplayName(colors.Color3);
            _c3ObjNameTextBox.SetSuperTip(text: ZoomInfoBubble.ProcDefs.ColorObjectNameInfo(c3CubeCol).Text,
                title: ZoomInfoBubble.ProcDefs.ColorObjectNameInfo(c3CubeCol).Title,
                icon: ToolTipIconType.None,
                textImage: null);

        }

        private void _Color2Editor_ProcDefChanged()
        {
            ProcDefChanged.Invoke(true);
        }

        private void _Color1Editor_ProcDefChanged()
        {
            ProcDefChanged.Invoke(true);
        }

        private void _Color3Editor_ProcDefChanged()
        {
            ProcDefChanged.Invoke(true);
        }

        private void _PhaseEditor_ProcDefChanged()
        {
            ProcDefChanged.Invoke(true);
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool ReadOnly
        {
            get { return _ReadOnly; }
            set
            {
                _ReadOnly = value;
                _enablerDisabler.ManageEnabledDisabledState(_phaseAccordionContentContainer, !_ReadOnly);
                _enablerDisabler.ManageEnabledDisabledState(_color1AccordionContentContainer, !_ReadOnly);
                _enablerDisabler.ManageEnabledDisabledState(_color2AccordionContentContainer, !_ReadOnly);
                _enablerDisabler.ManageEnabledDisabledState(_color3AccordionContentContainer, !_ReadOnly);
                _enablerDisabler.ManageEnabledDisabledState(_wholeWellAccordionContentContainer, !ReadOnly);
            }
        }

        private void ManageEnabledPhase()
        {
            var phaseAnalysisVisible = _ProcDef.AnalyzesPhase;
            _pObjNameTextBox.Enabled = phaseAnalysisVisible && _AllowObjectNamesEdit;
            _PhaseEditor.Enabled = phaseAnalysisVisible;
        }

        private void ManageEnabledColor1()
        {
            var color1AnalysisVisible = _ProcDef.AnalyzesColor1;
            _c1ObjNameTextBox.Enabled = color1AnalysisVisible && _AllowObjectNamesEdit;
            _Color1Editor.Enabled = color1AnalysisVisible;
        }

        private void ManageEnabledColor2()
        {
            var color2AnalysisVisible = _ProcDef.AnalyzesColor2;
            _c2ObjNameTextBox.Enabled = color2AnalysisVisible && _AllowObjectNamesEdit;
            _Color2Editor.Enabled = color2AnalysisVisible;
        }

        private void ManageEnabledColor3()
        {
            var color3AnalysisVisible = _ProcDef.AnalyzesColor3;
            _c3ObjNameTextBox.Enabled = color3AnalysisVisible && _AllowObjectNamesEdit;
            _Color3Editor.Enabled = color3AnalysisVisible;
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ProcDef ProcDef { get { return _ProcDef; } }

        #region public propeties
        public bool ValidPreview()
        {
            bool valid = true;
            if (_ProcDef.AnalyzesPhase) { valid = valid && _PhaseEditor.ValidPreview(); }
            if (_ProcDef.AnalyzesColor1) { valid = valid && _Color1Editor.ValidPreview(); }
            if (_ProcDef.AnalyzesColor2) { valid = valid && _Color2Editor.ValidPreview(); }
            if (_ProcDef.AnalyzesColor3) { valid = valid && _Color3Editor.ValidPreview(); }
            return valid;
        }

        public bool ValidSave()
        {
            bool valid = true;
            if (_ProcDef.AnalyzesPhase) { valid = valid && _PhaseEditor.ValidSave(); }
            if (_ProcDef.AnalyzesColor1) { valid = valid && _Color1Editor.ValidSave(); }
            if (_ProcDef.AnalyzesColor2) { valid = valid && _Color2Editor.ValidSave(); }
            if (_ProcDef.AnalyzesColor3) { valid = valid && _Color3Editor.ValidSave(); }
            return valid;
        }

        public PhaseRetrainingResponse GetPhaseRetrainingResponse()
        {
            return PhaseRetrainingResponse.False;
        }

        public bool PhaseNeedsTraining()
        {
            return _phaseAccordionElement.Visible && _PhaseEditor.NeedsTraining(_ProcDef.EngineDef.ProcessingKeepoutEngineBiased);
        }

        public List<Tuple<bool, string>> GetTagPairs()
        {
            return new List<Tuple<bool, string>>()
            {
                Tuple.Create(_phaseAccordionElement.Visible, PhaseTag),
                Tuple.Create(_c1AccordionElement.Visible, C1Tag),
                Tuple.Create(_c2AccordionElement.Visible, C2Tag),
                Tuple.Create(_c3AccordionElement.Visible, C3Tag)
            };
        }

        public ProcDefImageStackSet PhaseTrainingStackSet
        {
            get { return _PhaseEditor.PhaseTrainingStackSet; }
        }


        private void _hideButton_Click(object sender, EventArgs e)
        {
            if (CollapseTriggered != null)
            {
                CollapseTriggered();
            }
        }

        private void _titleAccordionControlElement_Click_1(object sender, EventArgs e)
        {
            if (CollapseTriggered != null)
            {
                CollapseTriggered();
            }
        }

        public bool HasPreValidationIssues()
        {
            return false;
        }

        public bool HasOtherValidationIssues()
        {
            return false;
        }
        #endregion

        private IContainer components;
        private BasicColorProcDefImageChannelEditor _Color1Editor;
        private BasicColorProcDefImageChannelEditor _Color2Editor;
        private ProcessingKeepoutEditor _PkoEditor;
        private LabelControl _pTagLabel;
        private TextEdit _pObjNameTextBox;
        private LabelControl label1;
        private TextEdit _c1ObjNameTextBox;
        private LabelControl label2;
        private TextEdit _c2ObjNameTextBox;
        private InformationBalloon _pObjNameInfoBalloon;
        private InformationBalloon _c1ObjNameInfoBalloon;
        private InformationBalloon _c2ObjNameInfoBalloon;
        private ChemoPhaseProcDefImageChannelEditor _PhaseEditor;
        private SnAccordion accordionControl1;
        private AccordionContentContainer _phaseAccordionContentContainer;
        private AccordionContentContainer _color1AccordionContentContainer;
        private AccordionContentContainer _color2AccordionContentContainer;
        private AccordionContentContainer _wholeWellAccordionContentContainer;
        private AccordionControlElement _phaseAccordionElement;
        private AccordionControlElement _c1AccordionElement;
        private AccordionControlElement _c2AccordionElement;
        private AccordionControlElement _wholeWellAccordionElement;
        private AccordionControlElement _titleAccordionControlElement;
        private Button _hideButton;
        private AccordionContentContainer _color3AccordionContentContainer;
        private AccordionControlElement _c3AccordionElement;
        private TextEdit _c3ObjNameTextBox;
        private InformationBalloon _c3ObjNameInfoBalloon;
        private LabelControl label3;
        private BasicColorProcDefImageChannelEditor _Color3Editor;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        protected override void InitializeComponent()
        {
            this._c1ObjNameInfoBalloon = new InformationBalloon();
            this.label1 = new LabelControl();
            this._c1ObjNameTextBox = new TextEdit();
            this._Color1Editor = new BasicColorProcDefImageChannelEditor();
            this._c2ObjNameInfoBalloon = new InformationBalloon();
            this.label2 = new LabelControl();
            this._c2ObjNameTextBox = new TextEdit();
            this._Color2Editor = new BasicColorProcDefImageChannelEditor();
            this._PkoEditor = new ProcessingKeepoutEditor();
            this._PhaseEditor = new ChemoPhaseProcDefImageChannelEditor();
            this._pObjNameInfoBalloon = new InformationBalloon();
            this._pTagLabel = new LabelControl();
            this._pObjNameTextBox = new TextEdit();
            this.accordionControl1 = new SnAccordion();
            this._phaseAccordionContentContainer = new AccordionContentContainer();
            this._color1AccordionContentContainer = new AccordionContentContainer();
            this._color2AccordionContentContainer = new AccordionContentContainer();
            this._wholeWellAccordionContentContainer = new AccordionContentContainer();
            this._hideButton = new Button();
            this._color3AccordionContentContainer = new AccordionContentContainer();
            this._Color3Editor = new BasicColorProcDefImageChannelEditor();
            this._c3ObjNameTextBox = new TextEdit();
            this._c3ObjNameInfoBalloon = new InformationBalloon();
            this.label3 = new LabelControl();
            this._titleAccordionControlElement = new AccordionControlElement();
            this._phaseAccordionElement = new AccordionControlElement();
            this._c1AccordionElement = new AccordionControlElement();
            this._c2AccordionElement = new AccordionControlElement();
            this._c3AccordionElement = new AccordionControlElement();
            this._wholeWellAccordionElement = new AccordionControlElement();
            ((ISupportInitialize)(this._c1ObjNameTextBox.Properties)).BeginInit();
            ((ISupportInitialize)(this._c2ObjNameTextBox.Properties)).BeginInit();
            ((ISupportInitialize)(this._pObjNameTextBox.Properties)).BeginInit();
            ((ISupportInitialize)(this.accordionControl1)).BeginInit();
            this.accordionControl1.SuspendLayout();
            this._phaseAccordionContentContainer.SuspendLayout();
            this._color1AccordionContentContainer.SuspendLayout();
            this._color2AccordionContentContainer.SuspendLayout();
            this._wholeWellAccordionContentContainer.SuspendLayout();
            this._color3AccordionContentContainer.SuspendLayout();
            ((ISupportInitialize)(this._c3ObjNameTextBox.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // _c1ObjNameInfoBalloon
            // 
            this._c1ObjNameInfoBalloon.BalloonText = "";
            this._c1ObjNameInfoBalloon.BalloonTitle = "";
            this._c1ObjNameInfoBalloon.ContentImage = null;
            this._c1ObjNameInfoBalloon.CustomIcon = null;
            this._c1ObjNameInfoBalloon.Icon = ToolTipIconType.Information;
            this._c1ObjNameInfoBalloon.IconSize = ToolTipIconSize.Small;
            this._c1ObjNameInfoBalloon.Location = new Point(8, 3);
            this._c1ObjNameInfoBalloon.MaximumSize = new Size(16, 16);
            this._c1ObjNameInfoBalloon.MinimumSize = new Size(16, 16);
            this._c1ObjNameInfoBalloon.Name = "_c1ObjNameInfoBalloon";
            this._c1ObjNameInfoBalloon.Size = new Size(16, 16);
            this._c1ObjNameInfoBalloon.TabIndex = 29;
            this._c1ObjNameInfoBalloon.Visible = false;
            // 
            // label1
            // 
            this.label1.Appearance.Font = new Font("Arial", 12F);
            this.label1.Appearance.ForeColor = Color.White;
            this.label1.Appearance.Options.UseFont = true;
            this.label1.Appearance.Options.UseForeColor = true;
            this.label1.Location = new Point(8, 9);
            this.label1.Name = "label1";
            this.label1.Size = new Size(91, 18);
            this.label1.TabIndex = 5;
            this.label1.Text = "Object Name";
            // 
            // _c1ObjNameTextBox
            // 
            this._c1ObjNameTextBox.Location = new Point(107, 6);
            this._c1ObjNameTextBox.Name = "_c1ObjNameTextBox";
            this._c1ObjNameTextBox.Properties.Appearance.BackColor = Color.DimGray;
            this._c1ObjNameTextBox.Properties.Appearance.Font = new Font("Arial", 12F);
            this._c1ObjNameTextBox.Properties.Appearance.ForeColor = Color.LightGray;
            this._c1ObjNameTextBox.Properties.Appearance.Options.UseBackColor = true;
            this._c1ObjNameTextBox.Properties.Appearance.Options.UseFont = true;
            this._c1ObjNameTextBox.Properties.Appearance.Options.UseForeColor = true;
            this._c1ObjNameTextBox.Size = new Size(166, 24);
            this._c1ObjNameTextBox.TabIndex = 4;
            // 
            // _Color1Editor
            // 
            this._Color1Editor.Enabled = false;
            this._Color1Editor.Location = new Point(0, 32);
            this._Color1Editor.Name = "_Color1Editor";
            this._Color1Editor.Size = new Size(300, 539);
            this._Color1Editor.TabIndex = 2;
            // 
            // _c2ObjNameInfoBalloon
            // 
            this._c2ObjNameInfoBalloon.BalloonText = "";
            this._c2ObjNameInfoBalloon.BalloonTitle = "";
            this._c2ObjNameInfoBalloon.ContentImage = null;
            this._c2ObjNameInfoBalloon.CustomIcon = null;
            this._c2ObjNameInfoBalloon.Icon = ToolTipIconType.Information;
            this._c2ObjNameInfoBalloon.IconSize = ToolTipIconSize.Small;
            this._c2ObjNameInfoBalloon.Location = new Point(3, 3);
            this._c2ObjNameInfoBalloon.MaximumSize = new Size(16, 16);
            this._c2ObjNameInfoBalloon.MinimumSize = new Size(16, 16);
            this._c2ObjNameInfoBalloon.Name = "_c2ObjNameInfoBalloon";
            this._c2ObjNameInfoBalloon.Size = new Size(16, 16);
            this._c2ObjNameInfoBalloon.TabIndex = 29;
            this._c2ObjNameInfoBalloon.Visible = false;
            // 
            // label2
            // 
            this.label2.Appearance.Font = new Font("Arial", 12F);
            this.label2.Appearance.ForeColor = Color.White;
            this.label2.Appearance.Options.UseFont = true;
            this.label2.Appearance.Options.UseForeColor = true;
            this.label2.Location = new Point(8, 9);
            this.label2.Name = "label2";
            this.label2.Size = new Size(91, 18);
            this.label2.TabIndex = 7;
            this.label2.Text = "Object Name";
            // 
            // _c2ObjNameTextBox
            // 
            this._c2ObjNameTextBox.Location = new Point(107, 6);
            this._c2ObjNameTextBox.Name = "_c2ObjNameTextBox";
            this._c2ObjNameTextBox.Properties.Appearance.BackColor = Color.DimGray;
            this._c2ObjNameTextBox.Properties.Appearance.Font = new Font("Arial", 12F);
            this._c2ObjNameTextBox.Properties.Appearance.ForeColor = Color.LightGray;
            this._c2ObjNameTextBox.Properties.Appearance.Options.UseBackColor = true;
            this._c2ObjNameTextBox.Properties.Appearance.Options.UseFont = true;
            this._c2ObjNameTextBox.Properties.Appearance.Options.UseForeColor = true;
            this._c2ObjNameTextBox.Size = new Size(166, 24);
            this._c2ObjNameTextBox.TabIndex = 6;
            // 
            // _Color2Editor
            // 
            this._Color2Editor.Enabled = false;
            this._Color2Editor.Location = new Point(0, 32);
            this._Color2Editor.Name = "_Color2Editor";
            this._Color2Editor.Size = new Size(300, 531);
            this._Color2Editor.TabIndex = 4;
            // 
            // _PkoEditor
            // 
            this._PkoEditor.Location = new Point(0, 0);
            this._PkoEditor.MinimumSize = new Size(276, 32);
            this._PkoEditor.Name = "_PkoEditor";
            this._PkoEditor.Size = new Size(276, 39);
            this._PkoEditor.TabIndex = 0;
            // 
            // _PhaseEditor
            // 
            this._PhaseEditor.Location = new Point(0, 32);
            this._PhaseEditor.Name = "_PhaseEditor";
            this._PhaseEditor.Size = new Size(300, 440);
            this._PhaseEditor.TabIndex = 29;
            // 
            // _pObjNameInfoBalloon
            // 
            this._pObjNameInfoBalloon.Appearance.BackColor = Color.FromArgb(51, 56, 59);
            this._pObjNameInfoBalloon.Appearance.Options.UseBackColor = true;
            this._pObjNameInfoBalloon.BalloonText = "";
            this._pObjNameInfoBalloon.BalloonTitle = "";
            this._pObjNameInfoBalloon.ContentImage = null;
            this._pObjNameInfoBalloon.CustomIcon = null;
            this._pObjNameInfoBalloon.Icon = ToolTipIconType.Information;
            this._pObjNameInfoBalloon.IconSize = ToolTipIconSize.Small;
            this._pObjNameInfoBalloon.Location = new Point(253, 10);
            this._pObjNameInfoBalloon.MaximumSize = new Size(16, 16);
            this._pObjNameInfoBalloon.MinimumSize = new Size(16, 16);
            this._pObjNameInfoBalloon.Name = "_pObjNameInfoBalloon";
            this._pObjNameInfoBalloon.Size = new Size(16, 16);
            this._pObjNameInfoBalloon.TabIndex = 28;
            this._pObjNameInfoBalloon.Visible = false;
            // 
            // _pTagLabel
            // 
            this._pTagLabel.Appearance.Font = new Font("Arial", 12F);
            this._pTagLabel.Appearance.ForeColor = Color.White;
            this._pTagLabel.Appearance.Options.UseFont = true;
            this._pTagLabel.Appearance.Options.UseForeColor = true;
            this._pTagLabel.Location = new Point(8, 9);
            this._pTagLabel.Name = "_pTagLabel";
            this._pTagLabel.Size = new Size(91, 18);
            this._pTagLabel.TabIndex = 3;
            this._pTagLabel.Text = "Object Name";
            // 
            // _pObjNameTextBox
            // 
            this._pObjNameTextBox.Location = new Point(107, 6);
            this._pObjNameTextBox.Name = "_pObjNameTextBox";
            this._pObjNameTextBox.Properties.Appearance.BackColor = Color.DimGray;
            this._pObjNameTextBox.Properties.Appearance.Font = new Font("Arial", 12F);
            this._pObjNameTextBox.Properties.Appearance.ForeColor = Color.LightGray;
            this._pObjNameTextBox.Properties.Appearance.Options.UseBackColor = true;
            this._pObjNameTextBox.Properties.Appearance.Options.UseFont = true;
            this._pObjNameTextBox.Properties.Appearance.Options.UseForeColor = true;
            this._pObjNameTextBox.Size = new Size(166, 24);
            this._pObjNameTextBox.TabIndex = 2;
            // 
            // accordionControl1
            // 
            this.accordionControl1.AnimationType = AnimationType.Office2016;
            this.accordionControl1.Appearance.AccordionControl.BackColor = Color.FromArgb(51, 56, 59);
            this.accordionControl1.Appearance.AccordionControl.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.accordionControl1.Appearance.AccordionControl.Options.UseBackColor = true;
            this.accordionControl1.Appearance.Item.Disabled.BackColor = Color.Black;
            this.accordionControl1.Appearance.Item.Disabled.Font = new Font("Arial", 12F);
            this.accordionControl1.Appearance.Item.Disabled.Options.UseBackColor = true;
            this.accordionControl1.Appearance.Item.Disabled.Options.UseFont = true;
            this.accordionControl1.Appearance.Item.Hovered.BackColor = Color.Black;
            this.accordionControl1.Appearance.Item.Hovered.Font = new Font("Arial", 12F);
            this.accordionControl1.Appearance.Item.Hovered.ForeColor = Color.FromArgb(50, 156, 233);
            this.accordionControl1.Appearance.Item.Hovered.Options.UseBackColor = true;
            this.accordionControl1.Appearance.Item.Hovered.Options.UseFont = true;
            this.accordionControl1.Appearance.Item.Hovered.Options.UseForeColor = true;
            this.accordionControl1.Appearance.Item.Normal.BackColor = Color.Black;
            this.accordionControl1.Appearance.Item.Normal.Font = new Font("Arial", 12F);
            this.accordionControl1.Appearance.Item.Normal.ForeColor = Color.White;
            this.accordionControl1.Appearance.Item.Normal.Options.UseBackColor = true;
            this.accordionControl1.Appearance.Item.Normal.Options.UseFont = true;
            this.accordionControl1.Appearance.Item.Normal.Options.UseForeColor = true;
            this.accordionControl1.Appearance.Item.Pressed.BackColor = Color.Black;
            this.accordionControl1.Appearance.Item.Pressed.Font = new Font("Arial", 12F);
            this.accordionControl1.Appearance.Item.Pressed.ForeColor = Color.FromArgb(50, 156, 233);
            this.accordionControl1.Appearance.Item.Pressed.Options.UseBackColor = true;
            this.accordionControl1.Appearance.Item.Pressed.Options.UseFont = true;
            this.accordionControl1.Appearance.Item.Pressed.Options.UseForeColor = true;
            this.accordionControl1.Appearance.ItemWithContainer.Disabled.BackColor = Color.Black;
            this.accordionControl1.Appearance.ItemWithContainer.Disabled.Font = new Font("Arial", 12F);
            this.accordionControl1.Appearance.ItemWithContainer.Disabled.Options.UseBackColor = true;
            this.accordionControl1.Appearance.ItemWithContainer.Disabled.Options.UseFont = true;
            this.accordionControl1.Appearance.ItemWithContainer.Hovered.BackColor = Color.Black;
            this.accordionControl1.Appearance.ItemWithContainer.Hovered.Font = new Font("Arial", 12F);
            this.accordionControl1.Appearance.ItemWithContainer.Hovered.ForeColor = Color.FromArgb(50, 156, 233);
            this.accordionControl1.Appearance.ItemWithContainer.Hovered.Options.UseBackColor = true;
            this.accordionControl1.Appearance.ItemWithContainer.Hovered.Options.UseFont = true;
            this.accordionControl1.Appearance.ItemWithContainer.Hovered.Options.UseForeColor = true;
            this.accordionControl1.Appearance.ItemWithContainer.Normal.BackColor = Color.Black;
            this.accordionControl1.Appearance.ItemWithContainer.Normal.Font = new Font("Arial", 12F);
            this.accordionControl1.Appearance.ItemWithContainer.Normal.ForeColor = Color.White;
            this.accordionControl1.Appearance.ItemWithContainer.Normal.Options.UseBackColor = true;
            this.accordionControl1.Appearance.ItemWithContainer.Normal.Options.UseFont = true;
            this.accordionControl1.Appearance.ItemWithContainer.Normal.Options.UseForeColor = true;
            this.accordionControl1.Appearance.ItemWithContainer.Pressed.BackColor = Color.Black;
            this.accordionControl1.Appearance.ItemWithContainer.Pressed.Font = new Font("Arial", 12F);
            this.accordionControl1.Appearance.ItemWithContainer.Pressed.ForeColor = Color.White;
            this.accordionControl1.Appearance.ItemWithContainer.Pressed.Options.UseBackColor = true;
            this.accordionControl1.Appearance.ItemWithContainer.Pressed.Options.UseFont = true;
            this.accordionControl1.Appearance.ItemWithContainer.Pressed.Options.UseForeColor = true;
            this.accordionControl1.Controls.Add(this._phaseAccordionContentContainer);
            this.accordionControl1.Controls.Add(this._color1AccordionContentContainer);
            this.accordionControl1.Controls.Add(this._color2AccordionContentContainer);
            this.accordionControl1.Controls.Add(this._wholeWellAccordionContentContainer);
            this.accordionControl1.Controls.Add(this._hideButton);
            this.accordionControl1.Controls.Add(this._color3AccordionContentContainer);
            this.accordionControl1.DistanceBetweenRootGroups = 0;
            this.accordionControl1.Dock = DockStyle.Fill;
            this.accordionControl1.Elements.AddRange(new AccordionControlElement[] {
            this._titleAccordionControlElement,
            this._phaseAccordionElement,
            this._c1AccordionElement,
            this._c2AccordionElement,
            this._c3AccordionElement,
            this._wholeWellAccordionElement});
            this.accordionControl1.GroupHeight = 40;
            this.accordionControl1.Location = new Point(0, 0);
            this.accordionControl1.LookAndFeel.SkinName = "DevExpress Dark Style";
            this.accordionControl1.LookAndFeel.UseDefaultLookAndFeel = false;
            this.accordionControl1.Name = "accordionControl1";
            this.accordionControl1.ScrollBarMode = ScrollBarMode.Touch;
            this.accordionControl1.Size = new Size(300, 743);
            this.accordionControl1.TabIndex = 2;
            this.accordionControl1.Text = "accordionControl1";
            // 
            // _phaseAccordionContentContainer
            // 
            this._phaseAccordionContentContainer.AutoScrollMinSize = new Size(0, 440);
            this._phaseAccordionContentContainer.Controls.Add(this._PhaseEditor);
            this._phaseAccordionContentContainer.Controls.Add(this._pObjNameTextBox);
            this._phaseAccordionContentContainer.Controls.Add(this._pObjNameInfoBalloon);
            this._phaseAccordionContentContainer.Controls.Add(this._pTagLabel);
            this._phaseAccordionContentContainer.LookAndFeel.UseDefaultLookAndFeel = false;
            this._phaseAccordionContentContainer.Margin = new Padding(0);
            this._phaseAccordionContentContainer.Name = "_phaseAccordionContentContainer";
            this._phaseAccordionContentContainer.Size = new Size(300, 772);
            this._phaseAccordionContentContainer.TabIndex = 1;
            // 
            // _color1AccordionContentContainer
            // 
            this._color1AccordionContentContainer.Appearance.BackColor = SystemColors.Control;
            this._color1AccordionContentContainer.Appearance.Options.UseBackColor = true;
            this._color1AccordionContentContainer.AutoScrollMinSize = new Size(0, 560);
            this._color1AccordionContentContainer.Controls.Add(this._Color1Editor);
            this._color1AccordionContentContainer.Controls.Add(this._c1ObjNameInfoBalloon);
            this._color1AccordionContentContainer.Controls.Add(this._c1ObjNameTextBox);
            this._color1AccordionContentContainer.Controls.Add(this.label1);
            this._color1AccordionContentContainer.LookAndFeel.UseDefaultLookAndFeel = false;
            this._color1AccordionContentContainer.Name = "_color1AccordionContentContainer";
            this._color1AccordionContentContainer.Size = new Size(300, 772);
            this._color1AccordionContentContainer.TabIndex = 3;
            // 
            // _color2AccordionContentContainer
            // 
            this._color2AccordionContentContainer.Appearance.BackColor = SystemColors.Control;
            this._color2AccordionContentContainer.Appearance.Options.UseBackColor = true;
            this._color2AccordionContentContainer.AutoScrollMinSize = new Size(0, 560);
            this._color2AccordionContentContainer.Controls.Add(this._Color2Editor);
            this._color2AccordionContentContainer.Controls.Add(this._c2ObjNameInfoBalloon);
            this._color2AccordionContentContainer.Controls.Add(this.label2);
            this._color2AccordionContentContainer.Controls.Add(this._c2ObjNameTextBox);
            this._color2AccordionContentContainer.LookAndFeel.UseDefaultLookAndFeel = false;
            this._color2AccordionContentContainer.Name = "_color2AccordionContentContainer";
            this._color2AccordionContentContainer.Size = new Size(300, 772);
            this._color2AccordionContentContainer.TabIndex = 5;
            // 
            // _wholeWellAccordionContentContainer
            // 
            this._wholeWellAccordionContentContainer.Appearance.BackColor = SystemColors.Control;
            this._wholeWellAccordionContentContainer.Appearance.Options.UseBackColor = true;
            this._wholeWellAccordionContentContainer.Controls.Add(this._PkoEditor);
            this._wholeWellAccordionContentContainer.LookAndFeel.UseDefaultLookAndFeel = false;
            this._wholeWellAccordionContentContainer.Name = "_wholeWellAccordionContentContainer";
            this._wholeWellAccordionContentContainer.Size = new Size(300, 772);
            this._wholeWellAccordionContentContainer.TabIndex = 6;
            // 
            // _hideButton
            // 
            this._hideButton.BackColor = Color.Black;
            this._hideButton.FlatAppearance.BorderSize = 0;
            this._hideButton.FlatStyle = FlatStyle.Flat;
            this._hideButton.Image = IncuCyte.Win.Properties.Resources.LeftArrows_32x32;
            this._hideButton.Location = new Point(248, 5);
            this._hideButton.Name = "_hideButton";
            this._hideButton.Size = new Size(40, 40);
            this._hideButton.TabIndex = 40;
            this._hideButton.TextAlign = ContentAlignment.MiddleRight;
            this._hideButton.UseVisualStyleBackColor = false;
            this._hideButton.Click += new EventHandler(this._hideButton_Click);
            // 
            // _color3AccordionContentContainer
            // 
            this._color3AccordionContentContainer.Appearance.BackColor = SystemColors.Control;
            this._color3AccordionContentContainer.Appearance.Options.UseBackColor = true;
            this._color3AccordionContentContainer.AutoScrollMinSize = new Size(0, 560);
            this._color3AccordionContentContainer.Controls.Add(this._Color3Editor);
            this._color3AccordionContentContainer.Controls.Add(this._c3ObjNameTextBox);
            this._color3AccordionContentContainer.Controls.Add(this._c3ObjNameInfoBalloon);
            this._color3AccordionContentContainer.Controls.Add(this.label3);
            this._color3AccordionContentContainer.LookAndFeel.UseDefaultLookAndFeel = false;
            this._color3AccordionContentContainer.Name = "_color3AccordionContentContainer";
            this._color3AccordionContentContainer.Size = new Size(300, 772);
            this._color3AccordionContentContainer.TabIndex = 42;
            // 
            // _Color3Editor
            // 
            this._Color3Editor.Enabled = false;
            this._Color3Editor.Location = new Point(0, 32);
            this._Color3Editor.Name = "_Color3Editor";
            this._Color3Editor.Size = new Size(300, 531);
            this._Color3Editor.TabIndex = 32;
            // 
            // _c3ObjNameTextBox
            // 
            this._c3ObjNameTextBox.Location = new Point(107, 6);
            this._c3ObjNameTextBox.Name = "_c3ObjNameTextBox";
            this._c3ObjNameTextBox.Properties.Appearance.BackColor = Color.DimGray;
            this._c3ObjNameTextBox.Properties.Appearance.Font = new Font("Arial", 12F);
            this._c3ObjNameTextBox.Properties.Appearance.ForeColor = Color.LightGray;
            this._c3ObjNameTextBox.Properties.Appearance.Options.UseBackColor = true;
            this._c3ObjNameTextBox.Properties.Appearance.Options.UseFont = true;
            this._c3ObjNameTextBox.Properties.Appearance.Options.UseForeColor = true;
            this._c3ObjNameTextBox.Size = new Size(166, 24);
            this._c3ObjNameTextBox.TabIndex = 31;
            // 
            // _c3ObjNameInfoBalloon
            // 
            this._c3ObjNameInfoBalloon.BalloonText = "";
            this._c3ObjNameInfoBalloon.BalloonTitle = "";
            this._c3ObjNameInfoBalloon.ContentImage = null;
            this._c3ObjNameInfoBalloon.CustomIcon = null;
            this._c3ObjNameInfoBalloon.Icon = ToolTipIconType.Information;
            this._c3ObjNameInfoBalloon.IconSize = ToolTipIconSize.Small;
            this._c3ObjNameInfoBalloon.Location = new Point(3, 3);
            this._c3ObjNameInfoBalloon.MaximumSize = new Size(16, 16);
            this._c3ObjNameInfoBalloon.MinimumSize = new Size(16, 16);
            this._c3ObjNameInfoBalloon.Name = "_c3ObjNameInfoBalloon";
            this._c3ObjNameInfoBalloon.Size = new Size(16, 16);
            this._c3ObjNameInfoBalloon.TabIndex = 30;
            this._c3ObjNameInfoBalloon.Visible = false;
            // 
            // label3
            // 
            this.label3.Appearance.Font = new Font("Arial", 12F);
            this.label3.Appearance.ForeColor = Color.White;
            this.label3.Appearance.Options.UseFont = true;
            this.label3.Appearance.Options.UseForeColor = true;
            this.label3.Location = new Point(8, 9);
            this.label3.Name = "label3";
            this.label3.Size = new Size(91, 18);
            this.label3.TabIndex = 8;
            this.label3.Text = "Object Name";
            // 
            // _titleAccordionControlElement
            // 
            this._titleAccordionControlElement.Appearance.Disabled.Font = new Font("Arial", 12F, FontStyle.Bold);
            this._titleAccordionControlElement.Appearance.Disabled.ForeColor = Color.FromArgb(50, 156, 233);
            this._titleAccordionControlElement.Appearance.Disabled.Options.UseFont = true;
            this._titleAccordionControlElement.Appearance.Disabled.Options.UseForeColor = true;
            this._titleAccordionControlElement.Appearance.Hovered.Font = new Font("Arial", 12F, FontStyle.Bold);
            this._titleAccordionControlElement.Appearance.Hovered.ForeColor = Color.FromArgb(50, 156, 233);
            this._titleAccordionControlElement.Appearance.Hovered.Options.UseFont = true;
            this._titleAccordionControlElement.Appearance.Hovered.Options.UseForeColor = true;
            this._titleAccordionControlElement.Appearance.Normal.Font = new Font("Arial", 12F, FontStyle.Bold);
            this._titleAccordionControlElement.Appearance.Normal.ForeColor = Color.FromArgb(50, 156, 233);
            this._titleAccordionControlElement.Appearance.Normal.Options.UseFont = true;
            this._titleAccordionControlElement.Appearance.Normal.Options.UseForeColor = true;
            this._titleAccordionControlElement.Appearance.Pressed.Font = new Font("Arial", 12F, FontStyle.Bold);
            this._titleAccordionControlElement.Appearance.Pressed.ForeColor = Color.FromArgb(50, 156, 233);
            this._titleAccordionControlElement.Appearance.Pressed.Options.UseFont = true;
            this._titleAccordionControlElement.Appearance.Pressed.Options.UseForeColor = true;
            this._titleAccordionControlElement.HeaderControl = this._hideButton;
            this._titleAccordionControlElement.ImageOptions.Image = IncuCyte.Win.Properties.Resources.settings_gear_32x32;
            this._titleAccordionControlElement.Name = "_titleAccordionControlElement";
            this._titleAccordionControlElement.Style = ElementStyle.Item;
            this._titleAccordionControlElement.Text = "Analysis Definition";
            this._titleAccordionControlElement.Click += new EventHandler(this._titleAccordionControlElement_Click_1);
            // 
            // _phaseAccordionElement
            // 
            this._phaseAccordionElement.ContentContainer = this._phaseAccordionContentContainer;
            this._phaseAccordionElement.ImageOptions.ImageLayoutMode = ImageLayoutMode.Stretch;
            this._phaseAccordionElement.Name = "_phaseAccordionElement";
            this._phaseAccordionElement.Style = ElementStyle.Item;
            this._phaseAccordionElement.Text = "Phase";
            // 
            // _c1AccordionElement
            // 
            this._c1AccordionElement.ContentContainer = this._color1AccordionContentContainer;
            this._c1AccordionElement.Name = "_c1AccordionElement";
            this._c1AccordionElement.Style = ElementStyle.Item;
            this._c1AccordionElement.Text = "Color1";
            // 
            // _c2AccordionElement
            // 
            this._c2AccordionElement.ContentContainer = this._color2AccordionContentContainer;
            this._c2AccordionElement.Name = "_c2AccordionElement";
            this._c2AccordionElement.Style = ElementStyle.Item;
            this._c2AccordionElement.Text = "Color2";
            // 
            // _c3AccordionElement
            // 
            this._c3AccordionElement.ContentContainer = this._color3AccordionContentContainer;
            this._c3AccordionElement.Name = "_c3AccordionElement";
            this._c3AccordionElement.Style = ElementStyle.Item;
            this._c3AccordionElement.Text = "Color3";
            // 
            // _wholeWellAccordionElement
            // 
            this._wholeWellAccordionElement.ContentContainer = this._wholeWellAccordionContentContainer;
            this._wholeWellAccordionElement.Name = "_wholeWellAccordionElement";
            this._wholeWellAccordionElement.Style = ElementStyle.Item;
            this._wholeWellAccordionElement.Text = "Whole Well";
            // 
            // ChemoProcDefEditor
            // 
            this.Appearance.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.accordionControl1);
            this.Name = "ChemoProcDefEditor";
            this.Size = new Size(300, 743);
            ((ISupportInitialize)(this._c1ObjNameTextBox.Properties)).EndInit();
            ((ISupportInitialize)(this._c2ObjNameTextBox.Properties)).EndInit();
            ((ISupportInitialize)(this._pObjNameTextBox.Properties)).EndInit();
            ((ISupportInitialize)(this.accordionControl1)).EndInit();
            this.accordionControl1.ResumeLayout(false);
            this._phaseAccordionContentContainer.ResumeLayout(false);
            this._phaseAccordionContentContainer.PerformLayout();
            this._color1AccordionContentContainer.ResumeLayout(false);
            this._color1AccordionContentContainer.PerformLayout();
            this._color2AccordionContentContainer.ResumeLayout(false);
            this._color2AccordionContentContainer.PerformLayout();
            this._wholeWellAccordionContentContainer.ResumeLayout(false);
            this._color3AccordionContentContainer.ResumeLayout(false);
            this._color3AccordionContentContainer.PerformLayout();
            ((ISupportInitialize)(this._c3ObjNameTextBox.Properties)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
