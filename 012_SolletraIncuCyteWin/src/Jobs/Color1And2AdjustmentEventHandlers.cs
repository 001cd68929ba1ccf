#region DATA

using System;
using System.Windows.Forms;
using Solletra.FlowControl;
using Solletra.IncuCyte.Win.Imaging.ImageCollections;

#endregion

// ReSharper disable once CheckNamespace
namespace Solletra.IncuCyte.Win.Jobs
{
    /// <summary>
    ///   Color 1 color adjustment event handler.
    /// </summary>
    public class Color1AdjustmentEventHandler : ColorAdjustmentEventHandler
    {
        #region INITIALIZE THIS CLASS

        /// <summary>
        ///   Initialize the new instance of class 
        ///   <see cref="Color1AdjustmentEventHandler"/>.
        /// </summary>
        public Color1AdjustmentEventHandler(
            ColorImageAdjustmentControlContainer controlContainer,
            ColorImageChannelImageAdjustmentControl aControl,
            IReadOnlyMuteable aBindingMuteable,
            IImageBlendingControlController aController) :
            base(controlContainer, aControl, aBindingMuteable, aController)
        {
        }

        #endregion

        #region Protected Methods

        /// <summary>
        ///   Handle the color auto scale change for a specific control.
        /// </summary>
        /// <param name="control">
        ///   Targeted adjustment control.
        /// </param>
        /// <param name="args">
        ///   Event arguments.
        /// </param>
        protected override void ColorAutoScaleChanged(
            ColorImageChannelImageAdjustmentControl control, EventArgs args)
        {
            // Pass the auto scale change on to the controller.
            Controller.Color1AutoScaleChanged(control, ControlContainer.ImageType, args);
        }

        /// <summary>
        ///   Handle the color background subtraction change.
        /// </summary>
        /// <param name="control">
        ///   Affected control container.
        /// </param>
        /// <param name="args">
        ///   Event arguments.
        /// </param>
        protected override void ColorBackSubChanged(
            ColorImageAdjustmentControlContainer control, EventArgs args)
        {
            // Update controller on background subtraction update.
            Controller.Color1BackSubChanged(ControlContainer, args);
        }
        #endregion
    }

    /// <summary>
    ///   Color 2 color adjustment event handler.
    /// </summary>
    public class Color2AdjustmentEventHandler : ColorAdjustmentEventHandler
    {
        #region INITIALIZE THIS CLASS

        /// <summary>
        ///   Initialize the new instance of class 
        ///   <see cref="Color2AdjustmentEventHandler"/>.
        /// </summary>
        public Color2AdjustmentEventHandler(
            ColorImageAdjustmentControlContainer controlContainer,
            ColorImageChannelImageAdjustmentControl aControl,
            IReadOnlyMuteable aBindingMuteable, 
            IImageBlendingControlController aController) :
            base(controlContainer, aControl, aBindingMuteable, aController)
        {
        }
        #endregion

        #region Protected Methods
        /// <summary>
        ///   Handle the color auto scale change for a specific control.
        /// </summary>
        /// <param name="control">
        ///   Targeted adjustment control.
        /// </param>
        /// <param name="args">
        ///   Event arguments.
        /// </param>
        protected override void ColorAutoScaleChanged(
            ColorImageChannelImageAdjustmentControl control, EventArgs args)
        {
            // Pass the auto scale change on to the controller.
            Controller.Color2AutoScaleChanged(control, ControlContainer.ImageType, args);
        }

        /// <summary>
        ///   Handle the color background subtraction change.
        /// </summary>
        /// <param name="control">
        ///   Affected control container.
        /// </param>
        /// <param name="args">
        ///   Event arguments.
        /// </param>
        protected override void ColorBackSubChanged(
            ColorImageAdjustmentControlContainer control, EventArgs args)
        {
            // Update controller on background subtraction update.
            Controller.Color2BackSubChanged(ControlContainer, args);
        }
        #endregion
    }
}
