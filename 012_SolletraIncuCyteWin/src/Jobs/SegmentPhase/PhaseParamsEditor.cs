/*
 * Edits the phase segmentation model size adjustment through a track bar and reports each change
 * through ProcDefChanged. LoadContext stores the engine definition, model stack set, selected
 * image stack set, job type and user, then Init copies the current adjustment into the slider and
 * its value label while the ValueChanged handler is detached. After that, moving the slider writes
 * the adjustment back into the shared PhaseEngDef and raises ProcDefChanged. The remaining methods
 * use the context from the last LoadContext call to tell the host whether saving is allowed,
 * whether the model needs training and whether retraining is available.
 */
using System;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.IncuCyte.Win.Controls;
using Solletra.Win.Controls;
using Solletra.Win.Forms;

namespace Solletra.IncuCyte.Win.Jobs.SegmentPhase
{
    public partial class PhaseParamsEditor : IcControlBase, IProcDefChanged
    {
        private PhaseEngDef _PhaseEngDef;

        private PhaseModelStackSetInfo _PhaseModelStackSet;

        private bool _ReadOnly;

        private ProcDefImageStackSet _SelectedSet;

        private IncuCyte.Models.Domain.Jobs.JobType _JobType;

        /// <summary>
        /// Starting with an empty handler lets ProcDefChanged() be invoked without a null check
        /// even when nothing has subscribed.
        /// </summary>
        public event Action ProcDefChanged = () => { };

        private User _currentUser;

        public PhaseParamsEditor()
        {
            label4.SetSuperTip(
                UserMessaging.ZoomInfoBubble.ProcDefs.PhaseSegmentationInfo.Text,
                UserMessaging.ZoomInfoBubble.ProcDefs.PhaseSegmentationInfo.Title,
                ToolTipIconType.None);

            label5.SetSuperTip(
                UserMessaging.ZoomInfoBubble.ProcDefs.PhaseSegmentationInfo.Text,
                UserMessaging.ZoomInfoBubble.ProcDefs.PhaseSegmentationInfo.Title,
                ToolTipIconType.None);

            label6.SetSuperTip(
                UserMessaging.ZoomInfoBubble.ProcDefs.PhaseSegmentationInfo.Text,
                UserMessaging.ZoomInfoBubble.ProcDefs.PhaseSegmentationInfo.Title,
                ToolTipIconType.None);

            _modelAdjustment.ShowValueToolTip = true;
            // The tooltip controller calls back into ModelAdjustmentValue, so the tip shows the
            // same scaled text as the value label.
            _modelAdjustment.ToolTipController = new SnTrackBarToolTipController(ModelAdjustmentValue);

            _modelAdjustment.SetDisplayTextDelegate(GetDisplayText);
        }

        /// <summary>
        /// Maps the integer slider position to its shown text by dividing by ten: 15 becomes 1.5f
        /// and "1.5", and 10 becomes "1". ToString uses the current culture, so the decimal
        /// separator can differ.
        /// </summary>
        private static string GetDisplayText(int idx)
        {
            var a = idx / 10.0F;
            return a.ToString();
        }

        public void LoadContext(PhaseEngDef engDef, PhaseModelStackSetInfo pmStackSet,
            ProcDefImageStackSet selectedSet, Boolean readOnly, IncuCyte.Models.Domain.Jobs.JobType jtc, User currentUser)
        {
            // Detaching first keeps Init's write to the slider Value from reaching the handler and
            // raising ProcDefChanged for a load that is not a user edit. It also keeps repeated
            // LoadContext calls from stacking a second subscription.
            StopObservingEvents();

            _PhaseEngDef = engDef;
            _PhaseModelStackSet = pmStackSet;
            _ReadOnly = readOnly;
            _SelectedSet = selectedSet;
            _JobType = jtc;
            _currentUser = currentUser;

            Init();

            StartObservingEvents();
        }

        private void Init()
        {
            // If either context object is missing, the slider and label keep whatever they showed
            // before.
            if (_PhaseEngDef != null && _PhaseModelStackSet != null)
            {
                // Convert.ToInt32 rounds the stored adjustment to a whole slider position.
                _modelAdjustment.Value = Convert.ToInt32(_PhaseEngDef.ModelSizeAdjustment);

                _trackBarValueLabel.Text = GetDisplayText(_modelAdjustment.Value);

                SnAssert.NotNull(_PhaseModelStackSet.StackSet);
            }
        }

        public ProcDefImageStackSet StackSet
        {
            get { return _SelectedSet; }
        }

        private String ModelAdjustmentValue()
        {
            return GetDisplayText(_modelAdjustment.Value);
        }

        private void StopObservingEvents()
        {
            _modelAdjustment.ValueChanged -= _modelAdjustment_ValueChanged;
        }

        private void StartObservingEvents()
        {
            _modelAdjustment.ValueChanged += _modelAdjustment_ValueChanged;
        }

        private void _modelAdjustment_ValueChanged(object sender, EventArgs e)
        {
            if (_PhaseEngDef == null)
            {
                return;
            }

            _trackBarValueLabel.Text = GetDisplayText(_modelAdjustment.Value);

            // The stored value is the raw slider position with a floor of 0.5, so position 0
            // stores 0.5 and position 7 stores 7.
            _PhaseEngDef.ModelSizeAdjustment = Math.Max(0.5F, _modelAdjustment.Value);

            ProcDefChanged();
        }

        public bool ValidPreview()
        {
            return true;
        }

        public bool ValidSave()
        {
            // Relies on LoadContext having supplied a non-null model stack set; otherwise this
            // throws.
            return _PhaseModelStackSet.HasPhaseModelValues;
        }

        public bool NeedsTraining(int processingKeepoutBiased_pixels)
        {
            var imgSet = StackSet;

            // Training is needed if either the model stack set flags the selected image stack or
            // the phase model itself does; the || skips the model check when the first is true.
            // Both _PhaseModelStackSet and _PhaseEngDef must already be set.
            var modelRequiresTraining = _PhaseModelStackSet.RequiresTrainingDueToImageStack(imgSet)
                || _PhaseEngDef.PhaseModel.RequiresTraining(null, processingKeepoutBiased_pixels);

            return modelRequiresTraining;
        }

        #region PhaseEngDef

        public PhaseRetrainingResponse GetPhaseRetrainingAvailable()
        {
            // Without an engine definition there is no model to retrain, so the answer is False
            // and the stack set is never consulted.
            if (_PhaseEngDef == null)
            {
                return PhaseRetrainingResponse.False;
            }

            return PhaseRetrainingResponse.GetPhaseRetrainingResponse(_JobType, StackSet, _PhaseEngDef.PhaseModel,
                                                                      _PhaseModelStackSet);
        }

        #endregion

        #region PhaseTraining

        /// <summary>
        /// Returns the currently selected image stack set
        /// </summary>
        public ProcDefImageStackSet PhaseTrainingStackSet
        {
            get { return StackSet; }
        }

        #endregion
    }
}
