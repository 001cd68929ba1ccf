/*
 * A collapsible accordion panel for editing a SubPopProcDef, with a phase section and up to three
 * color sections, each hosting a child image-channel editor. LoadContext stores the proc def,
 * applies read-only state and pushes the proc def's engine definitions into the child editors.
 * Event handlers are detached while it loads, so filling the fields raises no change events. Later
 * edits in the child editors, or to the phase object name, are re-raised as ProcDefChanged. OnLoad
 * and the validation methods dereference _procDef, so LoadContext is expected to run before the
 * control loads.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.NonAdherent.ProcDefs;
using Solletra.IncuCyte.Win.Jobs;
using Solletra.IncuCyte.Win.Jobs.SegmentPhase;
using Solletra.IncuCyte.Win.UserMessaging;
using Solletra.IncuCyte.Win.VesselViewing.DeepViews.FlyoutControls;
using Solletra.Win.Controls;
using DevExpress.XtraBars.Navigation;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.IncuCyte.Win.Controls;


namespace Solletra.IncuCyte.Win.Analysis.SubPopulation
{
    public class SubPopProcDefEditor : IcControlBase, IProcDefEditor
    {
        #region Fields

        /// <summary>
        /// Set only through LoadContextCommonItems; most members read it without a null check, and
        /// only the tag text handlers and SetProcDef's first step test it for null.
        /// </summary>
        SubPopProcDef _procDef;
        bool _readOnly;

        /// <summary>
        /// Created in the constructor and used by the ReadOnly setter to enable or disable each of
        /// the four content containers.
        /// </summary>
        EnableInfoBalloonTextOnDisabledContainerControl _enablerDisabler;
        /// <summary>
        /// Gates whether the phase object name box is enabled; read in ManageEnabledPhase during
        /// OnLoad.
        /// </summary>
        bool AllowObjectTagsEdit;

        private User _currentUser;

        private System.ComponentModel.IContainer components;
        private InformationBalloon _pObjNameInfoBalloon;
        private DevExpress.XtraEditors.TextEdit _pTag;
        private DevExpress.XtraEditors.LabelControl label2;
        private SnAccordion accordionControl1;
        private DevExpress.XtraBars.Navigation.AccordionControlElement _phaseAccordionElement;
        private DevExpress.XtraBars.Navigation.AccordionContentContainer _phaseAccordionContentContainer;
        private DevExpress.XtraBars.Navigation.AccordionControlElement _c1AccordionElement;
        private DevExpress.XtraBars.Navigation.AccordionControlElement _c2AccordionElement;
        private DevExpress.XtraBars.Navigation.AccordionContentContainer _color1AccordionContentContainer;
        private DevExpress.XtraBars.Navigation.AccordionContentContainer _color2AccordionContentContainer;
        private DevExpress.XtraBars.Navigation.AccordionControlElement _titleAccordionControlElement;
        private System.Windows.Forms.Button _hideButton;
        private SubPopColorProcDefImageChannelEditor _color2ProcDefImageChannelEditor;
        private SubPopColorProcDefImageChannelEditor _color1ProcDefImageChannelEditor;
        private DevExpress.XtraBars.Navigation.AccordionContentContainer _color3AccordionContentContainer;
        private SubPopColorProcDefImageChannelEditor _color3ProcDefImageChannelEditor;
        private DevExpress.XtraBars.Navigation.AccordionControlElement _c3AccordionElement;

        #endregion

        /// <summary>
        /// The getter returns the backing field, which starts true, rather than reading the title
        /// element's current Visible state.
        /// </summary>
        public bool ShowTitleElement { get { return _showTitleElement;}
            set { _showTitleElement = value; _titleAccordionControlElement.Visible = value; }
        }

        
        bool _showTitleElement = true;

        /// <summary>
        /// Bound to _hideButton in LoadContext; _hideButtonInUse keeps the caller's
        /// showCollapseButton choice so the VisibleChanged handler can restore it.
        /// </summary>
        private DvFlyoutButtonImageManager _hide = new DvFlyoutButtonImageManager();
        private bool _hideButtonInUse = true;

        private SubPopPhaseProcDefImageChannelEditor _phaseEditor;

        public DevExpress.Utils.FlyoutPanel FlyoutPanel { get; set; }

        /// <summary>
        /// The controls touched here are created in the InitializeComponent override, so they must
        /// already exist when this body runs.
        /// </summary>
        public SubPopProcDefEditor()
        {
            _titleAccordionControlElement.Text = IncuCyteConstants.Analysis.ProcDefs.BaseTypeDescription;
            // Caps the phase object name at 50 characters of input.
            _pTag.Properties.MaxLength = 50;

            this._phaseAccordionElement.Text = "Phase";

            this._enablerDisabler = new EnableInfoBalloonTextOnDisabledContainerControl();

            
        }

        #region Methods
        /// <summary>
        /// Attaches the phase-object-name super tip to the text box; SetProcDef calls it on every
        /// load.
        /// </summary>
        private void UpdateInfoBalloon()
        {
            _pTag.SetSuperTip(
                ZoomInfoBubble.ProcDefs.PhaseObjectNameInfo.Text,
                ZoomInfoBubble.ProcDefs.PhaseObjectNameInfo.Title,
                ToolTipIconType.WindLogo,
                null
                );
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // In the designer no proc def is loaded, and the Manage methods below would
            // dereference a null _procDef.
            if( DesignMode )
                return;

            ManageEnabledPhase();
            ManageEnabledColor1();
            ManageEnabledColor2();
            ManageEnabledColor3();
        }

        public void ExpandFirstAvailableSegment(bool maintainLastExpandedState)
        {
            accordionControl1.ExpandFirstAvailableSegment(maintainLastExpandedState);
        }

        #region Event Handlers

        /// <summary>
        /// Paired with StopObservingEvents; each subscription here has a matching removal there.
        /// Removing a handler that was never added does nothing, so LoadContext can safely call
        /// Stop first, even on the first load.
        /// </summary>
        private void StartObservingEvents()
        {
            this._pTag.TextChanged += _pTag_TextChanged;

            _phaseEditor.ProcDefChanged += _phaseConfigEditorControl_ProcDefChanged;

            _color1ProcDefImageChannelEditor.ProcDefChanged += _color1ProcDefImageChannelEditor_ProcDefChanged;
            _color2ProcDefImageChannelEditor.ProcDefChanged += _color2ProcDefImageChannelEditor_ProcDefChanged;
            _color3ProcDefImageChannelEditor.ProcDefChanged += _color3ProcDefImageChannelEditor_ProcDefChanged;
        }

        private void StopObservingEvents()
        {
            this._pTag.TextChanged -= _pTag_TextChanged;

            _phaseEditor.ProcDefChanged -= _phaseConfigEditorControl_ProcDefChanged;

            _color1ProcDefImageChannelEditor.ProcDefChanged -= _color1ProcDefImageChannelEditor_ProcDefChanged;
            _color2ProcDefImageChannelEditor.ProcDefChanged -= _color2ProcDefImageChannelEditor_ProcDefChanged;
            _color3ProcDefImageChannelEditor.ProcDefChanged -= _color3ProcDefImageChannelEditor_ProcDefChanged;
        }
        #endregion
        #region ColorChannel

        /// <summary>
        /// Changes from any child editor are forwarded with true; edits to the object name text
        /// forward false.
        /// </summary>
        private void _color3ProcDefImageChannelEditor_ProcDefChanged()
        {
            this.ProcDefChanged(true);
        }

        private void _color2ProcDefImageChannelEditor_ProcDefChanged()
        {
            this.ProcDefChanged(true);
        }

        private void _color1ProcDefImageChannelEditor_ProcDefChanged()
        {
            this.ProcDefChanged(true);
        }
        #endregion

        #region Phase

        void _phaseConfigEditorControl_ProcDefChanged()
        {
            this.ProcDefChanged(true);
        }
        #endregion Phase
        #region C2
        void _c2Tag_TextChanged(object sender, EventArgs e)
        {
            if (_procDef == null)
                return;

            this.ProcDefChanged(false);
        }
        #endregion C2
        #region C1

        void _c1Tag_TextChanged(object sender, EventArgs e)
        {
            if (_procDef == null)
                return;

            this.ProcDefChanged(false);
        }
        #endregion
 
        #region PhaseTag 
        /// <summary>
        /// Writes the XML-filtered text back to the proc def before notifying listeners, so
        /// subscribers see the updated PhaseObjectName.
        /// </summary>
        void _pTag_TextChanged(object sender, EventArgs e)
        {
            if (_procDef == null)
                return;
            _procDef.PhaseObjectName = PhaseTag;
            ProcDefChanged(false);
        }
        #endregion PhaseTag
        
        #endregion

        /// <summary>
        /// The order matters. SetProcDef assigns _pTag.Text, which with handlers attached would
        /// fire _pTag_TextChanged and raise ProcDefChanged during a plain load. Handlers are
        /// therefore detached first and reattached afterwards.
        /// </summary>
        public void LoadContext( SubPopProcDef procDef, bool allowObjTagsEdit, bool allWell, User currentUser, bool showCollapseButton, bool readOnly, bool isSolletraOwnedDevice )
        {
            this.StopObservingEvents();

            this.LoadContextCommonItems(procDef, readOnly, allowObjTagsEdit, currentUser, isSolletraOwnedDevice);

            this.StartObservingEvents();

            this._hide.LoadContext(_hideButton);
            _hideButton.Visible = showCollapseButton;
            _hideButtonInUse = showCollapseButton;
            _hideButton.VisibleChanged += new EventHandler(_hideButton_VisibleChanged);
        }

        /// <summary>
        /// When the button's visibility changes while this control is shown, it is reset to the
        /// caller's choice. A button hidden by showCollapseButton = false stays hidden.
        /// </summary>
        void _hideButton_VisibleChanged(object sender, EventArgs e)
        {
            if (this.Visible)
                _hideButton.Visible = this._hideButtonInUse;
        }

        /// <summary>
        /// ReadOnly and _currentUser must be set before SetProcDef, which passes both to the child
        /// editors.
        /// </summary>
        private void LoadContextCommonItems(SubPopProcDef subPopProcDef, bool readOnly, bool allowObjTagsEdit, User currentUser, bool isSolletraOwnedDevice)
        {
            this._procDef = subPopProcDef;
            this.ReadOnly = readOnly;
            this.AllowObjectTagsEdit = allowObjTagsEdit;
            this._currentUser = currentUser;

            SetProcDef(isSolletraOwnedDevice);
        }

        #region Properties
        /// <summary>
        /// The setter enables or disables all four containers with the inverse of the value,
        /// including color containers that are hidden because the color is not analyzed.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool ReadOnly
        {
            get { return _readOnly; }
            set
            {
                _readOnly = value;

                _enablerDisabler.ManageEnabledDisabledState( _phaseAccordionContentContainer, ! _readOnly );
                _enablerDisabler.ManageEnabledDisabledState(_color1AccordionContentContainer, !_readOnly);
                _enablerDisabler.ManageEnabledDisabledState(_color2AccordionContentContainer, !_readOnly);
                _enablerDisabler.ManageEnabledDisabledState(_color3AccordionContentContainer, !_readOnly);
            }
        }

        /// <summary>
        /// Exposes the loaded SubPopProcDef through its base ProcDef type for callers that use the
        /// IProcDefEditor interface.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IncuCyte.Models.Domain.Analysis.ProcDefs.ProcDef ProcDef
        {
            get { return _procDef; }
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Copies the phase object name into the text box and loads the phase editor with the
        /// engine def and each color's flag and title. Then each color is handled in turn: its
        /// accordion element is shown only when the color is analyzed, titled with the cube color's
        /// display name for the job type, and its editor is loaded with that color's engine def.
        /// Editors for colors that are not analyzed are not reloaded.
        /// </summary>
        private void SetProcDef(bool isSolletraOwnedDevice)
        {
            if (_procDef != null)
                _pTag.Text = _procDef.PhaseObjectName;
           
            
            this._phaseAccordionElement.Visible = true;
            this._phaseEditor.LoadContext( _procDef.EngineDef, ReadOnly, _procDef.JobType,
                _currentUser,
                _procDef.AnalyzesColor1, _procDef.Color1Title,
                _procDef.AnalyzesColor2, _procDef.Color2Title,
                _procDef.AnalyzesColor3, _procDef.Color3Title);
           

            UpdateInfoBalloon();

            // Computed once and shared by all three color editors.
            var supportedTypes = _procDef.GetSupportedSegmentationTypes( isSolletraOwnedDevice);

            CubeColorSet cCubeColorSet = _procDef.Cube.Colors;

            _c1AccordionElement.Visible = _procDef.AnalyzesColor1;
            if (_procDef.AnalyzesColor1)
            {
                _c1AccordionElement.Text = _procDef.JobType.GetCubeColorDisplayName(cCubeColorSet.Color1);
                _color1ProcDefImageChannelEditor.LoadContext( _procDef.EngineDef.ColorEngDefs.Color1, ReadOnly, supportedTypes, isSolletraOwnedDevice);
            }

            _c2AccordionElement.Visible = _procDef.AnalyzesColor2;
            if (_procDef.AnalyzesColor2)
            {
                _c2AccordionElement.Text = _procDef.JobType.GetCubeColorDisplayName(cCubeColorSet.Color2);
                _color2ProcDefImageChannelEditor.LoadContext( _procDef.EngineDef.ColorEngDefs.Color2, ReadOnly, supportedTypes, isSolletraOwnedDevice);
            }

            _c3AccordionElement.Visible = _procDef.AnalyzesColor3;
            if (_procDef.AnalyzesColor3)
            {
                _c3AccordionElement.Text = _procDef.JobType.GetCubeColorDisplayName(cCubeColorSet.Color3);
                _color3ProcDefImageChannelEditor.LoadContext( _procDef.EngineDef.ColorEngDefs.Color3, ReadOnly, supportedTypes, isSolletraOwnedDevice);
            }
        }

        /// <summary>
        /// The phase editor is always enabled; the name box also needs AllowObjectTagsEdit.
        /// </summary>
        void ManageEnabledPhase()
        {
            bool wholeFieldEnabled = true;

            this._phaseEditor.Enabled = wholeFieldEnabled;
            this._pTag.Enabled = wholeFieldEnabled && this.AllowObjectTagsEdit;
        }

        /// <summary>
        /// Color editors start disabled in InitializeComponent and are enabled here only when the
        /// proc def analyzes that color.
        /// </summary>
        void ManageEnabledColor1()
        {
            bool enabled = _procDef.AnalyzesColor1;

            _color1ProcDefImageChannelEditor.Enabled = enabled;
        }

        void ManageEnabledColor2()
        {
            bool enabled = _procDef.AnalyzesColor2;

            _color2ProcDefImageChannelEditor.Enabled = enabled;
        }

        void ManageEnabledColor3()
        {
            bool enabled = _procDef.AnalyzesColor3;

            _color3ProcDefImageChannelEditor.Enabled = enabled;
        }
        #endregion

        /// <summary>
        /// Because of &amp;&amp;, later editors are skipped once one fails. For example, if the
        /// phase editor returns false, no color editor's ValidPreview is called.
        /// </summary>
        public bool ValidPreview()
        {
            bool valid = true;

            valid = valid && _phaseEditor.ValidPreview();

            if (_procDef.AnalyzesColor1)
            {
                valid = valid && _color1ProcDefImageChannelEditor.ValidPreview();
            }

            if (_procDef.AnalyzesColor2)
            {
                valid = valid && _color2ProcDefImageChannelEditor.ValidPreview();
            }

            if (_procDef.AnalyzesColor3)
            {
                valid = valid && _color3ProcDefImageChannelEditor.ValidPreview();
            }

            return valid;
        }

        /// <summary>
        /// Unlike ValidPreview, every applicable editor's ValidSave runs before the results are
        /// combined, so a failing phase check does not skip the color checks.
        /// </summary>
        public bool ValidSave()
        {
            bool valid1 = true;
            bool valid2 = true;
            bool valid3 = true;
            bool validPhase = _phaseEditor.ValidSave();

            if (_procDef.AnalyzesColor1 )
            {
                valid1 = _color1ProcDefImageChannelEditor.ValidSave();
            }

            if (_procDef.AnalyzesColor2)
            {
                valid2 = _color2ProcDefImageChannelEditor.ValidSave();
            }

            if (_procDef.AnalyzesColor3)
            {
                valid3 = _color3ProcDefImageChannelEditor.ValidSave();
            }

            return validPhase && valid1 && valid2 && valid3;
        }

        /// <summary>
        /// This editor never reports that phase training is needed.
        /// </summary>
        public bool PhaseNeedsTraining()
        {
            return false;
        }

        public PhaseRetrainingResponse GetPhaseRetrainingResponse()
        {
            return PhaseRetrainingResponse.False;
        }

        /// <summary>
        /// Returns a single pair: whether phase is analyzed, with the filtered phase object name.
        /// </summary>
        public List<Tuple<bool, string>> GetTagPairs()
        {
            return new List<Tuple<bool, string>>()
                {
                    Tuple.Create(_procDef.AnalyzesPhase, PhaseTag)
                };
        }

        public ProcDefImageStackSet PhaseTrainingStackSet => null;

        #region Properties

        /// <summary>
        /// Returns the text box contents with characters invalid in XML removed; this is the value
        /// stored as PhaseObjectName.
        /// </summary>
        public string PhaseTag { get { return this._pTag.Text.FilterOutCharsInvalidForXml(); } }

        #endregion Properties

        /// <summary>
        /// Invoked by both the hide button and a click on the title element; the null-conditional
        /// call makes both a no-op when nothing is assigned.
        /// </summary>
        public Action CollapseTriggered { get; set; }

        private void _hideButton_Click(object sender, EventArgs e)
        {
            CollapseTriggered?.Invoke();
        }

        /// <summary>
        /// Both events start with an empty handler, so raising them without subscribers does not
        /// throw.
        /// </summary>
        public event Action ChannelsChanged = () =>
        {
        };

        /// <summary>
        /// The argument is true when a child editor changed and false when the object name text
        /// changed.
        /// </summary>
        public event Action<bool> ProcDefChanged = (a) => { };

        private void _titleAccordionControlElement_Click(object sender, EventArgs e)
        {
            CollapseTriggered?.Invoke();
        }

        /// <summary>
        /// Both validation-issue queries always return false for this editor.
        /// </summary>
        public bool HasPreValidationIssues()
        {
            return false;
        }

        public bool HasOtherValidationIssues()
        {
            return false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the accordion with the title, phase and three color elements, in that order. The
        /// hide button is placed as the title header control, the phase element starts expanded,
        /// and the color editors start disabled until OnLoad.
        /// </summary>
        protected override void InitializeComponent()
        {
            DevExpress.XtraBars.Navigation.AccordionContextButton accordionContextButton1 = new DevExpress.XtraBars.Navigation.AccordionContextButton();
            DevExpress.XtraBars.Navigation.AccordionContextButton accordionContextButton2 = new DevExpress.XtraBars.Navigation.AccordionContextButton();
            this._color2ProcDefImageChannelEditor = new SubPopColorProcDefImageChannelEditor();
            this._color1ProcDefImageChannelEditor = new SubPopColorProcDefImageChannelEditor();
            this._phaseEditor = new SubPopPhaseProcDefImageChannelEditor();
            this._pObjNameInfoBalloon = new InformationBalloon();
            this._pTag = new DevExpress.XtraEditors.TextEdit();
            this.label2 = new DevExpress.XtraEditors.LabelControl();
            this.accordionControl1 = new SnAccordion();
            this._phaseAccordionContentContainer = new DevExpress.XtraBars.Navigation.AccordionContentContainer();
            this._color1AccordionContentContainer = new DevExpress.XtraBars.Navigation.AccordionContentContainer();
            this._color2AccordionContentContainer = new DevExpress.XtraBars.Navigation.AccordionContentContainer();
            this._hideButton = new System.Windows.Forms.Button();
            this._color3AccordionContentContainer = new DevExpress.XtraBars.Navigation.AccordionContentContainer();
            this._color3ProcDefImageChannelEditor = new SubPopColorProcDefImageChannelEditor();
            this._titleAccordionControlElement = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this._phaseAccordionElement = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this._c1AccordionElement = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this._c2AccordionElement = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this._c3AccordionElement = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            ((System.ComponentModel.ISupportInitialize)(this._pTag.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.accordionControl1)).BeginInit();
            this.accordionControl1.SuspendLayout();
            this._phaseAccordionContentContainer.SuspendLayout();
            this._color1AccordionContentContainer.SuspendLayout();
            this._color2AccordionContentContainer.SuspendLayout();
            this._color3AccordionContentContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // _color2ProcDefImageChannelEditor
            // 
            this._color2ProcDefImageChannelEditor.Enabled = false;
            this._color2ProcDefImageChannelEditor.Location = new System.Drawing.Point(0, -3);
            this._color2ProcDefImageChannelEditor.Name = "_color2ProcDefImageChannelEditor";
            this._color2ProcDefImageChannelEditor.Size = new System.Drawing.Size(300, 150);
            this._color2ProcDefImageChannelEditor.TabIndex = 37;
            // 
            // _color1ProcDefImageChannelEditor
            // 
            this._color1ProcDefImageChannelEditor.Enabled = false;
            this._color1ProcDefImageChannelEditor.Location = new System.Drawing.Point(0, -4);
            this._color1ProcDefImageChannelEditor.Name = "_color1ProcDefImageChannelEditor";
            this._color1ProcDefImageChannelEditor.Size = new System.Drawing.Size(300, 150);
            this._color1ProcDefImageChannelEditor.TabIndex = 25;
            // 
            // _phaseEditor
            // 
            this._phaseEditor.Appearance.BackColor = System.Drawing.Color.Transparent;
            this._phaseEditor.Appearance.Options.UseBackColor = true;
            this._phaseEditor.AutoSize = true;
            this._phaseEditor.Location = new System.Drawing.Point(0, 31);
            this._phaseEditor.MinimumSize = new System.Drawing.Size(278, 0);
            this._phaseEditor.Name = "_phaseEditor";
            this._phaseEditor.Size = new System.Drawing.Size(300, 825);
            this._phaseEditor.TabIndex = 28;
            // 
            // _pObjNameInfoBalloon
            // 
            this._pObjNameInfoBalloon.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(56)))), ((int)(((byte)(59)))));
            this._pObjNameInfoBalloon.Appearance.Options.UseBackColor = true;
            this._pObjNameInfoBalloon.BalloonText = "";
            this._pObjNameInfoBalloon.BalloonTitle = "";
            this._pObjNameInfoBalloon.ContentImage = null;
            this._pObjNameInfoBalloon.CustomIcon = null;
            this._pObjNameInfoBalloon.Icon = DevExpress.Utils.ToolTipIconType.Hand;
            this._pObjNameInfoBalloon.IconSize = DevExpress.Utils.ToolTipIconSize.Small;
            this._pObjNameInfoBalloon.Location = new System.Drawing.Point(249, 9);
            this._pObjNameInfoBalloon.MaximumSize = new System.Drawing.Size(16, 16);
            this._pObjNameInfoBalloon.MinimumSize = new System.Drawing.Size(16, 16);
            this._pObjNameInfoBalloon.Name = "_pObjNameInfoBalloon";
            this._pObjNameInfoBalloon.Size = new System.Drawing.Size(16, 16);
            this._pObjNameInfoBalloon.TabIndex = 27;
            this._pObjNameInfoBalloon.Visible = false;
            // 
            // _pTag
            // 
            this._pTag.Location = new System.Drawing.Point(112, 6);
            this._pTag.Name = "_pTag";
            this._pTag.Properties.Appearance.BackColor = System.Drawing.Color.DimGray;
            this._pTag.Properties.Appearance.Font = new System.Drawing.Font("Arial", 12F);
            this._pTag.Properties.Appearance.ForeColor = System.Drawing.Color.LightGray;
            this._pTag.Properties.Appearance.Options.UseBackColor = true;
            this._pTag.Properties.Appearance.Options.UseFont = true;
            this._pTag.Properties.Appearance.Options.UseForeColor = true;
            this._pTag.Size = new System.Drawing.Size(133, 24);
            this._pTag.TabIndex = 26;
            // 
            // label2
            // 
            this.label2.Appearance.Font = new System.Drawing.Font("Arial", 12F);
            this.label2.Appearance.ForeColor = System.Drawing.Color.White;
            this.label2.Appearance.Options.UseFont = true;
            this.label2.Appearance.Options.UseForeColor = true;
            this.label2.Location = new System.Drawing.Point(8, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(91, 18);
            this.label2.TabIndex = 25;
            this.label2.Text = "Object Name";
            // 
            // accordionControl1
            // 
            this.accordionControl1.AnimationType = DevExpress.XtraBars.Navigation.AnimationType.None;
            this.accordionControl1.Appearance.AccordionControl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(56)))), ((int)(((byte)(59)))));
            this.accordionControl1.Appearance.AccordionControl.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.accordionControl1.Appearance.AccordionControl.Options.UseBackColor = true;
            this.accordionControl1.Appearance.Item.Disabled.BackColor = System.Drawing.Color.Black;
            this.accordionControl1.Appearance.Item.Disabled.Font = new System.Drawing.Font("Arial", 12F);
            this.accordionControl1.Appearance.Item.Disabled.Options.UseBackColor = true;
            this.accordionControl1.Appearance.Item.Disabled.Options.UseFont = true;
            this.accordionControl1.Appearance.Item.Hovered.BackColor = System.Drawing.Color.Black;
            this.accordionControl1.Appearance.Item.Hovered.Font = new System.Drawing.Font("Arial", 12F);
            this.accordionControl1.Appearance.Item.Hovered.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(156)))), ((int)(((byte)(233)))));
            this.accordionControl1.Appearance.Item.Hovered.Options.UseBackColor = true;
            this.accordionControl1.Appearance.Item.Hovered.Options.UseFont = true;
            this.accordionControl1.Appearance.Item.Hovered.Options.UseForeColor = true;
            this.accordionControl1.Appearance.Item.Normal.BackColor = System.Drawing.Color.Black;
            this.accordionControl1.Appearance.Item.Normal.Font = new System.Drawing.Font("Arial", 12F);
            this.accordionControl1.Appearance.Item.Normal.ForeColor = System.Drawing.Color.White;
            this.accordionControl1.Appearance.Item.Normal.Options.UseBackColor = true;
            this.accordionControl1.Appearance.Item.Normal.Options.UseFont = true;
            this.accordionControl1.Appearance.Item.Normal.Options.UseForeColor = true;
            this.accordionControl1.Appearance.Item.Pressed.BackColor = System.Drawing.Color.Black;
            this.accordionControl1.Appearance.Item.Pressed.Font = new System.Drawing.Font("Arial", 12F);
            this.accordionControl1.Appearance.Item.Pressed.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(156)))), ((int)(((byte)(233)))));
            this.accordionControl1.Appearance.Item.Pressed.Options.UseBackColor = true;
            this.accordionControl1.Appearance.Item.Pressed.Options.UseFont = true;
            this.accordionControl1.Appearance.Item.Pressed.Options.UseForeColor = true;
            this.accordionControl1.Appearance.ItemWithContainer.Disabled.BackColor = System.Drawing.Color.Black;
            this.accordionControl1.Appearance.ItemWithContainer.Disabled.Font = new System.Drawing.Font("Arial", 12F);
            this.accordionControl1.Appearance.ItemWithContainer.Disabled.Options.UseBackColor = true;
            this.accordionControl1.Appearance.ItemWithContainer.Disabled.Options.UseFont = true;
            this.accordionControl1.Appearance.ItemWithContainer.Hovered.BackColor = System.Drawing.Color.Black;
            this.accordionControl1.Appearance.ItemWithContainer.Hovered.Font = new System.Drawing.Font("Arial", 12F);
            this.accordionControl1.Appearance.ItemWithContainer.Hovered.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(156)))), ((int)(((byte)(233)))));
            this.accordionControl1.Appearance.ItemWithContainer.Hovered.Options.UseBackColor = true;
            this.accordionControl1.Appearance.ItemWithContainer.Hovered.Options.UseFont = true;
            this.accordionControl1.Appearance.ItemWithContainer.Hovered.Options.UseForeColor = true;
            this.accordionControl1.Appearance.ItemWithContainer.Normal.BackColor = System.Drawing.Color.Black;
            this.accordionControl1.Appearance.ItemWithContainer.Normal.Font = new System.Drawing.Font("Arial", 12F);
            this.accordionControl1.Appearance.ItemWithContainer.Normal.ForeColor = System.Drawing.Color.White;
            this.accordionControl1.Appearance.ItemWithContainer.Normal.Options.UseBackColor = true;
            this.accordionControl1.Appearance.ItemWithContainer.Normal.Options.UseFont = true;
            this.accordionControl1.Appearance.ItemWithContainer.Normal.Options.UseForeColor = true;
            this.accordionControl1.Appearance.ItemWithContainer.Pressed.BackColor = System.Drawing.Color.Black;
            this.accordionControl1.Appearance.ItemWithContainer.Pressed.Font = new System.Drawing.Font("Arial", 12F);
            this.accordionControl1.Appearance.ItemWithContainer.Pressed.ForeColor = System.Drawing.Color.White;
            this.accordionControl1.Appearance.ItemWithContainer.Pressed.Options.UseBackColor = true;
            this.accordionControl1.Appearance.ItemWithContainer.Pressed.Options.UseFont = true;
            this.accordionControl1.Appearance.ItemWithContainer.Pressed.Options.UseForeColor = true;
            this.accordionControl1.Controls.Add(this._phaseAccordionContentContainer);
            this.accordionControl1.Controls.Add(this._color1AccordionContentContainer);
            this.accordionControl1.Controls.Add(this._color2AccordionContentContainer);
            this.accordionControl1.Controls.Add(this._hideButton);
            this.accordionControl1.Controls.Add(this._color3AccordionContentContainer);
            this.accordionControl1.DistanceBetweenRootGroups = 0;
            this.accordionControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.accordionControl1.Elements.AddRange(new DevExpress.XtraBars.Navigation.AccordionControlElement[] {
            this._titleAccordionControlElement,
            this._phaseAccordionElement,
            this._c1AccordionElement,
            this._c2AccordionElement,
            this._c3AccordionElement});
            this.accordionControl1.GroupHeight = 40;
            this.accordionControl1.Location = new System.Drawing.Point(0, 0);
            this.accordionControl1.LookAndFeel.UseDefaultLookAndFeel = false;
            this.accordionControl1.Name = "accordionControl1";
            this.accordionControl1.ScrollBarMode = DevExpress.XtraBars.Navigation.ScrollBarMode.Hidden;
            this.accordionControl1.Size = new System.Drawing.Size(300, 736);
            this.accordionControl1.TabIndex = 1;
            this.accordionControl1.Text = "s";
            // 
            // _phaseAccordionContentContainer
            // 
            this._phaseAccordionContentContainer.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(56)))), ((int)(((byte)(59)))));
            this._phaseAccordionContentContainer.Appearance.Options.UseBackColor = true;
            this._phaseAccordionContentContainer.AutoScrollMinSize = new System.Drawing.Size(0, 360);
            this._phaseAccordionContentContainer.Controls.Add(this._phaseEditor);
            this._phaseAccordionContentContainer.Controls.Add(this._pTag);
            this._phaseAccordionContentContainer.Controls.Add(this._pObjNameInfoBalloon);
            this._phaseAccordionContentContainer.Controls.Add(this.label2);
            this._phaseAccordionContentContainer.LookAndFeel.UseDefaultLookAndFeel = false;
            this._phaseAccordionContentContainer.Margin = new System.Windows.Forms.Padding(0);
            this._phaseAccordionContentContainer.Name = "_phaseAccordionContentContainer";
            this._phaseAccordionContentContainer.Size = new System.Drawing.Size(300, 639);
            this._phaseAccordionContentContainer.TabIndex = 1;
            // 
            // _color1AccordionContentContainer
            // 
            this._color1AccordionContentContainer.AlwaysScrollActiveControlIntoView = false;
            this._color1AccordionContentContainer.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(56)))), ((int)(((byte)(59)))));
            this._color1AccordionContentContainer.Appearance.Options.UseBackColor = true;
            this._color1AccordionContentContainer.AutoScrollMinSize = new System.Drawing.Size(0, 570);
            this._color1AccordionContentContainer.Controls.Add(this._color1ProcDefImageChannelEditor);
            this._color1AccordionContentContainer.LookAndFeel.UseDefaultLookAndFeel = false;
            this._color1AccordionContentContainer.Name = "_color1AccordionContentContainer";
            this._color1AccordionContentContainer.Size = new System.Drawing.Size(300, 639);
            this._color1AccordionContentContainer.TabIndex = 3;
            // 
            // _color2AccordionContentContainer
            // 
            this._color2AccordionContentContainer.AlwaysScrollActiveControlIntoView = false;
            this._color2AccordionContentContainer.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(56)))), ((int)(((byte)(59)))));
            this._color2AccordionContentContainer.Appearance.Options.UseBackColor = true;
            this._color2AccordionContentContainer.AutoScrollMinSize = new System.Drawing.Size(0, 570);
            this._color2AccordionContentContainer.Controls.Add(this._color2ProcDefImageChannelEditor);
            this._color2AccordionContentContainer.LookAndFeel.UseDefaultLookAndFeel = false;
            this._color2AccordionContentContainer.Name = "_color2AccordionContentContainer";
            this._color2AccordionContentContainer.Size = new System.Drawing.Size(300, 639);
            this._color2AccordionContentContainer.TabIndex = 5;
            // 
            // _hideButton
            // 
            this._hideButton.BackColor = System.Drawing.Color.Black;
            this._hideButton.FlatAppearance.BorderSize = 0;
            this._hideButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._hideButton.Image = global::Solletra.IncuCyte.Win.Properties.Resources.LeftArrows_32x32;
            this._hideButton.Location = new System.Drawing.Point(242, 5);
            this._hideButton.Name = "_hideButton";
            this._hideButton.Size = new System.Drawing.Size(40, 40);
            this._hideButton.TabIndex = 39;
            this._hideButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this._hideButton.UseVisualStyleBackColor = false;
            this._hideButton.Click += new System.EventHandler(this._hideButton_Click);
            // 
            // _color3AccordionContentContainer
            // 
            this._color3AccordionContentContainer.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(56)))), ((int)(((byte)(59)))));
            this._color3AccordionContentContainer.Appearance.Options.UseBackColor = true;
            this._color3AccordionContentContainer.AutoScrollMinSize = new System.Drawing.Size(0, 570);
            this._color3AccordionContentContainer.Controls.Add(this._color3ProcDefImageChannelEditor);
            this._color3AccordionContentContainer.Name = "_color3AccordionContentContainer";
            this._color3AccordionContentContainer.Size = new System.Drawing.Size(300, 639);
            this._color3AccordionContentContainer.TabIndex = 41;
            // 
            // _color3ProcDefImageChannelEditor
            // 
            this._color3ProcDefImageChannelEditor.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
            this._color3ProcDefImageChannelEditor.Appearance.Options.UseFont = true;
            this._color3ProcDefImageChannelEditor.Enabled = false;
            this._color3ProcDefImageChannelEditor.Location = new System.Drawing.Point(0, 0);
            this._color3ProcDefImageChannelEditor.Name = "_color3ProcDefImageChannelEditor";
            this._color3ProcDefImageChannelEditor.Size = new System.Drawing.Size(300, 151);
            this._color3ProcDefImageChannelEditor.TabIndex = 0;
            // 
            // _titleAccordionControlElement
            // 
            this._titleAccordionControlElement.Appearance.Disabled.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this._titleAccordionControlElement.Appearance.Disabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(156)))), ((int)(((byte)(233)))));
            this._titleAccordionControlElement.Appearance.Disabled.Options.UseFont = true;
            this._titleAccordionControlElement.Appearance.Disabled.Options.UseForeColor = true;
            this._titleAccordionControlElement.Appearance.Hovered.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this._titleAccordionControlElement.Appearance.Hovered.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(156)))), ((int)(((byte)(233)))));
            this._titleAccordionControlElement.Appearance.Hovered.Options.UseFont = true;
            this._titleAccordionControlElement.Appearance.Hovered.Options.UseForeColor = true;
            this._titleAccordionControlElement.Appearance.Normal.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this._titleAccordionControlElement.Appearance.Normal.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(156)))), ((int)(((byte)(233)))));
            this._titleAccordionControlElement.Appearance.Normal.Options.UseFont = true;
            this._titleAccordionControlElement.Appearance.Normal.Options.UseForeColor = true;
            this._titleAccordionControlElement.Appearance.Pressed.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this._titleAccordionControlElement.Appearance.Pressed.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(156)))), ((int)(((byte)(233)))));
            this._titleAccordionControlElement.Appearance.Pressed.Options.UseFont = true;
            this._titleAccordionControlElement.Appearance.Pressed.Options.UseForeColor = true;
            accordionContextButton1.AlignmentOptions.Panel = DevExpress.Utils.ContextItemPanel.Header;
            accordionContextButton1.AlignmentOptions.Position = DevExpress.Utils.ContextItemPosition.Far;
            accordionContextButton1.AppearanceNormal.Image = global::Solletra.IncuCyte.Win.Properties.Resources.LeftArrows_32x32;
            accordionContextButton1.AppearanceNormal.Options.UseImage = true;
            accordionContextButton1.Id = new System.Guid("5a8f146f-702e-4e2f-a3bc-06ebf6e4c659");
            accordionContextButton1.Name = "AccordionContextButton";
            accordionContextButton1.Visibility = DevExpress.Utils.ContextItemVisibility.Hidden;
            accordionContextButton2.AlignmentOptions.Panel = DevExpress.Utils.ContextItemPanel.Header;
            accordionContextButton2.AlignmentOptions.Position = DevExpress.Utils.ContextItemPosition.Far;
            accordionContextButton2.AppearanceHover.Image = global::Solletra.IncuCyte.Win.Properties.Resources.addflat_16x16;
            accordionContextButton2.AppearanceHover.Options.UseImage = true;
            accordionContextButton2.Id = new System.Guid("4f249b33-2669-418d-bbf5-ac683ba910fa");
            accordionContextButton2.Name = "AccordionContextButton2";
            this._titleAccordionControlElement.ContextButtons.Add(accordionContextButton1);
            this._titleAccordionControlElement.ContextButtons.Add(accordionContextButton2);
            this._titleAccordionControlElement.HeaderControl = this._hideButton;
            this._titleAccordionControlElement.HeaderIndent = 0;
            this._titleAccordionControlElement.ImageOptions.Image = global::Solletra.IncuCyte.Win.Properties.Resources.settings_gear_32x32;
            this._titleAccordionControlElement.Name = "_titleAccordionControlElement";
            this._titleAccordionControlElement.Style = DevExpress.XtraBars.Navigation.ElementStyle.Group;
            this._titleAccordionControlElement.Text = "Analysis Definition";
            this._titleAccordionControlElement.Click += new System.EventHandler(this._titleAccordionControlElement_Click);
            // 
            // _phaseAccordionElement
            // 
            this._phaseAccordionElement.ContentContainer = this._phaseAccordionContentContainer;
            this._phaseAccordionElement.Expanded = true;
            this._phaseAccordionElement.HeaderTemplate.AddRange(new DevExpress.XtraBars.Navigation.HeaderElementInfo[] {
            new DevExpress.XtraBars.Navigation.HeaderElementInfo(DevExpress.XtraBars.Navigation.HeaderElementType.Glyph),
            new DevExpress.XtraBars.Navigation.HeaderElementInfo(DevExpress.XtraBars.Navigation.HeaderElementType.Image),
            new DevExpress.XtraBars.Navigation.HeaderElementInfo(DevExpress.XtraBars.Navigation.HeaderElementType.Text),
            new DevExpress.XtraBars.Navigation.HeaderElementInfo(DevExpress.XtraBars.Navigation.HeaderElementType.CustomContentContainerButton)});
            this._phaseAccordionElement.ImageOptions.ImageLayoutMode = DevExpress.XtraBars.Navigation.ImageLayoutMode.AutoLayout;
            this._phaseAccordionElement.Name = "_phaseAccordionElement";
            this._phaseAccordionElement.Style = DevExpress.XtraBars.Navigation.ElementStyle.Group;
            this._phaseAccordionElement.Text = "Phase";
            // 
            // _c1AccordionElement
            // 
            this._c1AccordionElement.ContentContainer = this._color1AccordionContentContainer;
            this._c1AccordionElement.Name = "_c1AccordionElement";
            this._c1AccordionElement.Style = DevExpress.XtraBars.Navigation.ElementStyle.Group;
            this._c1AccordionElement.Text = "Color1";
            // 
            // _c2AccordionElement
            // 
            this._c2AccordionElement.ContentContainer = this._color2AccordionContentContainer;
            this._c2AccordionElement.Name = "_c2AccordionElement";
            this._c2AccordionElement.Style = DevExpress.XtraBars.Navigation.ElementStyle.Group;
            this._c2AccordionElement.Text = "Color2";
            // 
            // _c3AccordionElement
            // 
            this._c3AccordionElement.ContentContainer = this._color3AccordionContentContainer;
            this._c3AccordionElement.Name = "_c3AccordionElement";
            this._c3AccordionElement.Style = DevExpress.XtraBars.Navigation.ElementStyle.Group;
            this._c3AccordionElement.Text = "Color3";
            // 
            // SubPopProcDefEditor
            // 
            this.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.accordionControl1);
            this.MinimumSize = new System.Drawing.Size(283, 0);
            this.Name = "SubPopProcDefEditor";
            this.Size = new System.Drawing.Size(300, 736);
            ((System.ComponentModel.ISupportInitialize)(this._pTag.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.accordionControl1)).EndInit();
            this.accordionControl1.ResumeLayout(false);
            this._phaseAccordionContentContainer.ResumeLayout(false);
            this._phaseAccordionContentContainer.PerformLayout();
            this._color1AccordionContentContainer.ResumeLayout(false);
            this._color2AccordionContentContainer.ResumeLayout(false);
            this._color3AccordionContentContainer.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
