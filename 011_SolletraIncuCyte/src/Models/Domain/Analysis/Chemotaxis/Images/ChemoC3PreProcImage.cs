/*
 * Binds the chemotaxis preprocessed image to the third color channel. Both the task-result
 * constructor and the deferred load path use Color3ChannelType, and the class is exposed as a
 * blender color-3 image.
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
    public abstract class ChemoC3PreProcImage : ChemoColorPreProcImage, IBlenderColor3Image
    {
        protected ChemoC3PreProcImage(IChemoImageServices aServices, JobTaskIdentifier aIdentifier, ChemoC3PreProcImageType aImageType) :
            base(aServices, aIdentifier, aImageType)
        {
        }

        /// <summary>
        /// The base throws InvalidOperationException unless the status succeeded, and it keeps the
        /// first preprocessed image of the given channel result.
        /// </summary>
        protected ChemoC3PreProcImage(ScanVesselImageInfo aSourceInfo, JobTaskStatus aStatus,
            ColorAlysChannelTaskResult<IBasicColorObject, IBasicColorMetrics> aColorResult, ChemoC3PreProcImageType aImageType, CubeColor aCubeColor) :
            base(aSourceInfo, aStatus, aColorResult, aImageType, new Color3ChannelType(), aCubeColor)
        {
        }

        /// <summary>
        /// A new Color3ChannelType is returned on every call, for use when load methods apply color
        /// metadata.
        /// </summary>
        protected override ColorChannelType GetColorChannelType()
        {
            return new Color3ChannelType();
        }

        /// <summary>
        /// Blend binding is allowed only while no load exception is recorded.
        /// </summary>
        public bool IsBlendEngineBindLegal => !HasLoadException;
    }
}
