/*
 * Runs a preview of a spontaneous synaptic activity analysis on one image stack at a time.
 * PreviewStack builds a display stack with the vessel's scan optics config and picks the color
 * image whose channel matches the single analyzed channel. It wraps that channel in range and
 * movie images, then hands an SsaTask to the base class's task processor. A cancellation check
 * between steps returns early, with no result added and no completion event. On success a mask
 * image built from the task result is appended before the result is published.
 */
using System.Linq;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Acquisition;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.SSA.Images;
using Solletra.IncuCyte.Models.Domain.Analysis.SSA.Tasks;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.AcquisitionTypes.SSA;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.ChannelTypes;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks;

namespace Solletra.IncuCyte.Models.Domain.Analysis.SSA.Previews
{
    public class SsaPreviewer : JobPreviewer
    {
        #region Constructors
        /// <summary>
        /// Passes the processor factory and previewer services to the base in the base
        /// constructor's parameter order; the scan vessel image services are kept here for optics
        /// lookups and image construction.
        /// </summary>
        public SsaPreviewer(IPreviewerServices aPreviewerServices, ITaskProcessorFactory aTaskProcessorFactory,
            IJobImageFactory aImageFactory, IScanVesselImageServices aScanVesselImageServices)
            : base(aTaskProcessorFactory, aPreviewerServices, aImageFactory)
        {
            ScanVesselImageServices = aScanVesselImageServices;
        }
        #endregion

        #region Supertype Overrides

        public override JobType JobType => JobTypeCode.Ssa.ToJobType();

        protected IScanVesselImageServices ScanVesselImageServices { get; private set; }

        /// <summary>
        /// Hides the base Config with a cast, so it throws InvalidCastException if the base holds
        /// any config other than SsaTaskProcessorConfig.
        /// </summary>
        public new SsaTaskProcessorConfig Config => (SsaTaskProcessorConfig)base.Config;

        protected override void PreviewStack(ProcDefImageStack stack)
        {
            // The optics config is fetched per stack by vessel ID and used twice: to size the
            // display stack and as the processing config passed to TaskProcessor.Process.
            var config = ScanVesselImageServices.GetScanOpticsConfig(stack.Identifier.VesselID);
            var imageStack = new ImageStack(stack, ImageStackSet.ImageSize, config);
            
            OnProcessingProgressChanged("Loading next task.", false);

            // Returning here skips Add and OnPreviewTaskCompleted, so a cancelled stack leaves no
            // partial result behind.
            if (Cancelled) return;

            var c1Label = Cube.Color1NameSafe(Config.ProcDef.Cube);
            OnProcessingProgressChanged($"Loading {c1Label} Image", false);

            var acquisitionType = AcquisitionTypeCode.SpontaneousSynapticActivity.ToAcquisitionType();
            // The lookup below assumes exactly one analyzed core channel; with several, only the
            // first would be previewed.
            SnAssert.IsTrue(Config.ProcDef.AnalyzedCoreColorChannels.Count() == 1);
            var analyzedCoreColorChannel = Config.ProcDef.AnalyzedCoreColorChannels.First();
            var colorChannelType = analyzedCoreColorChannel.GetSourceImageChannelType(Config.ProcDef);
            // First throws InvalidOperationException when no image in the stack has the analyzed
            // channel type, and the 'as' cast gives null if the match is not a ColorImage.
            var c1 = stack.Images.Where(i=>i.ImageType.ChannelType.Code == colorChannelType.Code ).First() as ColorImage;
            var movie = new SSAColorRangeImage(ScanVesselImageServices, stack.Identifier,
                IncuCyteConstants.ImpatientIORetrySpec,
                colorChannelType.ShortDescription,
                new ProcDefImageUseConfig(true, null));
            SSAMovieImage movie1 = new SSAMovieImage(ScanVesselImageServices, stack.Identifier,
                IncuCyteConstants.ImpatientIORetrySpec,
                colorChannelType,
                new ProcDefImageUseConfig(true, null));

            // The task gets the range image, the matched color image and the movie image; the same
            // task object is read back below through task.Result.
            var task = new SsaTask(stack.Identifier, movie, c1, movie1, false);

            OnProcessingProgressChanged("Processing Images", false);

            if (Cancelled) return;

            TaskProcessor.Process(task, null, config);

            if (Cancelled) return;
            var status = task.Result.Status;
            var jobResult = task.Result;
            PreviewResult result;
            // The mask is added only when processing succeeded; a failed result is still wrapped,
            // added and reported, just without a mask image.
            if(status.Succeeded)
            {
                var image = c1;
                var mask = analyzedCoreColorChannel.CreateSsaMaskType()
                    .CreateMaskImage(image.Info, task.Result);
                imageStack.Images.Add(mask);
            }
            result = new PreviewResult(imageStack, stack.StackVessel.AcquisitionType, task.Result, Config.ProcDef.Cube);

            OnProcessingProgressChanged("Processing Completed", false);

            Add(result);
            // The range image's payload is released after the result is stored and before
            // completion is raised, so listeners get a result whose range image has been cleared.
            movie.ClearPayload();
            OnPreviewTaskCompleted(result);
        }

        

        #endregion
    }
}
