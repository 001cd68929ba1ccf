using System;
using Solletra.Eventing.EventArguments;
using Solletra.FlowControl;
using Solletra.Win.Forms.SlackNotifiers;
using Solletra.IncuCyte.Win.Imaging.ImageCollections;

namespace Solletra.IncuCyte.Win.Jobs
{
    /// <summary>
    /// Handles the behaviors fo the mask control used in the Blending tab
    /// </summary>
    public class SkeletonMaskAdjustmentEventHandler : ChannelAdjustmentEventHandlerBase
    {
        #region Members

        private SkeletonMaskAdjustmentControl _control;

        #endregion

        #region Constructor and Event Handlers

        public SkeletonMaskAdjustmentEventHandler(SkeletonMaskAdjustmentControl control, IReadOnlyMuteable aBindingMuteable, IImageBlendingControlController aController)
            : base(aBindingMuteable, aController)
        {
            _control = control;
            // The colour button's event carries no arguments, so the handler signature takes none.
            _control.MaskColorButton.ColorChanged += MaskColorButton_BackColorChanged;
            _control.MaskCheckBox.CheckedChanged += MaskCheckBox_CheckedChanged;
        }

        private void MaskCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Ignored while the binding is muted, so programmatic updates from the job do not
            // re-enter the controller.
            if (BindingMuteable.IsMuted)
                return;
            Controller.MaskEnabledChanged(_control, e);
        }

        private void MaskColorButton_BackColorChanged()
        {
            if (BindingMuteable.IsMuted)
                return;
            Controller.MaskColorButtonChanged(_control);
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
            if (!IsDisposed)
            {
                // Unhooking happens only on an explicit Dispose; the null check together with
                // clearing the field makes repeated calls harmless.
                if (userCalled)
                    if (_control != null)
                    {
                        _control.MaskColorButton.ColorChanged -= MaskColorButton_BackColorChanged;
                        _control.MaskCheckBox.CheckedChanged -= MaskCheckBox_CheckedChanged;
                        // The handler owns its control and disposes it along with itself.
                        _control.Dispose();
                        _control = null;
                    }
            }
            base.Dispose(userCalled);
        }

        #endregion
    }
}
