/*
 * Runs a preview of subpopulation analysis for one image stack. It always loads the phase image,
 * then each color channel the proc def analyzes, builds a SubPopTask and runs it through the task
 * processor. On success it adds a phase mask and any background-subtraction previews. It then
 * wraps everything in a PreviewResult, adds it, frees the loaded image payloads and raises the
 * completion event. Cancellation is checked between steps, and an early return leaves no result
 * added.
 */
using Solletra;
using Solletra.Diagnostics;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.NonAdherent.Tasks;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Images;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Tasks;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.SinglePlanes;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.JobImages.Backgrounds;
using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Previews;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Jobs;

namespace Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.NonAdherent.Previews
{
    public class SubPopPreviewer : JobPreviewer, ISubPopPreview
    {
        public override JobType JobType => JobTypeCode.SubPopulation.ToJobType();
        public IScanVesselImageServices ScanVesselImageServices { get; private set; }

        /// <summary>
        /// The cast throws if the base was configured with anything other than a
        /// SubPopTaskProcessorConfig.
        /// </summary>
        public SubPopTaskProcessorConfig Config => (SubPopTaskProcessorConfig)base.Config;

        public SubPopPreviewer(IPreviewerServices aServices, ITaskProcessorFactory aProcessorFactory, IJobImageFactory aImageFactory, IScanVesselImageServices scanVesselImageServices )
            : base(aProcessorFactory, aServices, aImageFactory)
        {
            this.ScanVesselImageServices = scanVesselImageServices; 
        }
        

        protected override void PreviewStack(ProcDefImageStack stack)
        {
            // The optics config comes from the stack's vessel. The ImageStack built here collects
            // output images such as the phase mask.
            Models.Devices.Optics.ScanOpticsConfig scanOpticsConfig = this.ScanVesselImageServices.GetScanOpticsConfig(stack.Identifier.VesselID);
            var imageStack = new ImageStack(stack, ImageStackSet.ImageSize, scanOpticsConfig);

            OnProcessingProgressChanged("Loading next task.", false);
            // Color variables stay null for channels that are not analyzed, and SubPopTask
            // receives those nulls as they are.
            IPhaseContrastImage phase = null;
            IColor1Image color1 = null;
            IColor2Image color2 = null;
            IColor3Image color3 = null;

            OnProcessingProgressChanged("Loading Phase Image", false);
            // Phase is loaded unconditionally and before any cancellation check, because every
            // preview needs it.
            var phaseImage = stack.Images.PhaseSinglePlane();
            phaseImage.LoadImage();
            phase = phaseImage;

            if (Config.ProcDef.AnalyzesColor1)
            {
                // Each color checks for cancellation before loading, so a cancel stops further
                // image loads.
                if (Cancelled)
                    return;

                string c0_name = Models.Devices.Optics.Cube.Color1NameSafe(Config.ProcDef.Cube);
                OnProcessingProgressChanged($"Loading {c0_name} Image", false);
                IColor1Image c0_image = stack.Images.C1SinglePlane();
                c0_image.LoadImage();
                color1 = c0_image;
            }
            if (Config.ProcDef.AnalyzesColor2)
            {
                if (Cancelled)
                    return;

                string c1_name = Models.Devices.Optics.Cube.Color2NameSafe(Config.ProcDef.Cube, true);
                OnProcessingProgressChanged($"Loading {c1_name} Image", false);
                Color2SinglePlaneImage c1_image = stack.Images.C2SinglePlane();
                c1_image.LoadImage();
                color2 = c1_image;
            }
            if (Config.ProcDef.AnalyzesColor3)
            {
                if (Cancelled)
                    return;

                string c2_name = Models.Devices.Optics.Cube.Color3NameSafe(Config.ProcDef.Cube);
                OnProcessingProgressChanged($"Loading {c2_name} Image", false);
                Color3SinglePlaneImage c2_image = stack.Images.C3SinglePlane();
                c2_image.LoadImage();
                color3 = c2_image;
            }

            // The task carries the stack identifier and whichever images were loaded above.
            var tTask = new SubPopTask(stack.Identifier, phase, color1, color2, color3, false);

            OnProcessingProgressChanged("Processing Images", false);
            if (Cancelled)
                return;

            // The processor fills tTask.Result, which everything below reads.
            TaskProcessor.Process(tTask, null, ScanVesselImageServices.GetScanOpticsConfig(tTask.Identifier.VesselID));

            if (Cancelled)
                return;

            JobTaskStatus status = tTask.Result.Status;
            // taskResult is the same object as tTask.Result, so the preview backgrounds set below
            // travel into the PreviewResult.
            SubPopTaskResult taskResult = tTask.Result;

            if (status.Succeeded)
            {
                // The phase mask is added only when the task succeeded. A failed task still
                // produces a result below, just without output images.
                var aPhase = new SubPopPhaseMask(phase.Info, tTask.Result);
                imageStack.Images.Add(aPhase);

                if (Config.ProcDef.AnalyzesColor1)
                {
                    // A background preview is made only when that color's segmentation has
                    // background subtraction on. First takes the first image of the background
                    // list and throws if the list is empty.
                    if (Config.ProcDef.EngineDef.ColorEngDefs.Color1.SegmentationDef.SegmentationType.BackSubOn)
                    {
                        Solletra.Drawing.FreeImages.Fi16Gray ibackground = tTask.Result.ChannelTaskResults.Color1.Background.First();

                        taskResult.PreviewC1Background = new C1BackgroundSinglePlaneImage(ibackground);
                    }
                }
                if (Config.ProcDef.AnalyzesColor2)
                {
                    if (Config.ProcDef.EngineDef.ColorEngDefs.Color2.SegmentationDef.SegmentationType.BackSubOn)
                    {
                        Solletra.Drawing.FreeImages.Fi16Gray ibackground = tTask.Result.ChannelTaskResults.Color2.Background.First();

                        taskResult.PreviewC2Background = new C2BackgroundSinglePlaneImage(ibackground);
                    }
                }
                if (Config.ProcDef.AnalyzesColor3)
                {
                    if (Config.ProcDef.EngineDef.ColorEngDefs.Color3.SegmentationDef.SegmentationType.BackSubOn)
                    {
                        Solletra.Drawing.FreeImages.Fi16Gray ibackground = tTask.Result.ChannelTaskResults.Color3.Background.First();
                        taskResult.PreviewC3Background = new C3BackgroundSinglePlaneImage(ibackground);
                    }
                }
            }

            // Built whether or not processing succeeded. The status inside the task result tells
            // the consumer which case applies.
            var result = new Models.Domain.Jobs.PreviewResult(imageStack, stack.StackVessel.AcquisitionType, tTask.Result, Config.ProcDef.Cube);

            OnProcessingProgressChanged("Processing completed.", false);
            Add(result);
            // Payloads are freed only after the result is added. Each color is guarded by the same
            // flag that loaded it, so only loaded images are cleared.
            phase.ClearPayload();
            if (Config.ProcDef.AnalyzesColor1)
            {
                color1.ClearPayload();
            }
            if (Config.ProcDef.AnalyzesColor2)
            {
                color2.ClearPayload();
            }
            if (Config.ProcDef.AnalyzesColor3)
            {
                color3.ClearPayload();
            }

            // The completion event fires last, after the result is stored and memory released.
            this.OnPreviewTaskCompleted(result);
        }
    }
}
