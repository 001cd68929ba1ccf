#region DATA


#endregion

// ReSharper disable once CheckNamespace
namespace Solletra.IncuCyte.Win.Jobs
{
    /// <summary>
    ///   Mask channel adjustment control handler pair.
    /// </summary>
    public class MaskChannelControlHandlerPair : ChannelControlHandlerPair
    {
        #region INITIALIZE THIS CLASS

        /// <summary>
        ///   Initialize the new instance of class 
        ///   <see cref="MaskChannelControlHandlerPair"/>.
        /// </summary>
        public MaskChannelControlHandlerPair(
            MaskImageChannelImageAdjustmentControl adjustmentControl, 
            MaskAdjustmentEventHandler eventHandler) : 
            base(adjustmentControl, eventHandler)
        {
        }
        #endregion
    }
}
