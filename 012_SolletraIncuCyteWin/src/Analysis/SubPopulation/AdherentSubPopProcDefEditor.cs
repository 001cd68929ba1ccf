/*
 * Edits an adherent sub-population processing definition in an accordion that holds an object-name
 * box, three segmentation editors (cell-by-cell, cell boundary, seed) and up to three
 * color-channel editors. LoadContext stores the definition, applies the read-only state, and then
 * SetProcDef pushes the definition's engine settings, stack sets and color flags into each child
 * editor. Event handlers are detached during that load, so filling the controls does not echo back
 * as edits. After loading, a change in any child editor bubbles up as ProcDefChanged(true), while
 * an object-name edit writes PhaseObjectName back and raises ProcDefChanged(false). Validation
 * combines the three segmentation editors with only those color editors whose channel is analyzed.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Adherent.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Win.Controls;
using Solletra.IncuCyte.Win.Jobs;
using Solletra.IncuCyte.Win.Jobs.SegmentPhase;
using Solletra.IncuCyte.Win.VesselViewing.DeepViews.FlyoutControls;
using Solletra.Win.Controls;
using static Solletra.IncuCyte.Win.UserMessaging.ZoomInfoBubble.ProcDefs;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using static Solletra.IncuCyte.Win.UserMessaging.ZoomInfoBubble.ProcDefs;

namespace Solletra.IncuCyte.Win.Analysis.SubPopulation
{
    public partial class AdherentSubPopProcDefEditor : IcControlBase, IProcDefEditor
    {
        /// <summary>
        /// Replaces the designer's header texts with the runtime ones. For example, the designer's
        /// "Cell-By-cell" becomes "Cell-By-Cell". The enabler is created here because the ReadOnly
        /// setter uses it.
        /// </summary>
        public AdherentSubPopProcDefEditor()
        {
            _titleAccordionControlElement.Text = IncuCyteConstants.Analysis.ProcDefs.BaseTypeDescription;

            // Caps the object name at 50 characters.
            _pTag.Properties.MaxLength = 50;
            _cellByCellAccordionElement.Text = "Cell-By-Cell";
            _confluenceAccordianElement.Text = "Cell Boundary";
            _seedAccordianElement.Text = "Seed";

            _enablerDisabler = new EnableInfoBalloonTextOnDisabledContainerControl();
        }

        /// <summary>
        /// Both events start with an empty handler, so they can be raised without a null check. The
        /// flag is true for changes coming from child editors and false for object-name edits.
        /// </summary>
        public event Action<bool> ProcDefChanged = a => { };

        public event Action ChannelsChanged = () => { };

        public DevExpress.Utils.FlyoutPanel FlyoutPanel { get; set; }

        /// <summary>
        /// Strips characters that are not valid in XML from the box text. PhaseObjectName and
        /// GetTagPairs both take their value from here.
        /// </summary>
        public string PhaseTag
        {
            get { return _pTag.Text.FilterOutCharsInvalidForXml(); }
        }

        private bool _showTitleElement = true;

        /// <summary>
        /// Keeps the stored flag and the title element's visibility in step.
        /// </summary>
        public bool ShowTitleElement
        {
            get { return _showTitleElement; }
            set
            {
                _showTitleElement = value;
                _titleAccordionControlElement.Visible = value;
            }
        }

        private void UpdateInfoBalloon()
        {
            _pTag.SetSuperTip(PhaseObjectNameInfo.Text, PhaseObjectNameInfo.Title);
        }

        /// <summary>
        /// Returns early in the designer, where no definition has been loaded. At runtime the color
        /// helpers read _procDef, so LoadContext must have run before the control loads.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            if (DesignMode)
            {
                return;
            }

            ManageEnabledPhase();
            ManageEnabledColor1();
            ManageEnabledColor2();
            ManageEnabledColor3();
        }

        public void ExpandFirstAvailableSegment(bool maintainLastExpandedState)
        {
            accordionControl1.ExpandFirstAvailableSegment(maintainLastExpandedState);
        }

        /// <summary>
        /// Pairs with StopObservingEvents. The same handler set is attached and detached, so a load
        /// between the two raises nothing.
        /// </summary>
        private void StartObservingEvents()
        {
            _pTag.TextChanged += _pTag_TextChanged;

            _adherentEditor.ProcDefChanged += _phaseConfigEditorControl_ProcDefChanged;
            _confluenceEditor.ProcDefChanged += _phaseConfigEditorControl_ProcDefChanged;
            _seedEditor.ProcDefChanged += _phaseConfigEditorControl_ProcDefChanged;
            _color1ProcDefImageChannelEditor.ProcDefChanged += _color1ProcDefImageChannelEditor_ProcDefChanged;
            _color2ProcDefImageChannelEditor.ProcDefChanged += _color2ProcDefImageChannelEditor_ProcDefChanged;
            _color3ProcDefImageChannelEditor.ProcDefChanged += _color3ProcDefImageChannelEditor_ProcDefChanged;
        }

        private void StopObservingEvents()
        {
            _pTag.TextChanged -= _pTag_TextChanged;

            _adherentEditor.ProcDefChanged -= _phaseConfigEditorControl_ProcDefChanged;
            _confluenceEditor.ProcDefChanged -= _phaseConfigEditorControl_ProcDefChanged;
            _seedEditor.ProcDefChanged -= _phaseConfigEditorControl_ProcDefChanged;
            _color1ProcDefImageChannelEditor.ProcDefChanged -= _color1ProcDefImageChannelEditor_ProcDefChanged;
            _color2ProcDefImageChannelEditor.ProcDefChanged -= _color2ProcDefImageChannelEditor_ProcDefChanged;
            _color3ProcDefImageChannelEditor.ProcDefChanged -= _color3ProcDefImageChannelEditor_ProcDefChanged;
        }

        /// <summary>
        /// Any change in a color editor is reported upward with the flag set to true.
        /// </summary>
        private void _color3ProcDefImageChannelEditor_ProcDefChanged()
        {
            ProcDefChanged(true);
        }

        private void _color2ProcDefImageChannelEditor_ProcDefChanged()
        {
            ProcDefChanged(true);
        }

        private void _color1ProcDefImageChannelEditor_ProcDefChanged()
        {
            ProcDefChanged(true);
        }

        /// <summary>
        /// Shared by the cell-by-cell, cell boundary and seed editors.
        /// </summary>
        private void _phaseConfigEditorControl_ProcDefChanged()
        {
            ProcDefChanged(true);
        }

        private void _c2Tag_TextChanged(object sender, EventArgs e)
        {
            if (_procDef != null)
            {
                ProcDefChanged(false);
            }
        }

        private void _c1Tag_TextChanged(object sender, EventArgs e)
        {
            if (_procDef != null)
            {
                ProcDefChanged(false);
            }
        }

        /// <summary>
        /// The null check covers text changes made before any definition is loaded. The sanitized
        /// name is written to the definition before listeners are notified, so they see the new
        /// value.
        /// </summary>
        private void _pTag_TextChanged(object sender, EventArgs e)
        {
            if (_procDef != null)
            {
                _procDef.PhaseObjectName = PhaseTag;
                ProcDefChanged(false);
            }
        }

        /// <summary>
        /// Detaching first means that setting the name box and loading the child editors does not
        /// raise ProcDefChanged. Stopping before starting also keeps a second call from subscribing
        /// the handlers twice.
        /// </summary>
        public void LoadContext(AdherentSubPopProcDef procDef, bool allowObjTagsEdit, bool allWell, User currentUser, bool showCollapseButton,
                              bool readOnly, bool isSolletraOwnedDevice)
        {
            StopObservingEvents();
            LoadContextCommonItems(procDef, readOnly, allowObjTagsEdit, currentUser, isSolletraOwnedDevice);
            StartObservingEvents();

            // Hands the collapse button to the image manager kept in _hide.
            _hide.LoadContext(_hideButton);
            _hideButton.Visible = showCollapseButton;
            // Remembers the requested button state so that _hideButton_VisibleChanged can restore
            // it.
            _hideButtonInUse = showCollapseButton;
            _hideButton.VisibleChanged += _hideButton_VisibleChanged;
        }

        private bool _hideButtonInUse = true;

        /// <summary>
        /// Visible here is this control's own visibility. While the control is shown, the button is
        /// forced back to the value passed to LoadContext.
        /// </summary>
        private void _hideButton_VisibleChanged(object sender, EventArgs e)
        {
            if (Visible)
            {
                _hideButton.Visible = _hideButtonInUse;
            }
        }

        /// <summary>
        /// ReadOnly and the current user are set before SetProcDef because SetProcDef passes both
        /// on to every child editor.
        /// </summary>
        private void LoadContextCommonItems(AdherentSubPopProcDef subPopProcDef, bool readOnly, bool allowObjTagsEdit, User currentUser, bool isSolletraOwnedDevice)
        {
            _procDef = subPopProcDef;
            ReadOnly = readOnly;
            AllowObjectTagsEdit = allowObjTagsEdit;
            _currentUser = currentUser;

            SetProcDef(isSolletraOwnedDevice);
        }

        private AdherentSubPopProcDef _procDef;
        private bool _readOnly;

        /// <summary>
        /// The setter hands each of the six content containers to the enabler with enabled set to
        /// the opposite of the flag. So true locks every section of the accordion at once.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool ReadOnly
        {
            get
            {
                return _readOnly;
            }
            set
            {
                _readOnly = value;

                _enablerDisabler.ManageEnabledDisabledState(_adherentAccordionContentContainer, !_readOnly);
                _enablerDisabler.ManageEnabledDisabledState(_confluenceAccordionContentContainer, !_readOnly);
                _enablerDisabler.ManageEnabledDisabledState(_seedAccordionContentContainer, !_readOnly);
                _enablerDisabler.ManageEnabledDisabledState(_color1AccordionContentContainer, !_readOnly);
                _enablerDisabler.ManageEnabledDisabledState(_color2AccordionContentContainer, !_readOnly);
                _enablerDisabler.ManageEnabledDisabledState(_color3AccordionContentContainer, !_readOnly);
            }
        }

        /// <summary>
        /// Exposes the definition as its base type. It stays null until LoadContext runs.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ProcDef ProcDef
        {
            get { return _procDef; }
        }

        private EnableInfoBalloonTextOnDisabledContainerControl _enablerDisabler;
        private bool AllowObjectTagsEdit;
        private User _currentUser;

        /// <summary>
        /// Only the name assignment is guarded against null. Every later line dereferences
        /// _procDef, so a non-null definition is required.
        /// </summary>
        private void SetProcDef(bool isSolletraOwnedDevice)
        {
            if (_procDef != null)
            {
                _pTag.Text = _procDef.PhaseObjectName;
            }

            _cellByCellAccordionElement.Visible = true;
            _confluenceAccordianElement.Visible = true;
            _seedAccordianElement.Visible = true;
            // The cell-by-cell editor is given all three color flags and titles. The cell boundary
            // and seed editors below receive only colors 1 and 2.
            _adherentEditor.LoadContext(_procDef.EngineDef, _procDef.PhaseModelStackSet, _procDef.StackSet, ReadOnly, _procDef.JobType, _currentUser,
                                        _procDef.AnalyzesColor1, _procDef.Color1Title,
                                        _procDef.AnalyzesColor2, _procDef.Color2Title,
                                        _procDef.AnalyzesColor3, _procDef.Color3Title);
            _confluenceEditor.LoadContext(_procDef.EngineDef, _procDef.PhaseModelStackSet, _procDef.StackSet, ReadOnly, _procDef.JobType, _currentUser,
                                        _procDef.AnalyzesColor1, _procDef.Color1Title,
                                        _procDef.AnalyzesColor2, _procDef.Color2Title);
            _seedEditor.LoadContext(_procDef.EngineDef, _procDef.PhaseModelStackSet, _procDef.StackSet, ReadOnly, _procDef.JobType, _currentUser,
                                        _procDef.AnalyzesColor1, _procDef.Color1Title,
                                        _procDef.AnalyzesColor2, _procDef.Color2Title);

            UpdateInfoBalloon();

            // The supported segmentation types depend on whether the device is flagged as
            // Solletra-owned, and they are shared by all three color editors.
            var supportedSegmentationTypes = _procDef.GetSupportedSegmentationTypes(isSolletraOwnedDevice);

            CubeColorSet colorSet = _procDef.Cube.Colors;

            // Each color header is shown only when its channel is analyzed. Its title comes from
            // the job type's display name for the matching cube color. The color editor is loaded
            // only for an analyzed channel; otherwise it keeps its earlier state.
            _c1AccordionElement.Visible = _procDef.AnalyzesColor1;
            if (_procDef.AnalyzesColor1)
            {
                _c1AccordionElement.Text = _procDef.JobType.GetCubeColorDisplayName(colorSet.Color1);
                _color1ProcDefImageChannelEditor.LoadContext(_procDef.EngineDef.ColorEngDefs.Color1, ReadOnly, supportedSegmentationTypes, isSolletraOwnedDevice);
            }
            _c2AccordionElement.Visible = _procDef.AnalyzesColor2;
            if (_procDef.AnalyzesColor2)
            {
                _c2AccordionElement.Text = _procDef.JobType.GetCubeColorDisplayName(colorSet.Color2);
                _color2ProcDefImageChannelEditor.LoadContext(_procDef.EngineDef.ColorEngDefs.Color2, ReadOnly, supportedSegmentationTypes, isSolletraOwnedDevice);
            }
            _c3AccordionElement.Visible = _procDef.AnalyzesColor3;
            if (_procDef.AnalyzesColor3)
            {
                _c3AccordionElement.Text = _procDef.JobType.GetCubeColorDisplayName(colorSet.Color3);
                _color3ProcDefImageChannelEditor.LoadContext(_procDef.EngineDef.ColorEngDefs.Color3, ReadOnly, supportedSegmentationTypes, isSolletraOwnedDevice);
            }
        }
        /// <summary>
        /// enabled is always true, so the three segmentation editors are always enabled. Whether
        /// the name box can be edited then depends only on AllowObjectTagsEdit.
        /// </summary>
        private void ManageEnabledPhase()
        {
            var enabled = true;

            _adherentEditor.Enabled = enabled;
            _confluenceEditor.Enabled = enabled;
            _seedEditor.Enabled = enabled;

            _pTag.Enabled = enabled && AllowObjectTagsEdit;
        }

        /// <summary>
        /// The designer creates the color editors disabled, and each is enabled here only if the
        /// definition analyzes that color. Colors 2 and 3 follow the same rule.
        /// </summary>
        private void ManageEnabledColor1()
        {
            var enabled = _procDef.AnalyzesColor1;

            _color1ProcDefImageChannelEditor.Enabled = enabled;
        }

        private void ManageEnabledColor2()
        {
            var enabled = _procDef.AnalyzesColor2;

            _color2ProcDefImageChannelEditor.Enabled = enabled;
        }

        private void ManageEnabledColor3()
        {
            var enabled = _procDef.AnalyzesColor3;

            _color3ProcDefImageChannelEditor.Enabled = enabled;
        }

        /// <summary>
        /// The &amp;&amp; short-circuits, so once a check fails the remaining editors' ValidPreview
        /// is not called. For example, if the seed editor fails, the color editors are skipped.
        /// </summary>
        public bool ValidPreview()
        {
            var valid = true;

            valid = valid && AdherentEditors.All(e => e.ValidPreview());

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
        /// Unlike ValidPreview, each analyzed color editor's ValidSave runs even after an earlier
        /// failure. Only the All call stops at the first failing segmentation editor. Skipped
        /// colors count as valid, and analyzesColor4 is always true.
        /// </summary>
        public bool ValidSave()
        {
            var valid = true;
            var color1Valid = true;
            var color2Valid = true;
            var color3Valid = true;
            var analyzesColor4 = true;

            var childrenValid = AdherentEditors.All(e => e.ValidSave());

            if (_procDef.AnalyzesColor1)
            {
                color1Valid = _color1ProcDefImageChannelEditor.ValidSave();
            }
            if (_procDef.AnalyzesColor2)
            {
                color2Valid = _color2ProcDefImageChannelEditor.ValidSave();
            }
            if (_procDef.AnalyzesColor3)
            {
                color3Valid = _color3ProcDefImageChannelEditor.ValidSave();
            }

            return childrenValid &&
                color1Valid &&
                color2Valid &&
                color3Valid &&
                analyzesColor4;
        }

        /// <summary>
        /// This editor never asks for phase training or retraining, and it offers no training stack
        /// set.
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
        /// Returns a single pair: whether the phase is analyzed, and the sanitized object name.
        /// </summary>
        public List<Tuple<bool, string>> GetTagPairs()
        {
            return new List<Tuple<bool, string>>() { Tuple.Create(_procDef.AnalyzesPhase, PhaseTag) };
        }

        public ProcDefImageStackSet PhaseTrainingStackSet
        {
            get { return null; }
        }

        /// <summary>
        /// A new list is built on each access, in the order cell-by-cell, cell boundary, seed. All
        /// evaluates the editors in that order.
        /// </summary>
        private List<IProcDefChannelEditor> AdherentEditors
        {
            get { return new List<IProcDefChannelEditor> { _adherentEditor, _confluenceEditor, _seedEditor }; }
        }

        private readonly DvFlyoutButtonImageManager _hide = new DvFlyoutButtonImageManager();

        public Action CollapseTriggered { get; set; }

        /// <summary>
        /// The collapse button and a click on the title header both raise CollapseTriggered, and
        /// nothing happens if no action has been set.
        /// </summary>
        private void _hideButton_Click(object sender, EventArgs e)
        {
            CollapseTriggered?.Invoke();
        }

        private void _titleAccordionControlElement_Click(object sender, EventArgs e)
        {
            CollapseTriggered?.Invoke();
        }

        /// <summary>
        /// Both issue checks always return false for this editor.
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
