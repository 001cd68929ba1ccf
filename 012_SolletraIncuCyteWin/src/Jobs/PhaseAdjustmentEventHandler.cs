/*
 * Binds the phase channel control on the blending tab to the image blending controller. Three
 * trackbar notifiers for brightness, contrast and weight share the binding muteable, and the phase
 * checkbox is handled directly. Each handler forwards the control itself to a matching controller
 * method. After phase is checked, the controller is asked whether phase is available, and the
 * control shows an image-not-found error if it is not. The adjust-image overrides toggle the
 * checkbox, and Dispose removes the four subscriptions before disposing the control.
 */
using System;
using Solletra.Eventing.EventArguments;
using Solletra.FlowControl;
using Solletra.Win.Forms.SlackNotifiers;
using Solletra.Win.DevExpresses.SlackNotifiers;
using Solletra.IncuCyte.Win.Imaging.ImageCollections;

namespace Solletra.IncuCyte.Win.Jobs
{
    /// <summary>
    /// Handles the behavior fo the phase control in the blending tab
    /// </summary>
    public class PhaseAdjustmentEventHandler : ChannelAdjustmentEventHandlerBase
    {
        #region Protected Properties

        /// <summary>
        /// Set by the constructor and cleared to null by Dispose. All handlers and both
        /// adjust-image overrides dereference it without checking.
        /// </summary>
        public PhaseImageChannelAdjustmentControl Control { get; private set; }
        
        #endregion

        #region Private Members

        private Muteable PhaseCheckedMuteable;


        /// <summary>
        /// Each notifier wraps one trackbar and receives BindingMuteable, so the three slack
        /// handlers below make no mute check themselves.
        /// </summary>
        private TrackBarControlSlackNotifier WeightNotifier, ContrastNotifier, BrightnessNotifier;

        #endregion

        #region Constructor and Event Handlers

        /// <summary>
        /// Every subscription added here has a matching removal in Dispose.
        /// </summary>
        public PhaseAdjustmentEventHandler(PhaseImageChannelAdjustmentControl control, 
            IReadOnlyMuteable aBindingMuteable, IImageBlendingControlController aController)
            : base(aBindingMuteable, aController)
        {
            Control = control;


            PhaseCheckedMuteable = new Muteable();
            BrightnessNotifier = new TrackBarControlSlackNotifier(
                Control.PhaseBrightnessTrackBar, BindingMuteable);
            ContrastNotifier = new TrackBarControlSlackNotifier(
                Control.PhaseContrastTrackBar, BindingMuteable);
            WeightNotifier = new TrackBarControlSlackNotifier(
                Control.PhaseWeight, BindingMuteable);
            BrightnessNotifier.SlackValueChanged += BrightnessNotifier_SlackValueChanged;
            ContrastNotifier.SlackValueChanged += this.ContrastNotifier_SlackValueChanged;
            WeightNotifier.SlackValueChanged += this.WeightNotifier_SlackValueChanged;
            Control.PhaseCheck.CheckedChanged += this.PhaseCheck_CheckedChanged;
        }

        /// <summary>
        /// The ChangeArgs value is not passed on; this handler and the contrast and brightness
        /// handlers give the controller only the control and a fresh empty EventArgs.
        /// </summary>
        private void WeightNotifier_SlackValueChanged(object sender, ChangeArgs<int> e)
        {
            Controller.PhaseWeight_ValueChanged(Control, new EventArgs());
        }

        private void ContrastNotifier_SlackValueChanged(object sender, ChangeArgs<int> e)
        {
            Controller.PhaseContrastTrackBar_ValueChanged(Control, new EventArgs());
        }

        private void BrightnessNotifier_SlackValueChanged(object sender, ChangeArgs<int> e)
        {
            Controller.PhaseBrightnessTrackBar_ValueChanged(Control, new EventArgs());
        }

        /// <summary>
        /// Returns early while either the binding muteable or PhaseCheckedMuteable is muted. The
        /// controller is notified before PhaseEnabled is queried. Unlike the mask handlers, this
        /// availability check takes no channel number, and only a newly checked box can trigger the
        /// error state.
        /// </summary>
        private void PhaseCheck_CheckedChanged(object sender, EventArgs e)
        {
            if (BindingMuteable.IsMuted || PhaseCheckedMuteable.IsMuted)
                return;
            Controller.PhaseCheck_CheckedChanged(Control, e);
            if (Control.PhaseCheck.Checked)
                if (!Controller.PhaseEnabled())
                    SetErrorState();
        }

        /// <summary>
        /// Unchecks phase only on an enabled control. The resulting CheckedChanged goes through the
        /// handler above, including its mute checks.
        /// </summary>
        public override void DisableForAdjustImage()
        {
            if (Control.Enabled)
                Control.PhaseCheck.Checked = false;
        }

        /// <summary>
        /// Checks phase only on an enabled control. If phase turns out to be unavailable, the
        /// handler above sets the error state.
        /// </summary>
        public override void PreEnableForAdjustImage()
        {
            if (Control.Enabled)
                Control.PhaseCheck.Checked = true;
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
            // Only an explicit Dispose with a live control detaches the handlers. That happens
            // before Control.Dispose, and Control is then nulled so a repeat call skips the block.
            // base.Dispose always runs.
            if (!IsDisposed)
            {
                if (userCalled)
                    if (Control != null)
                    {
                        BrightnessNotifier.SlackValueChanged -= BrightnessNotifier_SlackValueChanged;
                        ContrastNotifier.SlackValueChanged -= ContrastNotifier_SlackValueChanged;
                        WeightNotifier.SlackValueChanged -= WeightNotifier_SlackValueChanged;
                        Control.PhaseCheck.CheckedChanged -= PhaseCheck_CheckedChanged;
                        Control.Dispose();
                        Control = null;
                    }
            }
            base.Dispose(userCalled);
        }

        #endregion

        #region Apis
        /// <summary>
        /// Only shows the image-not-found message on the phase control.
        /// </summary>
        public void SetErrorState()
        {
            Control.ErrorState(IncuCyteConstants.Blender.ImageNotFoundText);
        }

        #endregion
    }
}
