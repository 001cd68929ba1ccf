/*
 * Hosts an accordion editor for a scratch-wound analysis definition with one phase section and
 * three color sections; each color section has a segmentation editor and an object-name box.
 * LoadContext must run before the control loads, because OnLoad reads the definition. LoadContext
 * detaches the change handlers, stores the definition, read-only flag, user and name-edit
 * permission, fills the sections, sets the name tooltips and reattaches the handlers. After that,
 * child editor changes and name edits are forwarded through ProcDefChanged, and name edits are
 * also written straight into the definition's color object names. Validation combines the phase
 * editor with the color editors whose color the definition analyzes, and both the hide button and
 * the title element raise CollapseTriggered.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Windows.Forms;
using Solletra.IncuCyte.Models;
using Solletra.IncuCyte.Models.Domain.Analysis;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Win.Controls;
using Solletra.IncuCyte.Win.Jobs.SegmentColor;
using Solletra.IncuCyte.Win.Jobs.SegmentPhase;
using Solletra.IncuCyte.Win.VesselViewing.DeepViews.FlyoutControls;
using Solletra.IncuCyte.Win.UserMessaging;
using Solletra.Win;
using Solletra.Win.Controls;
using DevExpress.Utils;
using FlyoutPanel = DevExpress.Utils.FlyoutPanel;

namespace Solletra.IncuCyte.Win.Jobs.ScratchWound
{
    public partial class ScratchWoundProcDefEditor : IcControlBase, IProcDefEditor
    {
        #region Private Instances

        /// <summary>
        /// Taken from the definition's StackSet on each load and handed to the phase editor as its
        /// selected set.
        /// </summary>
        private ProcDefImageStackSet _selectedSet;
        /// <summary>
        /// Definition being edited; it starts null, so every method that reads it needs LoadContext
        /// to have run first, and the name handlers write into it directly.
        /// </summary>
        private IncuCyte.Models.Domain.Analysis.ScratchWound.ProcDefs.SwProcDef _procDef;
        private User _currentUser;
        /// <summary>
        /// Applies the enabled state to whole content containers for the ReadOnly setter; it is
        /// created in the constructor, before anything can set ReadOnly.
        /// </summary>
        private EnableInfoBalloonTextOnDisabledContainerControl _enablerDisabler;
        /// <summary>
        /// Set on load and combined with each color's analysis flag to decide whether that color's
        /// name box is editable.
        /// </summary>
        private bool _allowObjectNamesEdit;
        private bool _readOnly;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="ScratchWoundProcDefEditor"/> class
        /// </summary>
        public ScratchWoundProcDefEditor()
        {
            // The title text comes from a shared constant and replaces the text set in
            // InitializeComponent.
            _titleAccordionControlElement.Text = IncuCyteConstants.Analysis.ProcDefs.BaseTypeDescription;
            _enablerDisabler = new EnableInfoBalloonTextOnDisabledContainerControl();
            _titleAccordionControlElement.Visible = ShowTitleElement;
            // Caps the typed object name at 50 characters; the stored name is the box text after
            // XML filtering.
            _c1ObjNameTextBox.Properties.MaxLength = 50;
            _c2ObjNameTextBox.Properties.MaxLength = 50;
            _c3ObjNameTextBox.Properties.MaxLength = 50;
            // Replaces the gear image set in InitializeComponent with a copy recolored to the
            // active color.
            _titleAccordionControlElement.Image = Properties.Resources.settings_gear_32x32.ChangeColor(SolletraWinConstants.ActiveColor);
        }

        #endregion

        #region Event Handling

        /// <summary>
        /// Detaching here and attaching in StartObservingEvents cover the same seven handlers, so a
        /// handler added to one must be added to the other.
        /// </summary>
        private void StopObservingEvents()
        {
            _PhaseProcDefImageChannelEditor.ProcDefChanged -= _swPhaseProcDefImageChannelEditor_ProcDefChanged;
            _c1Editor.ProcDefChanged -= _c1Editor_ProcDefChanged;
            _c2Editor.ProcDefChanged -= _c2Editor_ProcDefChanged;
            _c3Editor.ProcDefChanged -= _c3Editor_ProcDefChanged;
            _c1ObjNameTextBox.TextChanged -= _c1ObjNameTextBox_TextChanged;
            _c2ObjNameTextBox.TextChanged -= _c2ObjNameTextBox_TextChanged;
            _c3ObjNameTextBox.TextChanged -= _c3ObjNameTextBox_TextChanged;
        }

        private void StartObservingEvents()
        {
            _PhaseProcDefImageChannelEditor.ProcDefChanged += _swPhaseProcDefImageChannelEditor_ProcDefChanged;
            _c1Editor.ProcDefChanged += _c1Editor_ProcDefChanged;
            _c2Editor.ProcDefChanged += _c2Editor_ProcDefChanged;
            _c3Editor.ProcDefChanged += _c3Editor_ProcDefChanged;
            _c1ObjNameTextBox.TextChanged += _c1ObjNameTextBox_TextChanged;
            _c2ObjNameTextBox.TextChanged += _c2ObjNameTextBox_TextChanged;
            _c3ObjNameTextBox.TextChanged += _c3ObjNameTextBox_TextChanged;
        }

        /// <summary>
        /// Sets each color's enabled state from the definition's analysis flags; _procDef is read
        /// here, so LoadContext has to be called before the control loads.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            ManageEnabledColor1();
            ManageEnabledColor2();
            ManageEnabledColor3();
        }

        #endregion

        #region Methods

        public void ExpandFirstAvailableSegment(bool maintainLastExpandedState)
        {
            accordionControl1.ExpandFirstAvailableSegment(maintainLastExpandedState);
        }

        public void LoadContext(
            SwProcDef swProcDef,
            bool readOnly,
            User currentUser,
            bool showCollapseButton,
            bool allowObjNamesEdit,
            bool isSolletraOwnedDevice)
        {
            // Handlers stay off while values are pushed in, so filling the name boxes neither
            // writes back into the definition nor raises ProcDefChanged as if the user had edited
            // it.
            StopObservingEvents();
            LoadContextCommonItems(swProcDef, readOnly, currentUser, allowObjNamesEdit, isSolletraOwnedDevice);
            SetObjectNameTooltips();
            StartObservingEvents();
            // Hands the button to the flyout image manager before its visibility is decided.
            _hide.LoadContext(_hideButton);
            _hideButton.Visible = showCollapseButton;
            _hideButtonInUse = showCollapseButton; // only when the container is visible will the button reappear if its in use.....
            _hideButton.VisibleChanged += _hideButton_VisibleChanged;
        }

        /// <summary>
        /// Restores the button to _hideButtonInUse whenever the button's visibility flips while
        /// this editor is visible; while the editor is hidden, the button is left as the change
        /// made it.
        /// </summary>
        void _hideButton_VisibleChanged(object sender, EventArgs e)
        {
            if (Visible)
            {
                _hideButton.Visible = _hideButtonInUse; // only when the container is visible will the button reappear if its in use.....
            }
        }

        private void LoadContextCommonItems(
            SwProcDef swProcDef,
            bool readOnly,
            User currentUser,
            bool allowObjNamesEdit,
            bool isSolletraOwnedDevice)
        {
            _procDef = swProcDef;
            // Assigns through the property rather than the field, so the content containers'
            // enabled state is updated before the editors are loaded with the same flag.
            ReadOnly = readOnly;
            _currentUser = currentUser;
            _allowObjectNamesEdit = allowObjNamesEdit;
            _selectedSet = swProcDef.StackSet;
            SetEditors(isSolletraOwnedDevice);
        }

        /// <summary>
        /// Builds a name tooltip for all three colors, analyzed or not. Each tooltip's text and
        /// title come from the object-name info package for that cube color's display name under
        /// the job type.
        /// </summary>
        private void SetObjectNameTooltips()
        {
            CubeColorSet colors = _procDef.Cube.Colors;

            var color1JobType = _procDef.JobType.GetCubeColorDisplayName(colors.Color1);
            var color1InfoBubblePackage = ZoomInfoBubble.ProcDefs.ColorObjectNameInfo(color1JobType);
            _c1ObjNameTextBox.SetSuperTip(color1InfoBubblePackage.Text, color1InfoBubblePackage.Title, ToolTipIconType.None);

            var color2JobType = _procDef.JobType.GetCubeColorDisplayName(colors.Color2);
            var color2InfoBubblePackage = ZoomInfoBubble.ProcDefs.ColorObjectNameInfo(color2JobType);
            _c2ObjNameTextBox.SetSuperTip(color2InfoBubblePackage.Text, color2InfoBubblePackage.Title, ToolTipIconType.None);

            var color3JobType = _procDef.JobType.GetCubeColorDisplayName(colors.Color3);
            var color3InfoBubblePackage = ZoomInfoBubble.ProcDefs.ColorObjectNameInfo(color3JobType);
            _c3ObjNameTextBox.SetSuperTip(color3InfoBubblePackage.Text, color3InfoBubblePackage.Title, ToolTipIconType.None);
        }

        /// <summary>
        /// Loads the phase editor even when its section is hidden. For each color, the section is
        /// shown only if that color is analyzed, and only then are the header, name box, engine
        /// settings and units set. A color that is not analyzed keeps whatever its controls held
        /// before.
        /// </summary>
        private void SetEditors(bool isSolletraOwnedDevice)
        {
            _phaseAccordionElement.Visible = _procDef.AnalyzesPhase;
            _PhaseProcDefImageChannelEditor.LoadContext(
                _procDef.EngineDef.Phase,
                _procDef.PhaseModelStackSet,
                _selectedSet,
                ReadOnly,
                _procDef.JobType,
                _currentUser);
            // The segmentation types offered to each color editor depend on the device-ownership
            // flag passed down from LoadContext.
            var supportedSegTypes = _procDef.GetSupportedSegmentationTypes(isSolletraOwnedDevice);
            // Reads through the ProcDef property, which returns the same _procDef.
            var colorset = ProcDef.Cube.Colors;
            var jobtype = _procDef.JobType;

            _c1AccordionElement.Visible = _procDef.AnalyzesColor1;
            if (_procDef.AnalyzesColor1)
            {
                _c1AccordionElement.Text = jobtype.GetCubeColorDisplayName(colorset.Color1);
                // Runs while the handlers are detached, so it does not trigger
                // _c1ObjNameTextBox_TextChanged.
                _c1ObjNameTextBox.Text = _procDef.ColorObjectNames.Color1.ObjectName;
                _c1Editor.LoadContext(_procDef.EngineDef.ColorEngDefs.Color1, ReadOnly, supportedSegTypes);
                _c1Editor.SetUnits(jobtype.GetCubeColorDisplayUnits(colorset.Color1));
            }

            _c2AccordionElement.Visible = _procDef.AnalyzesColor2;
            if (_procDef.AnalyzesColor2)
            {
                _c2AccordionElement.Text = jobtype.GetCubeColorDisplayName(colorset.Color2);
                _c2ObjNameTextBox.Text = _procDef.ColorObjectNames.Color2.ObjectName;
                _c2Editor.LoadContext(_procDef.EngineDef.ColorEngDefs.Color2, ReadOnly, supportedSegTypes);
                _c2Editor.SetUnits(jobtype.GetCubeColorDisplayUnits(colorset.Color2));
            }

            _c3AccordionElement.Visible = _procDef.AnalyzesColor3;
            if (_procDef.AnalyzesColor3)
            {
                _c3AccordionElement.Text = jobtype.GetCubeColorDisplayName(colorset.Color3);
                _c3ObjNameTextBox.Text = _procDef.ColorObjectNames.Color3.ObjectName;
                _c3Editor.LoadContext(_procDef.EngineDef.ColorEngDefs.Color3, ReadOnly, supportedSegTypes);
                _c3Editor.SetUnits(jobtype.GetCubeColorDisplayUnits(colorset.Color3));
            }
        }
        #endregion

        #region Instance Properties

        /// <summary>
        /// Returns/sets the property/variable concerning ReadOnly.
        /// </summary> 
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool ReadOnly
        {
            get
            {
                return _readOnly;
            }
            // Stores the flag, then enables all four content containers exactly when not
            // read-only, including containers whose section is hidden.
            set
            {
                _readOnly = value;
                _enablerDisabler.ManageEnabledDisabledState(_phaseAccordionContentContainer, !_readOnly);
                _enablerDisabler.ManageEnabledDisabledState(_color1AccordionContentContainer, !_readOnly);
                _enablerDisabler.ManageEnabledDisabledState(_color2AccordionContentContainer, !_readOnly);
                _enablerDisabler.ManageEnabledDisabledState(_color3AccordionContentContainer, !_readOnly);
            }
        }

        /// <summary>
        /// Returns the property/variable concerning ProcDef.
        /// </summary> 
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ProcDef ProcDef
        {
            get
            {
                return _procDef;
            }
        }
        #endregion

        #region IProcDefEditor Properties - Methods

        /// <summary>
        /// Starts from the phase editor's result and ANDs in each analyzed color editor. Because
        /// &amp;&amp; short-circuits, later editors are skipped once a check fails: phase true and
        /// color 1 false gives false without asking color 2 or color 3.
        /// </summary>
        public bool ValidPreview()
        {
            bool valid = _PhaseProcDefImageChannelEditor.ValidPreview();
            if (_procDef.AnalyzesColor1)
            {
                valid = valid && _c1Editor.ValidPreview();
            }

            if (_procDef.AnalyzesColor2)
            {
                valid = valid && _c2Editor.ValidPreview();
            }

            if (_procDef.AnalyzesColor3)
            {
                valid = valid && _c3Editor.ValidPreview();
            }

            return valid;
        }

        /// <summary>
        /// Same shape as ValidPreview but uses each editor's ValidSave; colors that are not
        /// analyzed are not checked.
        /// </summary>
        public bool ValidSave()
        {
            bool valid = _PhaseProcDefImageChannelEditor.ValidSave();
            if (_procDef.AnalyzesColor1)
            {
                valid = valid && _c1Editor.ValidSave();
            }

            if (_procDef.AnalyzesColor2)
            {
                valid = valid && _c2Editor.ValidSave();
            }

            if (_procDef.AnalyzesColor3)
            {
                valid = valid && _c3Editor.ValidSave();
            }

            return valid;
        }

        /// <summary>
        /// Decided entirely by the phase editor; the color sections play no part.
        /// </summary>
        public bool PhaseNeedsTraining()
        {
            return _PhaseProcDefImageChannelEditor.NeedsTraining(125);
        }

        public PhaseRetrainingResponse GetPhaseRetrainingResponse()
        {
            var response = _PhaseProcDefImageChannelEditor.GetPhaseRetrainingAvailable(true);
            return response;
        }

        #endregion

        #region Event handling - client side

        /// <summary>
        /// Changes from the child editors are reported with true, while object-name edits report
        /// false, so subscribers can tell the two kinds apart.
        /// </summary>
        private void _swPhaseProcDefImageChannelEditor_ProcDefChanged()
        {
            // ProcDefChanged starts with an empty handler, so it can be raised without a null
            // check.
            ProcDefChanged(true);
        }

        private void _c1Editor_ProcDefChanged()
        {
            ProcDefChanged(true);
        }

        private void _c2Editor_ProcDefChanged()
        {
            ProcDefChanged(true);
        }

        private void _c3Editor_ProcDefChanged()
        {
            ProcDefChanged(true);
        }

        /// <summary>
        /// Writes the name into the definition only when color 1 is analyzed; otherwise the typed
        /// text stays in the box and is not stored.
        /// </summary>
        private void _c1ObjNameTextBox_TextChanged(object sender, System.EventArgs e)
        {
            if (_procDef.AnalyzesColor1)
            {
                // C1Tag re-reads the box through FilterOutCharsInvalidForXml, so the stored value
                // is the filtered text, not the raw box text.
                _procDef.ColorObjectNames.Color1.ObjectName = C1Tag;
                ProcDefChanged(false);
            }
        }

        private void _c2ObjNameTextBox_TextChanged(object sender, System.EventArgs e)
        {
            if (_procDef.AnalyzesColor2)
            {
                _procDef.ColorObjectNames.Color2.ObjectName = C2Tag;
                ProcDefChanged(false);
            }
        }

        private void _c3ObjNameTextBox_TextChanged(object sender, System.EventArgs e)
        {
            if (_procDef.AnalyzesColor3)
            {
                _procDef.ColorObjectNames.Color3.ObjectName = C3Tag;
                ProcDefChanged(false);
            }
        }
        #endregion

        #region My Events

        /// <summary>
        /// Starts with an empty handler, so raising it needs no null check.
        /// </summary>
        public event Action ChannelsChanged = () => { };

        #endregion

        #region Public methods

        /// <summary>
        /// Returns three pairs in color order 1, 2, 3, each holding the color's analysis flag and
        /// its filtered name. Names of colors that are not analyzed are still included, so callers
        /// must check the flag.
        /// </summary>
        public List<Tuple<bool, string>> GetTagPairs()
        {
            return new List<Tuple<bool, string>>
            {
                Tuple.Create(_procDef.AnalyzesColor1, C1Tag),
                Tuple.Create(_procDef.AnalyzesColor2, C2Tag),
                Tuple.Create(_procDef.AnalyzesColor3, C3Tag)
            };
        }
        #endregion

        #region Private/Protected methods
        /// <summary>
        /// The editor's enabled state follows the analysis flag, but the name box also needs name
        /// editing allowed; an analyzed color with editing disallowed leaves the editor on and the
        /// box off.
        /// </summary>
        private void ManageEnabledColor1()
        {
            var generalCondition = _procDef.AnalyzesColor1;
            _c1Editor.Enabled = generalCondition;
            _c1ObjNameTextBox.Enabled = generalCondition && _allowObjectNamesEdit;
        }

        private void ManageEnabledColor2()
        {
            var generalCondition = _procDef.AnalyzesColor2;
            _c2Editor.Enabled = generalCondition;
            _c2ObjNameTextBox.Enabled = generalCondition && _allowObjectNamesEdit;
        }

        private void ManageEnabledColor3()
        {
            var generalCondition = _procDef.AnalyzesColor3;
            _c3Editor.Enabled = generalCondition;
            _c3ObjNameTextBox.Enabled = generalCondition && _allowObjectNamesEdit;
        }
        #endregion

        #region Public properties
        /// <summary>
        /// Returns the configured phase training stack set
        /// </summary> 
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ProcDefImageStackSet PhaseTrainingStackSet
        {
            // Read from the phase editor on each access; this control keeps no copy.
            get
            {
                return _PhaseProcDefImageChannelEditor.PhaseTrainingStackSet;
            }
        }

        public FlyoutPanel FlyoutPanel { get; set; }
        #endregion

        /// <summary>
        /// Clicking the title header raises CollapseTriggered, the same as the hide button.
        /// </summary>
        private void _titleAccordionControlElement_Click(object sender, EventArgs e)
        {
            CollapseTriggered?.Invoke();
        }

        /// <summary>
        /// Always false; this editor has no pre-validation checks of its own.
        /// </summary>
        public bool HasPreValidationIssues()
        {
            return false;
        }

        public bool HasOtherValidationIssues()
        {
            return false;
        }
    }
}
