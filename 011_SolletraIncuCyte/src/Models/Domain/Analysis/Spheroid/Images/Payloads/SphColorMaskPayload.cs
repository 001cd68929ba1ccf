namespace Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Images.Payloads
{
    using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Tasks;
    using Solletra.IncuCyte.Models.Domain.Jobs;

    /// <summary>
    /// This is the general payload type object that is utilized to serialize/unserialize
    /// the results of a spheroid color image analysis/segmentation task (for example C1 or C2 mask)
    /// </summary>
    public class SphColorMaskPayload : JobImagePayloadLite
    {
        #region PROPERTIES

        // Task Result

        /// <summary>
        /// Task result
        /// </summary>
        public SphColorChannelTaskResultState TaskResult;

        #endregion PROPERTIES
    }
}
