/*
 * Color-1 preprocessed image for the Color1Top channel; both construction paths fix its image type
 * to ChemoColor1TopPreProcImageType.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.ImageTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.Tasks;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Devices.Optics;

namespace Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.Images
{
    public class ChemoColor1TopPreProcImage : ChemoC1PreProcImage
    {
        public ChemoColor1TopPreProcImage(IChemoImageServices aServices, JobTaskIdentifier aIdentifier) :
            base(aServices, aIdentifier, new ChemoColor1TopPreProcImageType())
        { }

        /// <summary>
        /// The base refuses a result whose status has not succeeded, then keeps the first
        /// preprocessed image of the Color1Top channel result.
        /// </summary>
        public ChemoColor1TopPreProcImage(ScanVesselImageInfo aSourceInfo, ChemoTaskResult aColorResult, CubeColor aCubeColor) :
            base(aSourceInfo, aColorResult.Status, aColorResult.ChannelTaskResults.Color1Top, new ChemoColor1TopPreProcImageType(), aCubeColor)
        {

        }
    }
}
