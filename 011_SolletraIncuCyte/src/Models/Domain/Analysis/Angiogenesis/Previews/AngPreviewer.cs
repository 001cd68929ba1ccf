/*
 * Runs one angiogenesis preview for a single image stack. It loads the stack with the vessel's
 * scan optics, finds the tube colour image and, if nucleus analysis is on, the nucleus image. Both
 * are given to an `AngTask` and run through the task processor. On success it adds tube, skeleton
 * and nucleus masks to the stack and sets the preview background images. It then wraps everything
 * in a `PreviewResult`, adds that result, clears the loaded pixel data and raises the completion
 * event. Each cancellation check returns at once, with no result added and no completion event.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.Angiogenesis.Images;
using Solletra.IncuCyte.Models.Domain.Analysis.Angiogenesis.Tasks;
using Solletra.IncuCyte.Models.Domain.Analysis.Previews;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.JobImages.Backgrounds;
using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks;
using Solletra.IncuCyte.Models.Devices.Optics;
using System.Linq;
using Solletra.Drawing.DataBackedImages;
using Solletra.Drawing.FreeImages;

namespace Solletra.IncuCyte.Models.Domain.Analysis.Angiogenesis.Previews
{
    /// <summary>
    /// Angiogenesis version of the job previewer. All of its work for one stack is in
    /// `PreviewStack`.
    /// </summary>
    public class AngPreviewer : JobPreviewer
    {
        /// <summary>
        /// The base takes the processor factory before the services, which is the reverse of this
        /// constructor's parameter order.
        /// </summary>
        public AngPreviewer(IPreviewerServices aServices, ITaskProcessorFactory aProcessorFactory, IJobImageFactory aImageFactory, IScanVesselImageServices aScanVesselImageServices) : base(aProcessorFactory, aServices, aImageFactory)
        {
            ScanVesselImageServices = aScanVesselImageServices;
        }

        public override JobType JobType
        {
            get { return JobTypeCode.Angiogenesis.ToJobType(); }
        }

        /// <summary>
        /// The cast throws `InvalidCastException` if the base holds a config of another type.
        /// </summary>
        public AngTaskProcessorConfig Config
        {
            get { return (AngTaskProcessorConfig)base.Config; }
        }

        public IScanVesselImageServices ScanVesselImageServices { get; private set; }

        protected override void PreviewStack(ProcDefImageStack aStack)
        {
            // The optics config is fetched here for loading the stack and fetched again for the
            // processor call below.
            var scanOpticsConfig = ScanVesselImageServices.GetScanOpticsConfig(aStack.Identifier.VesselID);
            // Load image stack
            var stack = new ImageStack(aStack, ImageStackSet.ImageSize, scanOpticsConfig);

            OnProcessingProgressChanged("Loading next task.", false);

            // Set up tube image
            var tube_channel = Config.ProcDef.TubeCubeColor;

            // `Single` throws if no colour image, or more than one, matches the tube channel code.
            var tube_image = stack.Images.OfType<IColorImage>().Where(image => image.ImageType.ChannelType.Code == tube_channel.ChannelType.Code).Single();
            OnProcessingProgressChanged("Loading {0} Image (tube source)".FormatSafe(JobType.GetCubeColorDisplayName(tube_channel)), false);
            // Pixel data is loaded here and released by `ClearPayload` near the end.
            tube_image.LoadImage();

            // Set up nucleus image
            IColorImage nucleus_image = null;
            // When nucleus analysis is off, `nucleus_image` stays null and the task receives null
            // for it.
            if (Config.ProcDef.NucleusOn)
            {
                if (Cancelled) return;

                var nucleus_channel = Config.ProcDef.NucleusCubeColor;
                nucleus_image = stack.Images.OfType<IColorImage>().Where(image => image.ImageType.ChannelType.Code == nucleus_channel.ChannelType.Code).Single();
                OnProcessingProgressChanged("Loading {0} Image (nucleus source)".FormatSafe(JobType.GetCubeColorDisplayName(nucleus_channel)), false);
                nucleus_image.LoadImage();
            }
            var task = new AngTask(aStack.Identifier, tube_image, nucleus_image, false);

            OnProcessingProgressChanged("Processing Images", false);
            if (Cancelled) return;
            // Processing fills `task.Result`, which every step after this reads.
            TaskProcessor.Process(task, null, ScanVesselImageServices.GetScanOpticsConfig(task.Identifier.VesselID));
            if (Cancelled) return;

            var task_result_status = task.Result.Status;
            var task_result = task.Result;
            PreviewResult result;

            // On failure, no masks or backgrounds are added, but a result is still built and
            // reported with the failed task result.
            if (task_result_status.Succeeded)
            {
                // Create result images
                var tube_mask_image = new AngTubeMask(tube_image.Info, task.Result);
                // Masks are added to the stack's image list so the `PreviewResult` built from the
                // stack carries them.
                stack.Images.Add(tube_mask_image);

                var seg_mask_imagc = new AngSkeletonMask(tube_image.Info, task.Result);
                stack.Images.Add(seg_mask_imagc);

                // Add seg background sub backgrounds if we have any
                if (Config.ProcDef.EngineDef.SegmentationDef.SegmentationType.BackSubOn)
                {
                    var back_image = task.Result.ChannelTaskResults.Tube.Background.First();

                    if (Config.ProcDef.IsC1TubeChannel)
                    {
                        task_result.PreviewC1Background = new C1BackgroundSinglePlaneImage(back_image);
                    }
                    else if (Config.ProcDef.IsC2TubeChannel)
                    {
                        task_result.PreviewC2Background = new C2BackgroundSinglePlaneImage(back_image);
                    }
                    else if (Config.ProcDef.IsC3TubeChannel)
                    {
                        task_result.PreviewC3Background = new C3BackgroundSinglePlaneImage(back_image);
                    }
                    else
                    {
                        throw new UnexpectedCaseException();
                    }
                }

                if (Config.ProcDef.NucleusOn)
                {
                    var nucleus_mask_image = new AngNucleusMask(nucleus_image.Info, task.Result);
                    stack.Images.Add(nucleus_mask_image);

                    // Add seg nuc background sub backgrounds if we have any
                    if (Config.ProcDef.EngineDef.Nucleus.SegmentationDef.SegmentationType.BackSubOn)
                    {
                        // The nucleus background is chosen the same way from the nucleus channel,
                        // and this happens after the tube background has been set.
                        var back_image = task.Result.ChannelTaskResults.Nucleus.Background.First();

                        if (Config.ProcDef.IsC1NucleusChannel)
                        {
                            task_result.PreviewC1Background = new C1BackgroundSinglePlaneImage(back_image);
                        }
                        else if (Config.ProcDef.IsC2NucleusChannel)
                        {
                            task_result.PreviewC2Background = new C2BackgroundSinglePlaneImage(back_image);
                        }
                        else if (Config.ProcDef.IsC3NucleusChannel)
                        {
                            task_result.PreviewC3Background = new C3BackgroundSinglePlaneImage(back_image);
                        }
                        else
                        {
                            throw new UnexpectedCaseException();
                        }
                    }
                }
            }

            // The result is built for both successful and failed tasks.
            result = new PreviewResult(stack, aStack.StackVessel.AcquisitionType, task_result, Config.ProcDef.Cube);

            OnProcessingProgressChanged("Processing completed.", false);

            Add(result);

            // `ClearPayload` runs only after `Add(result)`. The images themselves stay in the
            // stack, and only their loaded data is released.
            tube_image.ClearPayload();
            if (Config.ProcDef.NucleusOn)
            {
                nucleus_image.ClearPayload();
            }

            OnPreviewTaskCompleted(result);
        }
    }
}
