/*
 * Builds the one processing task for an SSA job on one vessel. The proc def must carry exactly one
 * analyzed color channel, and the source image channel is derived from it. Three images are made
 * from that channel: a color range image, a single-plane color image loaded with the vessel's
 * unmixes and acquisition type, and a movie image. These go into an SsaTask together with the
 * identifier and the injected-image flag.
 */
using System.Linq;
using Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.SSA.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.SSA.Tasks;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.Processing.ProcessingJobs.Specs;
using Solletra.IncuCyte.Models.Domain.Planes;
using Solletra.IncuCyte.Models.Domain.Images.AcquisitionTypes.SSA;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.ChannelTypes;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.Loading;
using Solletra.IO;

namespace Solletra.IncuCyte.Models.Domain.Analysis.SSA.Jobs
{
    public class SsaJobTaskSpec : JobTaskSpec
    {
        private IScanVesselImageFactory ImageFactory { get; }
        
        public SsaJobTaskSpec(
            IScanVesselImageFactory aImageFactory,
            ImageAnalysisJobTaskSpecState aState, bool aRejectsInjectedImages) : 
            base(aState, aState.Identifier, aRejectsInjectedImages)
        {
            // Checked here because GetProcessingTask reads Services from the factory for every
            // image it creates.
            SnAssert.NotNull(aImageFactory);
            ImageFactory = aImageFactory;
        }
        
        public override JobTask GetProcessingTask(
            JobWideVesselSpec v, ProcDef procDef)
        {
            // A proc def of any other type throws InvalidCastException at this cast.
            var ssa = (SsaProcDef)procDef;
            // With zero channels, or with two or more, the assertion fails; First below relies on
            // exactly one.
            SnAssert.IsTrue(ssa.AnalyzedCoreColorChannels.Count() == 1);
            var alysChannelType = ssa.AnalyzedCoreColorChannels.First();
            var colorChannel = alysChannelType.GetSourceImageChannelType(ssa);
            var colorRangeImage = new SSAColorRangeImage(ImageFactory.Services, Identifier,
                IncuCyteConstants.PatientIORetrySpec, colorChannel.ShortDescription);
            // The same retry spec is shared by the loading context, the color image and the movie
            // image.
            var iRetrySpec0 = IncuCyteConstants.PatientIORetrySpec;
            var colorImageSetParams = ColorImageSetLoadingContext.CreateForAlysJobs(
                ImageFactory.Services, ssa, v.ColorUnmixes, v.AcquisitionType, Identifier, IcPlaneCode.Single.ToIcPlane(),
                iRetrySpec0);
            // The display name is the job type's name for the cube color this channel has in the
            // proc def's cube.
            var colorImage = colorChannel.CreateSinglePlaneImageType()
                .CreateColorImage(
                    ImageFactory.Services, colorImageSetParams, Identifier,
                    procDef.JobType.GetCubeColorDisplayName(colorChannel.CubeColor(procDef.Cube)),
                    iRetrySpec0, null
                );
            // The channel type is read from the color image just built, so the movie follows
            // whatever channel the color image ended up with.
            var movieImage =
                new SSAMovieImage(ImageFactory.Services, Identifier, iRetrySpec0,
                    colorImage.ImageType.ChannelType);
            return new SsaTask(Identifier, colorRangeImage, colorImage, movieImage, RejectsInjectedImages);
        }
    }
}
