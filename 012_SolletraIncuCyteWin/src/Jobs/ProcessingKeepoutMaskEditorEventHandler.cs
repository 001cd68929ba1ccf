/*
 * Connects a keepout mask editor to the image blending controller in the same way as the other
 * channel handlers. Outline width arrives through a trackbar notifier built with the binding
 * muteable. The outlines checkbox, the mask checkbox and the mask color button are handled
 * directly. Toggling the mask goes to KeepoutMaskEnabledChanged, while outline and color changes
 * reuse the controller's general mask methods. Dispose removes all four subscriptions before
 * disposing the editor.
 */
using System;
using Solletra.Eventing.EventArguments;
using Solletra.FlowControl;
using Solletra.Win.DevExpresses.SlackNotifiers;
using Solletra.IncuCyte.Win.Imaging.Blending.ChannelEditors;

namespace Solletra.IncuCyte.Win.Jobs
{
    /// <summary>
    /// Handles the events raised by the user entering new keepout mask parameters.
    /// The keepout mask editor is the visual element the user works with to enter these parameters.
    /// </summary>
    public class ProcessingKeepoutMaskEditorEventHandler : ChannelAdjustmentEventHandlerBase
    {
        #region Private Members

        /// <summary>
        /// Set by the constructor and nulled by Dispose. Every handler and both adjust-image
        /// overrides use it without checking, so they must not run after Dispose.
        /// </summary>
        private ProcessingKeepoutMaskEditor _control;

      
        private Muteable MaskCheckedMuteable;

        /// <summary>
        /// Built with BindingMuteable, so its handler below does no mute check of its own.
        /// </summary>
        private TrackBarControlSlackNotifier OutlineWidthNotifier;

        #endregion

        #region Constructor and Event Handlers

        /// <summary>
        /// The controller type carries its Imaging.ImageCollections prefix because this file
        /// imports only the ChannelEditors namespace. Each subscription made here is removed again
        /// in Dispose.
        /// </summary>
        public ProcessingKeepoutMaskEditorEventHandler(ProcessingKeepoutMaskEditor control, IReadOnlyMuteable aBindingMuteable, 
            Imaging.ImageCollections.IImageBlendingControlController aController)
            : base(aBindingMuteable, aController)
        {
            _control = control;

            MaskCheckedMuteable = new Muteable();

            OutlineWidthNotifier = new TrackBarControlSlackNotifier(
                _control.OutlineWidthTrackBar, BindingMuteable);
            _control.OutlinesCheckBox.CheckedChanged += OutlinesCheckBox_CheckedChanged;
            _control.MaskCheckBox.CheckedChanged += MaskCheckBox_CheckedChanged;
            _control.MaskColorButton.ColorChanged += MaskColorButton_BackColorChanged;
            OutlineWidthNotifier.SlackValueChanged += OutlineWidthNotifier_SlackValueChanged;
        }

        /// <summary>
        /// Forwards the notifier's ChangeArgs unchanged with the editor.
        /// </summary>
        private void OutlineWidthNotifier_SlackValueChanged(object sender, ChangeArgs<int> e)
        {
            Controller.MaskOutlineWidthChanged(_control, e);
        }

        private void MaskColorButton_BackColorChanged()
        {
            if (BindingMuteable.IsMuted)
                return;
            Controller.MaskColorButtonChanged(_control);
        }

        /// <summary>
        /// Returns early while either the binding muteable or MaskCheckedMuteable is muted. The
        /// change goes to KeepoutMaskEnabledChanged, which takes no EventArgs, and then the usual
        /// MaskEnabled availability check runs for the editor's image stack channel. Only a newly
        /// checked box can set the error state.
        /// </summary>
        private void MaskCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if(BindingMuteable.IsMuted ||  MaskCheckedMuteable.IsMuted)
                return;

            Controller.KeepoutMaskEnabledChanged(_control);
            if (_control.MaskCheckBox.Checked)
                if (!Controller.MaskEnabled(_control.ImageStackChannelNumber))
                    SetErrorState();
        }

        /// <summary>
        /// Passes a null EventArgs, as the mask handler does for the same controller method.
        /// </summary>
        private void OutlinesCheckBox_CheckedChanged()
        {
            if(BindingMuteable.IsMuted)
                return;

            Controller.MaskOutlinesChanged(_control, null);
        }

        #endregion

        /// <summary>
        /// Unchecks the keepout mask only when the editor is enabled, so the CheckedChanged handler
        /// above reports the change unless muted.
        /// </summary>
        public override void DisableForAdjustImage()
        {
            if (_control.Enabled)
                _control.MaskCheckBox.Checked = false;
        }

        /// <summary>
        /// Checks the keepout mask only on an enabled editor. A missing mask then leads to the
        /// error state through the handler above.
        /// </summary>
        public override void PreEnableForAdjustImage()
        {
            if (_control.Enabled)
                _control.MaskCheckBox.Checked = true;
        }

        #region Apis
        /// <summary>
        /// Only shows the image-not-found text on the editor.
        /// </summary>
        public void SetErrorState()
        {
            _control.ErrorState(IncuCyteConstants.Blender.ImageNotFoundText);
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
            // Only an explicit Dispose with a live editor detaches the handlers. They are removed
            // before the editor is disposed, and _control is then nulled so a second call skips
            // this block. base.Dispose runs in every case.
            if (!IsDisposed)
            {
                if (userCalled)
                    if (_control != null)
                    {
                        _control.MaskColorButton.ColorChanged -= MaskColorButton_BackColorChanged;
                        _control.OutlinesCheckBox.CheckedChanged -= OutlinesCheckBox_CheckedChanged;
                        OutlineWidthNotifier.SlackValueChanged -= OutlineWidthNotifier_SlackValueChanged;
                        _control.MaskCheckBox.CheckedChanged -= MaskCheckBox_CheckedChanged;
                        _control.Dispose();
                        _control = null;
                    }
            }
            base.Dispose(userCalled);
        }

        #endregion

    }
}
