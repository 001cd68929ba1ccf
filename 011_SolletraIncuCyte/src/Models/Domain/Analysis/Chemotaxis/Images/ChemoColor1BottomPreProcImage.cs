/*
 * Color-1 preprocessed image for the Color1Bottom channel; its image type is fixed to
 * ChemoColor1BottomPreProcImageType in both construction paths.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.ImageTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.Tasks;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Devices.Optics;

namespace Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.Images
{
    public class ChemoColor1BottomPreProcImage : ChemoC1PreProcImage
    {
        public ChemoColor1BottomPreProcImage(IChemoImageServices aServices, JobTaskIdentifier aIdentifier) :
            base(aServices, aIdentifier, new ChemoColor1BottomPreProcImageType())
        { }

        /// <summary>
        /// The base throws unless the result status succeeded, then keeps the first preprocessed
        /// image of the Color1Bottom channel result together with the cube color.
        /// </summary>
        public ChemoColor1BottomPreProcImage(ScanVesselImageInfo aSourceInfo, ChemoTaskResult aColorResult, CubeColor aCubeColor) :
            base(aSourceInfo, aColorResult.Status, aColorResult.ChannelTaskResults.Color1Bottom, new ChemoColor1BottomPreProcImageType(), aCubeColor)
        {

        }

    }
}
