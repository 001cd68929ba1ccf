/*
 * Edits an SsaProcDef that has exactly one analyzed color channel. The header holds an object-name
 * text box and the body holds an embedded image-channel editor. LoadContext unhooks the change
 * handlers, copies the proc def and flags into fields, fills the controls, then re-hooks the
 * handlers, so loading itself raises no ProcDefChanged. After loading, an edit to the name text
 * writes into the proc def's matching ColorObjectNames entries and raises ProcDefChanged(false); a
 * change reported by the channel editor raises ProcDefChanged(true). Preview and save validation
 * go to the channel editor, and the phase-training and validation-issue members return fixed
 * values.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Solletra.IncuCyte.Models.Domain.Acquisition;
using Solletra.IncuCyte.Models.Domain.Analysis;
using Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.SSA.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.ChannelTypes;
using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.IncuCyte.Win.Controls;
using Solletra.IncuCyte.Win.Jobs;
using Solletra.IncuCyte.Win.Properties;
using Solletra.IncuCyte.Win.UserMessaging;
using Solletra.IncuCyte.Win.VesselViewing.DeepViews.FlyoutControls;
using Solletra.Messaging;
using Solletra.Win;
using Solletra.Win.Controls;
using DevExpress.Utils;
using DevExpress.XtraBars.Navigation;
using DevExpress.XtraEditors;
using FlyoutPanel = DevExpress.Utils.FlyoutPanel;

namespace Solletra.IncuCyte.Win.Analysis.SpontaneousSynapticActivity
{
    public partial class SsaProcDefEditor : IcControlBase, IProcDefEditorWithCellTraceGraph
    {
        #region Private Fields

        /// <summary>
        /// Null until LoadContext runs; the tag handler checks for null, but SetProcDef and
        /// UpdateInfoBalloon dereference it directly.
        /// </summary>
        private SsaProcDef _procDef;
        private bool _readOnly;
        /// <summary>
        /// Decides whether the tag box is enabled, but only when ManageEnabledColor1 runs on load
        /// or on becoming visible, not during LoadContext.
        /// </summary>
        private bool _allowObjectTagsEdit;
        private User _currentUser;
        private readonly DvFlyoutButtonImageManager _hide = new DvFlyoutButtonImageManager();
        /// <summary>
        /// Keeps LoadContext's showCollapseButton value so the VisibleChanged handler can put the
        /// button back to it.
        /// </summary>
        private bool _hideButtonInUse = true;

        #endregion

        /// <summary>
        /// Tag box text passed through FilterOutCharsInvalidForXml; both the object-name write and
        /// GetTagPairs read this value, not the raw text.
        /// </summary>
        public string CTag
        {
            get { return _cTag.Text.FilterOutCharsInvalidForXml(); }
        }

        #region Constructors and Destructors

        /// <summary>
        /// Overrides the name and text set in the designer and caps the tag at 50 characters.
        /// </summary>
        public SsaProcDefEditor()
        {
            _c1AccordionElement.Name = ScanVesselImageTypeCode.Color1SinglePlane.ToScanVesselImageType().FriendlyName;
            _titleAccordionControlElement.Text = IncuCyteConstants.Analysis.ProcDefs.BaseTypeDescription;
            _cTag.Properties.MaxLength = 50;

            // Must exist before the ReadOnly setter first runs, because that setter dereferences
            // it.
            _enablerDisabler = new EnableInfoBalloonTextOnDisabledContainerControl();

            _titleAccordionControlElement.Image = Resources.settings_gear_32x32.ChangeColor(SolletraWinConstants.ActiveColor);
            _titleAccordionControlElement.Click += _titleAccordionControlElement_Click;
            _hideButton.Click += _hideButton_Click;
        }

        #endregion

        #region Protected Methods

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // The designer has no runtime state to apply, so enable handling is skipped there.
            if (DesignMode)
            {
                return;
            }

            ManageEnabledColor1();
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);

            // Applies the enable state again each time the control is shown, since it can be
            // loaded while hidden.
            if (Visible)
            {
                ManageEnabledColor1();
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// enable is always true here, so the tag box is editable exactly when _allowObjectTagsEdit
        /// is true.
        /// </summary>
        private void ManageEnabledColor1()
        {
            bool enable = true;
            _colorAccordionContentContainer.Enabled = true;
            _colorProcDefImageChannelEditor.Enabled = enable;
            _cTag.Enabled = enable && _allowObjectTagsEdit;
        }

        #endregion

        public void LoadContext(SsaProcDef procDef, bool allowObjTagsEdit, bool allWell, User currentUser, bool showCollapseButton, bool readOnly, bool isSolletraOwnedDevice)
        {
            // Handlers are detached first because SetProcDef assigns _cTag.Text; with them
            // attached, that assignment would write the name back and raise ProcDefChanged.
            StopObservingEvents();
            LoadContextCommonItems(procDef, readOnly, allowObjTagsEdit, currentUser, isSolletraOwnedDevice);
            StartObservingEvents();

            _hide.LoadContext(_hideButton);
            _hideButton.Visible = showCollapseButton;
            _hideButtonInUse = showCollapseButton;
            // Each LoadContext call subscribes this handler once more.
            _hideButton.VisibleChanged += _hideButton_VisibleChanged;
        }

        private void _hideButton_VisibleChanged(object sender, EventArgs e)
        {
            // Visible is this control's, not the button's: whenever the editor is visible, the
            // button's visibility is forced back to _hideButtonInUse.
            if (Visible)
            {
                _hideButton.Visible = _hideButtonInUse;
            }
        }

        private void LoadContextCommonItems(SsaProcDef ssaProcDef, bool readOnly, bool allowObjTagsEdit, User currentUser, bool isSolletraOwnedDevice)
        {
            _procDef = ssaProcDef;
            // ReadOnly is set before SetProcDef because SetProcDef passes it on to the channel
            // editor.
            ReadOnly = readOnly;
            _allowObjectTagsEdit = allowObjTagsEdit;
            _currentUser = currentUser;
            SetProcDef(isSolletraOwnedDevice);
        }

        private void SetProcDef(bool isSolletraOwnedDevice)
        {
            UpdateInfoBalloon();
            AcquisitionType acquisitionType = AcquisitionTypeCode.SpontaneousSynapticActivity.ToAcquisitionType();
            // Everything below uses only the first analyzed channel, so exactly one is expected.
            SnAssert.IsTrue(_procDef.AnalyzedCoreColorChannels.Count() == 1);
            ColorChannelType ch = (_procDef.AnalyzedCoreColorChannels.First() as ColorAlysChannelType).GetSourceImageChannelType(_procDef);
            _c1AccordionElement.Text = acquisitionType.GetCubeColorDisplayName(ch.CubeColor(_procDef.Cube));

            CoreColorAlysChannelType aCh = _procDef.AnalyzedCoreColorChannels.First();
            // If no entry has the analyzed channel's code, col1ObjNames is null and the tag box is
            // set to null.
            var col1ObjNames = _procDef.ColorObjectNames.All.Where(c => c.ChannelType.Code == aCh.Code).FirstOrDefault();
            _cTag.Text = col1ObjNames?.ObjectName;

            // The segmentation types offered depend on isSolletraOwnedDevice.
            _colorProcDefImageChannelEditor.LoadContext(_procDef.EngineDef, ReadOnly, _procDef.GetSupportedSegmentationTypes(isSolletraOwnedDevice));
        }

        private void UpdateInfoBalloon()
        {
            // The tooltip names the display color of the cube's Color1 and is attached to the tag
            // box as a supertip, not to _color1InfoBalloon.
            var iF = ZoomInfoBubble.ProcDefs.ColorObjectNameInfo(_procDef.JobType.GetCubeColorDisplayName(_procDef.Cube.Colors.Color1));

            _cTag.SetSuperTip(iF.Text, iF.Title);
        }

        private void StartObservingEvents()
        {
            _cTag.TextChanged += _c1Tag_TextChanged;
            _colorProcDefImageChannelEditor.ProcDefChanged += _color1ProcDefImageChannelEditor_ProcDefChanged;
        }

        private void StopObservingEvents()
        {
            _cTag.TextChanged -= _c1Tag_TextChanged;
            _colorProcDefImageChannelEditor.ProcDefChanged -= _color1ProcDefImageChannelEditor_ProcDefChanged;
        }


        /// <summary>
        /// Every ColorObjectNames entry whose channel code matches the first analyzed channel gets
        /// the name, so two matching entries would both be updated.
        /// </summary>
        private void _c1Tag_TextChanged(object sender, EventArgs e)
        {
            if (_procDef != null)
            {
                CoreColorAlysChannelType aCh = _procDef.AnalyzedCoreColorChannels.First();
                foreach (var c in _procDef.ColorObjectNames.All)
                {
                    if (c.ChannelType.Code == aCh.Code)
                    {
                        c.ObjectName = CTag;
                    }
                }

                // The event starts with an empty lambda, so Invoke needs no null check; false
                // marks a tag edit, unlike the channel editor's true.
                ProcDefChanged.Invoke(false);
            }
        }

        private void _color1ProcDefImageChannelEditor_ProcDefChanged()
        {
            ProcDefChanged.Invoke(true);
        }

        #region IProcDefEditor Members

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool ReadOnly
        {
            get { return _readOnly; }
            set
            {
                _readOnly = value;
                // Enables the content container only when not read-only, through the helper
                // created in the constructor.
                _enablerDisabler.ManageEnabledDisabledState(_colorAccordionContentContainer, !_readOnly);
            }
        }

        public event Action ChannelsChanged = () => { };
        public event Action<bool> ProcDefChanged = (isFinal) => { };

        public Action CollapseTriggered
        {
            get;
            set;
        }

        public FlyoutPanel FlyoutPanel
        {
            get;
            set;
        }

        /// <summary>
        /// No phase training stack is supplied by this editor.
        /// </summary>
        public ProcDefImageStackSet PhaseTrainingStackSet => null;

        public ProcDef ProcDef
        {
            get { return _procDef; }
            // The as cast means assigning any ProcDef that is not an SsaProcDef stores null.
            private set { _procDef = value as SsaProcDef; }
        }
        private EnableInfoBalloonTextOnDisabledContainerControl _enablerDisabler;

        private bool _showTitleElement = false;

        /// <summary>
        /// Shows or hides the title accordion element and keeps the value for the getter.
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

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool EnableCellTraceGraphButton
        {
            get
            {
                return _colorProcDefImageChannelEditor.EnableCellTraceGraphButton;
            }
            set
            {
                _colorProcDefImageChannelEditor.EnableCellTraceGraphButton = value;
            }
        }

        /// <summary>
        /// Adds the action to the channel editor's event; handlers from earlier calls stay
        /// subscribed.
        /// </summary>
        public void SetCellTraceGraphOpenAction(Action OpenCellTraceGraph)
        {
            _colorProcDefImageChannelEditor.OpenCellTraceGraph += OpenCellTraceGraph;
        }

        public void ExpandFirstAvailableSegment(bool maintainLastExpandedState)
        {
            accordionControl1.ExpandFirstAvailableSegment(maintainLastExpandedState);
        }

        public PhaseRetrainingResponse GetPhaseRetrainingResponse()
        {
            // Fixed answer; this editor never asks for phase retraining.
            return PhaseRetrainingResponse.False;
        }

        public bool PhaseNeedsTraining()
        {
            return false;
        }

        public bool ValidPreview()
        {
            return _colorProcDefImageChannelEditor.ValidPreview();
        }

        public bool ValidSave()
        {
            return _colorProcDefImageChannelEditor.ValidSave();
        }

        /// <summary>
        /// One pair is always returned: true with the filtered tag text.
        /// </summary>
        public List<Tuple<bool, string>> GetTagPairs()
        {
            return new List<Tuple<bool, string>>
            {
                Tuple.Create(true,CTag)
            };
        }

        private void _hideButton_Click(object sender, EventArgs e)
        {
            // Both the hide button and the title element raise CollapseTriggered, and nothing
            // happens if no action is set.
            CollapseTriggered?.Invoke();
        }

        private void _titleAccordionControlElement_Click(object sender, EventArgs e)
        {
            CollapseTriggered?.Invoke();
        }

        #endregion

        #region IProcDefEditor Members


        /// <summary>
        /// Fixed answer; this editor reports no pre-validation or other validation issues.
        /// </summary>
        public bool HasPreValidationIssues()
        {
            return false;
        }
        
        public bool HasOtherValidationIssues()
        {
            return false;
        }

        #endregion
    }
}
