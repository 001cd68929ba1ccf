namespace Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Images.Payloads
{
    using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Tasks;
    using Solletra.IncuCyte.Models.Domain.Jobs;

    /// <summary>
    /// This is the public payload type object used to marshal a Spheroid BrightField Mask
    /// </summary>
    public class SphBrightFieldMaskPayload : JobImagePayloadLite
    {
        /// <summary>
        /// A parameterless constructor is kept so the serializer can create the payload.
        /// </summary>
        public SphBrightFieldMaskPayload()
        {
        }

        /// <summary>
        /// This holds the bright-field task result in place of the colour result.
        /// </summary>
        public SphBrightFieldChannelTaskResultState TaskResult;
    }
}
