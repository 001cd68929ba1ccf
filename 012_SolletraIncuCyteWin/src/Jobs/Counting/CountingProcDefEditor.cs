/*
 * Lets the user edit a counting analysis definition (BaProcDef) through an accordion with sections
 * for phase, two colour channels, overlap and whole well. LoadContext stores the definition, sets
 * read-only state, fills every section from the model and then subscribes to the child editors'
 * change events. From then on, each edit is written back into the shared _procDef, and the
 * ProcDefChanged event is raised. Validation, tag-name checks and phase-training queries read the
 * same _procDef together with the current text-box contents. OnLoad sets which controls are
 * enabled from the loaded definition.
 */
using DevExpress.XtraBars.Navigation;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using Solletra.IncuCyte.Models.Domain.Analysis;
using Solletra.IncuCyte.Models.Domain.Analysis.BasicAnalyzer.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.IncuCyte.Win.Controls;
using Solletra.IncuCyte.Win.Jobs.SegmentColor;
using Solletra.IncuCyte.Win.Jobs.SegmentPhase;
using Solletra.IncuCyte.Win.Properties;
using Solletra.IncuCyte.Win.UserMessaging;
using Solletra.Win;
using Solletra.Win.Controls;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Solletra.IncuCyte.Win.VesselViewing.DeepViews.FlyoutControls;
using DevExpress.Utils;
using Image = System.Drawing.Image;
using FlyoutPanel = DevExpress.Utils.FlyoutPanel;

namespace Solletra.IncuCyte.Win.Jobs.Counting
{
    public partial class CountingProcDefEditor : IcControlBase, IProcDefEditor
    {
        /// <summary>
        /// The definition being edited; LoadContext replaces it, and every change handler writes
        /// into it.
        /// </summary>
        private BaProcDef _procDef;
        private bool _readOnly;
        private EnableInfoBalloonTextOnDisabledContainerControl _enablerDisabler;
        private bool AllowObjectTagsEdit;
        private IncuCyte.Models.Domain.Users.User _currentUser;
        /// <summary>
        /// Backing flag for ShowTitleElement; the property keeps it and the title element's
        /// visibility in step.
        /// </summary>
        bool _showTitleElement = true;
        public bool ShowTitleElement
        {
            get { return _showTitleElement; }
            set
            {
                _showTitleElement = value;
                _titleAccordionControlElement.Visible = value;
            }
        }

        private DvFlyoutButtonImageManager _hide = new DvFlyoutButtonImageManager();


        /// <summary>
        /// Remembers the showCollapseButton argument of LoadContext so _hideButton_VisibleChanged
        /// can restore the button's visibility when the control is shown again.
        /// </summary>
        bool _hideButtonInUse = true;

        public CountingProcDefEditor()
        {
            _titleAccordionControlElement.Text = IncuCyteConstants.Analysis.ProcDefs.BaseTypeDescription;
            // Object names (tags) are capped at 50 characters in all three channel text boxes; the
            // overlap box gets no cap here.
            _c1Tag.Properties.MaxLength = 50;
            _c2Tag.Properties.MaxLength = 50;
            _pTag.Properties.MaxLength = 50;
            _enablerDisabler = new EnableInfoBalloonTextOnDisabledContainerControl();
            // Replaces the designer's gear image on the title element with a copy recoloured to
            // the active colour.
            _titleAccordionControlElement.Image = Resources.settings_gear_32x32.ChangeColor(SolletraWinConstants.ActiveColor);

        }

        /// <summary>
        /// Attaches the name/title tooltips to the four object-name text boxes; SetProcDef calls it
        /// on every context load.
        /// </summary>
        private void UpdateInfoBalloon()
        {
            _pTag.SetSuperTip(ZoomInfoBubble.ProcDefs.PhaseObjectNameInfo.Text, ZoomInfoBubble.ProcDefs.PhaseObjectNameInfo.Title, DevExpress.Utils.ToolTipIconType.None);
            _c1Tag.SetSuperTip(ZoomInfoBubble.ProcDefs.Color1ObjectNameInfo.Text, ZoomInfoBubble.ProcDefs.Color1ObjectNameInfo.Title, DevExpress.Utils.ToolTipIconType.None);
            _c2Tag.SetSuperTip(ZoomInfoBubble.ProcDefs.Color2ObjectNameInfo.Text, ZoomInfoBubble.ProcDefs.Color2ObjectNameInfo.Title, DevExpress.Utils.ToolTipIconType.None);
            _overlapTextBox.SetSuperTip(ZoomInfoBubble.ProcDefs.CrossChannelObjectNameInfo.Text, ZoomInfoBubble.ProcDefs.CrossChannelObjectNameInfo.Title, DevExpress.Utils.ToolTipIconType.None);
            
            
            
        }

        /// <summary>
        /// The enabled states below read ProcDef, so LoadContext must have set a definition before
        /// the control loads, or the property access fails.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            if (DesignMode)
			{
                return;
			}
            // Each channel editor is enabled only when its channel is analysed; the tag boxes
            // additionally need AllowObjectTagsEdit.
            ManageEnabledPhase();
            ManageEnabledColor1();
            ManageEnabledColor2();
            ManageOverlap();
        }

        public void ExpandFirstAvailableSegment(bool maintainLastExpandedState)
        {
            accordionControl1.ExpandFirstAvailableSegment(maintainLastExpandedState);
        }

        /// <summary>
        /// Subscribed only after the controls are filled, so values pushed in by SetProcDef do not
        /// echo back into the model as edits.
        /// </summary>
        void StartObservingEvents()
        {
            _pTag.TextChanged += _pTag_TextChanged;
            _c1Tag.TextChanged += _c1Tag_TextChanged;
            _c2Tag.TextChanged += _c2Tag_TextChanged;
            _overlapTextBox.TextChanged += _overlapTextBox_TextChanged;
            _processingKeepoutEditor.KeepoutValueChanged += _processingKeepoutEditor_KeepoutValueChanged;
            _phaseEditor.ProcDefChanged += _phaseConfigEditorControl_ProcDefChanged;
			_color1ProcDefImageChannelEditor.ProcDefChanged += _color1ProcDefImageChannelEditor_ProcDefChanged;
			_color2ProcDefImageChannelEditor.ProcDefChanged += _color2ProcDefImageChannelEditor_ProcDefChanged;
            _overlapFilterAreaEditor.EditorChanged += _overlapFilterAreaEditor_ProcDefChanged;
        }


		/// <summary>
		/// Must run before any programmatic change to the text boxes or child editors; otherwise
		/// the TextChanged handlers would overwrite model names and raise ProcDefChanged during
		/// loading.
		/// </summary>
		void StopObservingEvents()
		{
			_pTag.TextChanged -= _pTag_TextChanged;
            _c1Tag.TextChanged -= _c1Tag_TextChanged;
            _c2Tag.TextChanged -= _c2Tag_TextChanged;
            _overlapTextBox.TextChanged -= _overlapTextBox_TextChanged;
            _processingKeepoutEditor.KeepoutValueChanged -= _processingKeepoutEditor_KeepoutValueChanged;
            _phaseEditor.ProcDefChanged -= _phaseConfigEditorControl_ProcDefChanged;
			_color1ProcDefImageChannelEditor.ProcDefChanged -= _color1ProcDefImageChannelEditor_ProcDefChanged;
			_color2ProcDefImageChannelEditor.ProcDefChanged -= _color2ProcDefImageChannelEditor_ProcDefChanged;
            _overlapFilterAreaEditor.EditorChanged -= _overlapFilterAreaEditor_ProcDefChanged;
		}

        void _color2ProcDefImageChannelEditor_ProcDefChanged()
        {
            ProcDefChanged(true);
        }

        /// <summary>
        /// A checked bound with valid input is stored as a float. An unchecked bound is cleared to
        /// null, meaning no limit. A checked bound with invalid input leaves the stored value as it
        /// was. For example, with Min checked at "25", MinArea becomes 25; unchecking Max sets
        /// MaxArea to null.
        /// </summary>
        void _overlapFilterAreaEditor_ProcDefChanged()
        {
            ProcDefChanged(true);

            if (_overlapFilterAreaEditor.MinChecked)
            {
                if (_overlapFilterAreaEditor.Min.IsValidInput)
                {
                    _procDef.EngineDef.CrossChannel.ObjectFilters.MinArea = _overlapFilterAreaEditor.Min.GetFloat();
                }
            }
            else
            {
                _procDef.EngineDef.CrossChannel.ObjectFilters.MinArea = null;
            }

            if (_overlapFilterAreaEditor.MaxChecked)
            {
                if (_overlapFilterAreaEditor.Max.IsValidInput)
                {
                    _procDef.EngineDef.CrossChannel.ObjectFilters.MaxArea = _overlapFilterAreaEditor.Max.GetFloat();
                }
            }
            else
            {
                _procDef.EngineDef.CrossChannel.ObjectFilters.MaxArea = null;
            }
        }

        void _color1ProcDefImageChannelEditor_ProcDefChanged()
        {
            ProcDefChanged(true);
        }

        void _phaseConfigEditorControl_ProcDefChanged()
        {
            ProcDefChanged(true);
        }

        /// <summary>
        /// Tag edits raise ProcDefChanged with false, while engine-setting changes from the child
        /// editors and the keepout editor raise it with true.
        /// </summary>
        void _c2Tag_TextChanged(object sender, EventArgs e)
        {
            if (_procDef != null)
            {
                _procDef.Color2ObjectName = _c2Tag.Text;
                ProcDefChanged(false);
            }
        }

        void _c1Tag_TextChanged(object sender, EventArgs e)
        {
            if (_procDef != null)
            {
                _procDef.Color1ObjectName = _c1Tag.Text;
                ProcDefChanged(false);
            }
        }

        void _overlapTextBox_TextChanged(object sender, EventArgs e)
        {
            if (_procDef != null)
            {
                _procDef.CrossChannelObjectName = _overlapTextBox.Text;
                ProcDefChanged(false);
            }
        }

        void _pTag_TextChanged(object sender, EventArgs e)
        {
            if (_procDef != null)
            {
                _procDef.PhaseObjectName = _pTag.Text;
                ProcDefChanged(false);
            }
        }

        /// <summary>
        /// The new keepout goes into the unbiased keepout field of the engine definition;
        /// PhaseNeedsTraining reads the separate engine-biased field.
        /// </summary>
        void _processingKeepoutEditor_KeepoutValueChanged(int keepoutValue)
        {
            if (_procDef == null)
            {
                return;
            }
            _procDef.EngineDef.ProcessingKeepoutUnbiased = keepoutValue;
            ProcDefChanged(true);
        }
        
        /// <param name="showCollapseButton">whether to show the collapse buotton</param>
        public void LoadContext(
            BaProcDef countingProcDef,
            bool allowObjTagsEdit,
            bool allWell,
            User currentUser,
            bool showCollapseButton,
            bool readOnly)
        {
			// Event handlers are detached for the whole load so that filling controls does not
			// count as user edits; they are reattached once loading is complete.
			StopObservingEvents();
            LoadContextCommonItems(countingProcDef, readOnly, allowObjTagsEdit, currentUser);
            ManageWholeWellNavBarGroupInReadOnly(allWell);
            StartObservingEvents();
            // The image manager and the visibility rules are applied after the model is loaded;
            // _hideButtonInUse is read later by the VisibleChanged handler.
            _hide.LoadContext(_hideButton);

            _hideButton.Visible = showCollapseButton;
            _hideButtonInUse = showCollapseButton;
            _hideButton.VisibleChanged += _hideButton_VisibleChanged;
        }

        /// <summary>
        /// Showing the control can make the hide button visible again, so when the control itself
        /// is visible this reapplies the choice made in LoadContext.
        /// </summary>
        void _hideButton_VisibleChanged(object sender, EventArgs e)
        {
            if (Visible)
            {
                if (_hideButtonInUse)
                {
                    _hideButton.Visible = true;
                }
                else
                {
                    _hideButton.Visible = false;
                }
            }
        }

        /// <summary>
        /// ReadOnly is assigned before SetProcDef because SetProcDef passes ReadOnly on to the
        /// keepout, phase, colour and overlap editors.
        /// </summary>
        private void LoadContextCommonItems(BaProcDef baProcDef, bool readOnly, bool allowObjTagsEdit, User currentUser)
        {
            this._procDef = baProcDef;
            this.ReadOnly = readOnly;
            this.AllowObjectTagsEdit = allowObjTagsEdit;
            this._currentUser = currentUser;
            SetProcDef();
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool ReadOnly
        {
            get
            {
                return _readOnly;
            }
            // Enables or disables all five section containers together through the helper, passing
            // the inverse of the read-only flag.
            set
            {
                _readOnly = value;
                _enablerDisabler.ManageEnabledDisabledState(_phaseAccordionContentContainer, !_readOnly);
                _enablerDisabler.ManageEnabledDisabledState(_color1AccordionContentContainer, !_readOnly);
                _enablerDisabler.ManageEnabledDisabledState(_color2AccordionContentContainer, !_readOnly);
                _enablerDisabler.ManageEnabledDisabledState(_wholeWellAccordionContentContainer, !_readOnly);
                _enablerDisabler.ManageEnabledDisabledState(_overlapContentContainer, !_readOnly);
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ProcDef ProcDef
        {
            get
            {
                return this._procDef;
            }
        }

        /// <summary>
        /// Shows one accordion section per analysed channel, using the Analyzes* flags. It loads a
        /// child editor only when its channel is analysed, so hidden sections keep whatever they
        /// held before.
        /// </summary>
        void SetProcDef()
        {
            _processingKeepoutEditor.SetKeepout(_procDef.EngineDef.ProcessingKeepoutUnbiased, ReadOnly);
            if (_procDef != null)
            {
				_pTag.Text = _procDef.PhaseObjectName;
			}

            _phaseAccordionElement.Visible = ProcDef.AnalyzesPhase;
            if (_procDef.AnalyzesPhase)
            {
                _phaseEditor.LoadContext(_procDef.EngineDef.Phase, _procDef.PhaseModelStackSet, _procDef.StackSet, this.ReadOnly, _procDef.JobType, _currentUser);
            }
            UpdateInfoBalloon();
            // Colour sections are titled with the cube channel's name, and their editors receive
            // that channel's units.
            _c1AccordionElement.Visible = _procDef.AnalyzesColor1;
            if (_procDef.AnalyzesColor1)
            {
                _c1AccordionElement.Text = _procDef.Cube.Color1.Name;
                // The Color1 tag shows the stored name only when Color1 is switched on in the
                // engine definition; otherwise the box is cleared.
                _c1Tag.Text = _procDef.EngineDef.Color1On  ? _procDef.Color1ObjectName : null;
                _color1ProcDefImageChannelEditor.LoadContext(_procDef.EngineDef.Color1, ReadOnly, _procDef.GetSupportedSegmentationTypes);
                _color1ProcDefImageChannelEditor.SetUnits(_procDef.Cube.Color1.Units);
            }

            _c2AccordionElement.Visible = _procDef.AnalyzesColor2;
            if (_procDef.AnalyzesColor2)
            {
                _c2AccordionElement.Text = _procDef.Cube.Color2.Name;
                _c2Tag.Text = _procDef.AnalyzesColor2 ? _procDef.Color2ObjectName : null;
                _color2ProcDefImageChannelEditor.LoadContext(_procDef.EngineDef.Color2, ReadOnly, _procDef.GetSupportedSegmentationTypes);
                _color2ProcDefImageChannelEditor.SetUnits(_procDef.Cube.Color2.Units);
            }

            _overlapAccordionElement.Visible = _procDef.AnalyzesCrossChannel;
            if (_procDef.AnalyzesCrossChannel)
            {
                _overlapTextBox.Text = _procDef.CrossChannelObjectName;
                // Area bounds may be null, meaning that side of the filter is off; the editor
                // receives them together with the read-only flag.
                _overlapFilterAreaEditor.LoadContext(_procDef.EngineDef.CrossChannel.ObjectFilters.MinArea, _procDef.EngineDef.CrossChannel.ObjectFilters.MaxArea, ReadOnly);
            }            
        }

        /// <summary>
        /// The whole-well section stays only when allWell is true; otherwise it is taken out of the
        /// accordion's element list.
        /// </summary>
        private void ManageWholeWellNavBarGroupInReadOnly(bool allWell)
        {
            _wholeWellAccordionElement.Text = "Whole Well";
            if (!allWell)
            {
                accordionControl1.Elements.Remove(_wholeWellAccordionElement);
            }
        }

        private void ManageEnabledPhase()
        {
            var analyzesPhase = ProcDef.AnalyzesPhase;
            _phaseEditor.Enabled = analyzesPhase;
            _pTag.Enabled = analyzesPhase && AllowObjectTagsEdit;
        }

        private void ManageEnabledColor1()
        {
            var analyzesColor1 = ProcDef.AnalyzesColor1;
            _color1ProcDefImageChannelEditor.Enabled = analyzesColor1;
            _c1Tag.Enabled = analyzesColor1 && AllowObjectTagsEdit;
        }

        private void ManageEnabledColor2()
        {
            var analyzesColor2 = ProcDef.AnalyzesColor2;
            _color2ProcDefImageChannelEditor.Enabled = analyzesColor2;
            _c2Tag.Enabled = analyzesColor2 && AllowObjectTagsEdit;
        }

        private void ManageOverlap()
        {
            var analyzesCrosschannel = ProcDef.AnalyzesCrossChannel;
            _overlapTextBox.Enabled = analyzesCrosschannel;
            _overlapFilterAreaEditor.Enabled = analyzesCrosschannel;
        }

        /// <summary>
        /// Checks only the analysed phase and colour editors. Because of the &amp;&amp; chain, once
        /// one fails the later editors' ValidPreview is not called; overlap settings are not
        /// checked here.
        /// </summary>
        public bool ValidPreview()
        {
            bool valid = true;
            if (ProcDef.AnalyzesPhase)
            {
                valid = valid && _phaseEditor.ValidPreview();
            }
            if (ProcDef.AnalyzesColor1)
            {
                valid = valid && _color1ProcDefImageChannelEditor.ValidPreview();
            }
            if (ProcDef.AnalyzesColor2)
            {
                valid = valid && _color2ProcDefImageChannelEditor.ValidPreview();
            }

            return valid;
        }

        /// <summary>
        /// Unlike ValidPreview, this calls ValidSave on every analysed editor, not stopping at the
        /// first failure, and then also requires that analysed tags contain only valid characters.
        /// </summary>
        public bool ValidSave()
        {
            bool phaseValid = true;
            bool color1Valid = true;
            bool color2Valid = true;
            bool overlapValid = true;
            
            if (ProcDef.AnalyzesPhase)
            {
                phaseValid = _phaseEditor.ValidSave();
            }
            if (ProcDef.AnalyzesColor1)
            {
                color1Valid = _color1ProcDefImageChannelEditor.ValidSave();
            }
            if (ProcDef.AnalyzesColor2)
            {
                color2Valid = _color2ProcDefImageChannelEditor.ValidSave();
            }

            return phaseValid && color1Valid && color2Valid && overlapValid && TagNamesContainOnlyValidChars();
        }

        public bool PhaseNeedsTraining()
        {
            
            // Training is needed only when phase is analysed and the phase editor reports it for
            // the engine-biased keepout.
            return ProcDef.AnalyzesPhase && _phaseEditor.NeedsTraining(_procDef.EngineDef.ProcessingKeepoutEngineBiased);
        }

        public PhaseRetrainingResponse GetPhaseRetrainingResponse()
        {
            return _phaseEditor.GetPhaseRetrainingAvailable(_procDef.AnalyzesPhase);
        }

        /// <summary>
        /// Compares only tags of analysed channels with non-blank text, so an unused or empty name
        /// never counts as a duplicate. For example, phase "Nuclei" plus an unanalysed Color2 also
        /// named "Nuclei" gives just one name to check.
        /// </summary>
        public bool TagNamesAreUnique()
        {
            return !(GetTagPairs().Where(x => x.Item1 && !string.IsNullOrWhiteSpace(x.Item2)).Select(x => x.Item2).AnyCaseInsensitiveDuplicates());
        }

        public bool TagNamesContainOnlyValidChars()
        {
            // Tags of channels that are not analysed pass whatever their text; analysed ones must
            // pass IsValidForXml.
            return GetTagPairs().All(x => !x.Item1 || x.Item2.IsValidForXml());
        }

        /// <summary>
        /// Pairs are returned in a fixed order: phase, colour 1, colour 2, cross-channel. Each
        /// pairs the current text-box text, not the stored model name, with whether that channel is
        /// analysed.
        /// </summary>
        public List<Tuple<bool, string>> GetTagPairs()
        {
            return new List<Tuple<bool, string>>()
            {
                Tuple.Create(ProcDef.AnalyzesPhase, _pTag.Text),
                Tuple.Create(ProcDef.AnalyzesColor1, _c1Tag.Text),
                Tuple.Create(ProcDef.AnalyzesColor2, _c2Tag.Text),
                Tuple.Create(ProcDef.AnalyzesCrossChannel, _overlapTextBox.Text)
            };
        }

        public ProcDefImageStackSet PhaseTrainingStackSet
        {
            get 
            {   
                return _phaseEditor.PhaseTrainingStackSet; 
            }
        }

        /// <summary>
        /// Raised by both the hide button and a click on the title element; with no subscriber, the
        /// click does nothing.
        /// </summary>
        public Action CollapseTriggered { get; set; }

        void _hideButton_Click(object sender, EventArgs e)
        {
            this.CollapseTriggered?.Invoke();
        }

        void _titleAccordionControlElement_Click(object sender, EventArgs e)
        {
            this.CollapseTriggered?.Invoke();
        }

        public FlyoutPanel FlyoutPanel { get; set; }

        public string PhaseTag
        {
            get { return _pTag.Text; }
        }

        public string C1Tag
        {
            get { return _c1Tag.Text; }
        }

        public string C2Tag
        {
            get { return _c2Tag.Text; }
        }

        /// <summary>
        /// This editor reports no pre-validation issues; the result is constant.
        /// </summary>
        public bool HasPreValidationIssues()
        {
            return false;
        }

        public bool HasOtherValidationIssues()
        {
            return false;
        }

        /// <summary>
        /// Both events start with an empty delegate, so raising them needs no null check.
        /// </summary>
        public event System.Action<bool> ProcDefChanged = delegate { };
        public event System.Action ChannelsChanged = delegate { };
    }
}
