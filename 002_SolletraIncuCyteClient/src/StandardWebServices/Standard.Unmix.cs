using Solletra.IncuCyte.Models.Domain.Images.ColorImages.ChannelTypes;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.Unmixing;

namespace Solletra.IncuCyte.Client.StandardWebServices
{
    public partial class Standard
    {
        /// <summary>
        /// The two-colour form: c1Crosstalk is colour 2 leaking into colour 1, c2Crosstalk colour 1
        /// into colour 2 (the pairs UnmixPair reads back from a scan vessel).
        /// </summary>
        public SaveScanVesselUnmixResp SaveScanVesselUnmix(int vesselID, float c1Crosstalk, float c2Crosstalk)
        {
            return SaveScanVesselUnmix(vesselID, new[]
            {
                new VesselUnmixPairState(ColorChannelTypeCode.C1, ColorChannelTypeCode.C2, c1Crosstalk),
                new VesselUnmixPairState(ColorChannelTypeCode.C2, ColorChannelTypeCode.C1, c2Crosstalk)
            });
        }
    }
}
