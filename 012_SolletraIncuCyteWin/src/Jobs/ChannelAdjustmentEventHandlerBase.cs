using Solletra.FlowControl;
using Solletra.IncuCyte.Win.Imaging.ImageCollections;

namespace Solletra.IncuCyte.Win.Jobs
{
	/// <summary>
    /// Base class for all the channel adjustment eventhandlers, which will manage the control events
    /// and call the corresponding ImageBlendingControlController methods.  Also handles muting and
    /// disposing.
    /// </summary>
	public abstract class ChannelAdjustmentEventHandlerBase : DisposableBase
	{
        /// <summary>
        /// The binding muteable (used throughout Control code to mute events that would result in a jobevent that would
        /// then update this control, etc.)
        /// </summary>
        protected IReadOnlyMuteable BindingMuteable { get; private set; }
        /// <summary>
        /// Reference to the controller
        /// </summary>
        protected IImageBlendingControlController Controller { get; private set; }
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="aController">controller</param>
        /// <param name="aBindingMuteable">inbound Muteable for response when errent should mute control changing events</param>
        protected ChannelAdjustmentEventHandlerBase(IReadOnlyMuteable aBindingMuteable, IImageBlendingControlController aController)
        {
            // Only the controller is asserted here; the muteable may arrive null from this base,
            // and derived handlers that read IsMuted depend on callers passing one.
            SnAssert.NotNull(aController);
            Controller = aController;
            BindingMuteable = aBindingMuteable;
        }

        /// <summary>
        /// Does nothing by default; handlers with an on/off checkbox override it to switch their
        /// channel off before an image adjustment.
        /// </summary>
        public virtual void DisableForAdjustImage()
        {
        }

        /// <summary>
        /// Does nothing by default; overrides switch the channel back on, and only when its control
        /// is enabled.
        /// </summary>
        public virtual void PreEnableForAdjustImage()
        {
        }
	}
}
