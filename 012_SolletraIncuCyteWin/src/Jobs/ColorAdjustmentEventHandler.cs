using System;
using Solletra.Eventing.EventArguments;
using Solletra.FlowControl;
using Solletra.Win.Forms.SlackNotifiers;
using Solletra.Win.DevExpresses.SlackNotifiers;
using Solletra.IncuCyte.Win.Imaging.ImageCollections;

namespace Solletra.IncuCyte.Win.Jobs
{
    /// <summary>
    /// Base class that handles the behavior of all standard color FLR channel tuning controls in this application.
    /// </summary>
    public abstract class ColorAdjustmentEventHandler : ChannelAdjustmentEventHandlerBase
    {
        #region Protected Properties
        public ColorImageChannelImageAdjustmentControl Control { get; private set; }
        public ColorImageAdjustmentControlContainer ControlContainer { get; private set; }
        #endregion

        #region Private Members

        /// <summary>
        /// Muted only while this class clears autoscale itself after a manual min or max edit, so
        /// that clearing is not reported as a user autoscale change.
        /// </summary>
        private Muteable AutoScaleMuteable;

        private Muteable FlrCheckedMuteable;
        private Muteable BackSubMuteable;
        
        private SpinEditSlackNotifier FlrMinNotifier;
        private SpinEditSlackNotifier FlrMaxNotifier;

        private TrackBarControlSlackNotifier WeightNotifier;

        #endregion

        #region Constructor and Event Handlers

        /// <summary> Constructor to create color mouse event handler, which is responsible for updating the state of the job and the display of the
        ///  blended image.</summary>
        /// <param name="controlContainer"> The main control for this color channel, which contains all the slider controls, check box (mode=visibility on/off), 
        ///                                   flrmin textbox and flrmax textbox etc.</param>
        /// <param name="control"> The adjust image channel control that represents this mouse adjustment control</param>
        /// <param name="aBindingMuteable"> Muteable to mute this handler during job's pre-select and post-select events.</param>
        /// <param name="aController"> Image blending controller object reference responsible for relaying the events to the appropriate code (this class) and to fetching
        ///  and setting data and control states to/from the image blending control and job.</param>
        protected ColorAdjustmentEventHandler(ColorImageAdjustmentControlContainer controlContainer,
            ColorImageChannelImageAdjustmentControl control, IReadOnlyMuteable aBindingMuteable,
            IImageBlendingControlController aController)
            : base(aBindingMuteable, aController)
        {
            // Unlike the base class, this also requires a binding muteable, because every handler
            // here reads IsMuted from it.
            SnAssert.NotNull(aBindingMuteable, control, aController);
            Control = control;
            ControlContainer = controlContainer;

            AutoScaleMuteable = new Muteable();
            FlrCheckedMuteable = new Muteable();
            BackSubMuteable = new Muteable();

            // Both spin-edit notifiers share the binding muteable; the boolean passed is a
            // notifier option left off for min and max.
            FlrMinNotifier = new SpinEditSlackNotifier(Control.FlrMin, BindingMuteable, false);
            FlrMaxNotifier = new SpinEditSlackNotifier(Control.FlrMax, BindingMuteable, false);

            WeightNotifier = new TrackBarControlSlackNotifier(
                Control.FlrWeight, BindingMuteable);
            FlrMinNotifier.SlackValueChanged += FlrMinNotifier_SlackValueChanged;
            FlrMaxNotifier.SlackValueChanged += FlrMaxNotifier_SlackValueChanged;
            WeightNotifier.SlackValueChanged += WeightNotifier_SlackValueChanged;
            Control.AutoScaleCheckBox.CheckedChanged += AutoScale_CheckedChanged;
            ControlContainer.FlrCheckedChanged += FlrCheck_CheckedChanged; //from color
            ControlContainer.BackSubChanged += ContainerControl_BackSubChanged; //from color
        }

        /// <summary>
        /// A back-subtraction change is normally dropped while muted, but still goes through when
        /// the container is in error state, so a channel flagged as missing can recover.
        /// </summary>
        private void ContainerControl_BackSubChanged(object sender, EventArgs e)
        {
            if ((BindingMuteable.IsMuted) || (BackSubMuteable.IsMuted))
                if(!ControlContainer.IsErrorState)
                    return;
            ColorBackSubChanged(ControlContainer, e);
            // With autoscale on, back-subtraction shifts the automatic range, so the notifiers'
            // reference values are refreshed to keep the next manual edit measured from the new
            // values.
            if (Control.AutoScaleChecked)
                RefreshMinMaxNotifierReferenceValues();
        }

        private void WeightNotifier_SlackValueChanged(object sender, ChangeArgs<int> e)
        {
            Controller.ColorFLRWeightChanged(Control, ControlContainer.ImageType, e);
        }

        private void FlrMaxNotifier_SlackValueChanged(object sender, ChangeArgs<decimal> e)
        {
            // A manual edit of max overrides autoscale; the uncheck is muted so it is not also
            // sent as an autoscale change.
            if (Control.AutoScaleCheckBox.Checked)
                using (new Mute(AutoScaleMuteable))
                {
                    Control.AutoScaleCheckBox.Checked = false;
                }
            // Runs before the controller hears of the change, so the controller sees max already
            // checked against min.
            IncuCyteWinHelper.HandleMaxSet(Control.FlrMin, Control.FlrMax, true);
            Controller.ColorFLRMaxChanged(Control, ControlContainer.ImageType, e);
        }

        private void FlrMinNotifier_SlackValueChanged(object sender, ChangeArgs<decimal> e)
        {
            if (Control.AutoScaleCheckBox.Checked)
                using (new Mute(AutoScaleMuteable))
                {
                    Control.AutoScaleCheckBox.Checked = false;
                }
            // Same order as for max: autoscale is cleared first, then min is checked against max,
            // then the controller is told.
            IncuCyteWinHelper.HandleMinSet(Control.FlrMin, Control.FlrMax, true);
            Controller.ColorFLRMinChanged(Control, ControlContainer.ImageType, e);
        }

        /// <summary>
        /// Ignored during binding updates and when the uncheck came from a manual min or max edit.
        /// </summary>
        private void AutoScale_CheckedChanged()
        {
            if (BindingMuteable.IsMuted || AutoScaleMuteable.IsMuted)
                return;
            ColorAutoScaleChanged(Control, null);
        }

        private void FlrCheck_CheckedChanged(object sender, EventArgs e)
        {
            if (BindingMuteable.IsMuted || FlrCheckedMuteable.IsMuted)
                return;
            Controller.ColorFLRChanged(ControlContainer, e);
            // Enabling a channel without an image puts the container in error state; otherwise the
            // reference values are refreshed for the freshly loaded range.
            if (ControlContainer.FlrChecked)
            {
                if (!Controller.ColorEnabled(Control.ImageStackChannelNumber))
                    SetErrorState();
                else
                    RefreshMinMaxNotifierReferenceValues();
            }
        }

        private void RefreshMinMaxNotifierReferenceValues()
        {
            FlrMinNotifier.RefreshReferenceValue();
            FlrMaxNotifier.RefreshReferenceValue();
        }
        #endregion

        /// <summary>
        /// Setting FlrChecked goes through the container's FlrCheckedChanged event and so reaches
        /// the controller.
        /// </summary>
        public override void DisableForAdjustImage()
        {
            if (Control.Enabled)
                ControlContainer.FlrChecked = false;
        }

        public override void PreEnableForAdjustImage()
        {
            if (Control.Enabled)
                ControlContainer.FlrChecked = true;
        }

        /// <summary>
        /// Subclasses decide how autoscale and back-subtraction changes are sent on, because each
        /// colour channel calls the controller differently.
        /// </summary>
        protected abstract void ColorAutoScaleChanged(ColorImageChannelImageAdjustmentControl control, EventArgs r);
        protected abstract void ColorBackSubChanged(ColorImageAdjustmentControlContainer control, EventArgs r);

        #region Dispose

        /// <summary> Called from base class <see cref="DisposableBase"/> 
        /// when finalizing(isDisposed=false) and dispose(isDisposed=true) </summary>
        /// <param name="userCalled">This function will only be called 
        /// from base with <c>userCalled = true</c> only when dispose is 
        /// called by the user and <c>userCalled = false</c> when it is called 
        /// from the finalizer(c# destructor). </param>

        protected override void Dispose(bool userCalled)
        {
            if (!IsDisposed)
            {
                // Only the Control is disposed here; the container is unhooked but stays owned by
                // whoever created it.
                if (userCalled)
                    if (Control != null)
                    {
                        FlrMinNotifier.SlackValueChanged -= FlrMinNotifier_SlackValueChanged;
                        FlrMaxNotifier.SlackValueChanged -= FlrMaxNotifier_SlackValueChanged;
                        WeightNotifier.SlackValueChanged -= WeightNotifier_SlackValueChanged;
                        Control.AutoScaleCheckBox.CheckedChanged -= AutoScale_CheckedChanged;
                        ControlContainer.FlrCheckedChanged -= FlrCheck_CheckedChanged;
                        ControlContainer.BackSubChanged -= ContainerControl_BackSubChanged; //from color
                        Control.Dispose();
                        Control = null;
                    }
            }
            base.Dispose(userCalled);
        }

        #endregion

        #region Apis
        public void SetErrorState()
        {
            // The container's error state takes two texts; the first is left empty and only the
            // second holds the not-found message.
            ControlContainer.ErrorState("", IncuCyteConstants.Blender.ImageNotFoundText);
        }

        #endregion
    }
}
