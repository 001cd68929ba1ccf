using System;
using Solletra.Eventing.EventArguments;
using Solletra.FlowControl;
using Solletra.Win.DevExpresses.SlackNotifiers;
using Solletra.IncuCyte.Win.Imaging.ImageCollections;

namespace Solletra.IncuCyte.Win.Jobs
{
    /// <summary>
    /// Responsible for the behavior of the masking control users the Action blending.
    /// </summary>
    public class MaskSetAdjustmentEventHandler : ChannelAdjustmentEventHandlerBase
    {
        #region Members

        public MaskImageAdjustmentControlBaseControl Control { get; set; }

        /// <summary>
        /// Turns raw trackbar movement into fewer settled value changes, and already respects the
        /// binding muteable, which is why its handler does not check it.
        /// </summary>
        private TrackBarControlSlackNotifier MaskBlendWeightNotifier;

        #endregion

        #region Constructor and Event Handlers

        public MaskSetAdjustmentEventHandler(MaskImageAdjustmentControlBaseControl aControl, IReadOnlyMuteable aBindingMuteable, IImageBlendingControlController aController)
            : base(aBindingMuteable, aController)
        {
            Control = aControl;

            MaskBlendWeightNotifier = new TrackBarControlSlackNotifier(
                Control.BlendModeWeightTrackBar, BindingMuteable);

            // The combo box is hooked through a CheckedChanged event with no arguments, so the
            // handler passes null event args on to the controller.
            Control.BlendModeComboBox.CheckedChanged += BlendModeComboBox_SelectedIndexChanged;
            MaskBlendWeightNotifier.SlackValueChanged += MaskBlendWeightNotifier_SlackValueChanged;
        }

        private void BlendModeComboBox_SelectedIndexChanged()
        {
            // Skipped while the job is pushing its own state into the controls, so that update
            // does not echo back as a user change.
            if (BindingMuteable.IsMuted)
                return;
            Controller.MaskBlendModeChanged(Control, null);
        }

        private void MaskBlendWeightNotifier_SlackValueChanged(object sender, ChangeArgs<int> e)
        {
            Controller.MaskBlendWeightChanged(Control, e);
        }

        #endregion

        #region Dispose

        /// <summary> Called from base class <see cref="DisposableBase"/> 
        /// when finalizing(isDisposed=false) and dispose(isDisposed=true) </summary>
        /// <param name="userCalled">This function will only be called 
        /// from base with <c>userCalled = true</c> only when dispose is 
        /// called by the user and <c>userCalled = false</c> when it is called 
        /// from the finalizer(c# destructor). </param>

        protected override void Dispose(bool userCalled)
        {
            // The guard keeps a second Dispose from unhooking or disposing the control again;
            // handlers are only detached on a user call, because a finalizer must not touch other
            // managed objects.
            if (!IsDisposed)
            {
                if (userCalled)
                    if (Control != null)
                    {
                        Control.BlendModeComboBox.CheckedChanged -= BlendModeComboBox_SelectedIndexChanged;
                        MaskBlendWeightNotifier.SlackValueChanged -= MaskBlendWeightNotifier_SlackValueChanged;
                        // This handler owns the control and disposes it, so the control must not
                        // be reused after the handler is disposed.
                        Control.Dispose();
                        Control = null;
                    }
            }
            base.Dispose(userCalled);
        }

        #endregion
    }
}
