/*
 * Binds the chemotaxis preprocessed image to the first color channel. Subclasses report
 * Color1ChannelType both when built from a finished task result and when they load their payload
 * later. The class is also exposed as a blender color-1 image.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.ImageTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.TaskResults;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.ChannelTypes;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor;
using Solletra.IncuCyte.Models.Devices.Optics;

namespace Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.Images
{
    public abstract class ChemoC1PreProcImage : ChemoColorPreProcImage,  IBlenderColor1Image
    {
        protected ChemoC1PreProcImage(IChemoImageServices aServices, JobTaskIdentifier aIdentifier, ChemoC1PreProcImageType aImageType) :
            base(aServices, aIdentifier,aImageType)
        {
        }

        protected ChemoC1PreProcImage(ScanVesselImageInfo aSourceInfo, JobTaskStatus aStatus,
            ColorAlysChannelTaskResult<IBasicColorObject, IBasicColorMetrics> aColorResult, ChemoC1PreProcImageType aImageType, CubeColor aCubeColor) : base(aSourceInfo, aStatus, aColorResult, aImageType, new Color1ChannelType(), aCubeColor)
        {
        }

        /// <summary>
        /// Each call returns a fresh Color1ChannelType; both base load paths ask for it before
        /// applying color metadata.
        /// </summary>
        protected override ColorChannelType GetColorChannelType()
        {
            return new Color1ChannelType();
        }

        /// <summary>
        /// Binding is refused once a load exception has been recorded.
        /// </summary>
        public bool IsBlendEngineBindLegal => !HasLoadException;
    }
}
