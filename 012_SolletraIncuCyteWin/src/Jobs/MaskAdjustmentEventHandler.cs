/*
 * Connects the widgets of one mask channel control on the blending tab to the image blending
 * controller. The constructor subscribes to the color button, the outlines checkbox, the mask
 * checkbox and an outline-width trackbar notifier. Each handler passes the control itself to a
 * matching controller method. Dispose removes the same four subscriptions before disposing the
 * control. While the shared binding muteable is muted, the checkbox and color handlers return
 * early, so changes made in code during job events are not sent back to the controller.
 */
using System;
using Solletra.Eventing.EventArguments;
using Solletra.FlowControl;
using Solletra.Win.DevExpresses.SlackNotifiers;
using Solletra.IncuCyte.Win.Imaging.ImageCollections;

namespace Solletra.IncuCyte.Win.Jobs
{
    /// <summary>
    /// Handles the behaviors fo the mask control used in the Blending tab
    /// </summary>
    public class MaskAdjustmentEventHandler : ChannelAdjustmentEventHandlerBase
    {
        #region Protected Properties

        /// <summary>
        /// Set by the constructor and cleared to null by Dispose. Every handler and both
        /// adjust-image overrides dereference it, so none of them may run after Dispose.
        /// </summary>
        public MaskImageChannelImageAdjustmentControl Control { get; private set; }

        #endregion

        #region Private Members

        private Muteable MaskCheckedMuteable;

        /// <summary>
        /// The notifier is built with BindingMuteable, so its handler below makes no mute check of
        /// its own.
        /// </summary>
        private TrackBarControlSlackNotifier OutlineWidthNotifier;

        #endregion

        #region Constructor and Event Handlers

        /// <summary>
        /// Each subscription made here is undone one-for-one in Dispose, so any new subscription
        /// belongs in both places.
        /// </summary>
        public MaskAdjustmentEventHandler(MaskImageChannelImageAdjustmentControl control, IReadOnlyMuteable aBindingMuteable, 
            IImageBlendingControlController aController)
            : base(aBindingMuteable, aController)
        {
            Control = control;

            MaskCheckedMuteable = new Muteable();

            OutlineWidthNotifier = new TrackBarControlSlackNotifier(
                Control.OutlineWidthTrackBar, BindingMuteable);
            Control.MaskColorButton.ColorChanged += MaskColorButton_BackColorChanged;
            Control.OutlinesCheckBox.CheckedChanged += OutlinesCheckBox_CheckedChanged;
            OutlineWidthNotifier.SlackValueChanged += OutlineWidthNotifier_SlackValueChanged;
            Control.MaskCheckBox.CheckedChanged += MaskCheckBox_CheckedChanged;
        }

        /// <summary>
        /// Forwards the notifier's ChangeArgs unchanged together with the control.
        /// </summary>
        private void OutlineWidthNotifier_SlackValueChanged(object sender, ChangeArgs<int> e)
        {
            Controller.MaskOutlineWidthChanged(Control, e);
        }

        private void OutlinesCheckBox_CheckedChanged()
        {
            if (BindingMuteable.IsMuted)
                return;
            Controller.MaskOutlinesChanged(Control, null);
        }

        private void MaskColorButton_BackColorChanged()
        {
            if (BindingMuteable.IsMuted)
                return;
            Controller.MaskColorButtonChanged(Control);
        }

        /// <summary>
        /// Returns early while either the binding muteable or MaskCheckedMuteable is muted. The
        /// controller is told about the change first and only then asked whether a mask exists for
        /// this control's image stack channel. If the box was just checked and the answer is false,
        /// the control shows the image-not-found error. Unchecking skips the availability check.
        /// </summary>
        private void MaskCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (BindingMuteable.IsMuted)
                return;
            if (MaskCheckedMuteable.IsMuted)
                return;
            Controller.MaskEnabledChanged(Control, e);
            if (Control.MaskCheckBox.Checked)
                if (!Controller.MaskEnabled(Control.ImageStackChannelNumber))
                    SetErrorState();
        }

        /// <summary>
        /// Clears the mask checkbox only when the control is enabled, leaving disabled controls
        /// alone. The CheckedChanged handler above then carries the change to the controller unless
        /// muted.
        /// </summary>
        public override void DisableForAdjustImage()
        {
            if (Control.Enabled)
                Control.MaskCheckBox.Checked = false;
        }

        /// <summary>
        /// Mirrors DisableForAdjustImage. It checks the box only on an enabled control, which can
        /// lead to the error state if the mask is unavailable.
        /// </summary>
        public override void PreEnableForAdjustImage()
        {
            if (Control.Enabled)
                Control.MaskCheckBox.Checked = true;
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
            // Subscriptions are removed only on an explicit Dispose with a live control. The
            // handlers are detached before the control is disposed so none fires against it, and
            // Control is then set to null so a second call skips this block. base.Dispose runs in
            // every case.
            if (!IsDisposed)
            {
                if (userCalled)
                    if (Control != null)
                    {
                        Control.MaskColorButton.ColorChanged -= MaskColorButton_BackColorChanged;
                        Control.OutlinesCheckBox.CheckedChanged -= OutlinesCheckBox_CheckedChanged;
                        OutlineWidthNotifier.SlackValueChanged -= OutlineWidthNotifier_SlackValueChanged;
                        Control.MaskCheckBox.CheckedChanged -= MaskCheckBox_CheckedChanged;
                        Control.Dispose();
                        Control = null;
                    }
            }
            base.Dispose(userCalled);
        }

        #endregion

        #region Apis
        /// <summary>
        /// Shows the image-not-found text on the control itself and changes no job state.
        /// </summary>
        public void SetErrorState()
        {
            Control.ErrorState(IncuCyteConstants.Blender.ImageNotFoundText);
        }

        #endregion
    }
}
