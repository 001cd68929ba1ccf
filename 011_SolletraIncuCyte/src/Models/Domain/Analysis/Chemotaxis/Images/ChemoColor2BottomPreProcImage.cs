/*
 * Color-2 preprocessed image for the Color2Bottom channel; both construction paths fix its image
 * type to ChemoColor2BottomPreProcImageType.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.ImageTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.Tasks;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Devices.Optics;

namespace Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.Images
{
    public class ChemoColor2BottomPreProcImage : ChemoC2PreProcImage
    {
        /// <summary>
        /// The services object must also implement IChemoImageServices; otherwise the explicit cast
        /// throws InvalidCastException during construction.
        /// </summary>
        public ChemoColor2BottomPreProcImage(IJobImageServices aServices, JobTaskIdentifier aIdentifier) :
            base((IChemoImageServices)aServices, aIdentifier, new ChemoColor2BottomPreProcImageType())
        { }

        /// <summary>
        /// Refused by the base unless the status succeeded; keeps the first preprocessed image of
        /// the Color2Bottom result.
        /// </summary>
        public ChemoColor2BottomPreProcImage(ScanVesselImageInfo aSourceInfo, ChemoTaskResult aColorResult, CubeColor aCubeColor) :
            base(aSourceInfo, aColorResult.Status, aColorResult.ChannelTaskResults.Color2Bottom, new ChemoColor2BottomPreProcImageType(), aCubeColor)
        {

        }

    }
}
