/*
 * Couples one channel adjustment control with the event handler that drives it, so the two can be
 * stored and passed around together.
 */
using Solletra.IncuCyte.Win.Imaging;

namespace Solletra.IncuCyte.Win.Jobs
{
    public class ChannelControlHandlerPair
    {
        public ChannelControlHandlerPair(AdjustImageChannelImageControlBase adjustmentControl, ChannelAdjustmentEventHandlerBase eventHandler)
        {
            // Asserts that both arguments are non-null before storing them.
            SnAssert.NotNull(adjustmentControl, eventHandler);
            AdjustmentControl = adjustmentControl;
            EventHandler = eventHandler;
        }

        public AdjustImageChannelImageControlBase AdjustmentControl { get; protected set; }
        public ChannelAdjustmentEventHandlerBase EventHandler { get; protected set; }
    }
}
