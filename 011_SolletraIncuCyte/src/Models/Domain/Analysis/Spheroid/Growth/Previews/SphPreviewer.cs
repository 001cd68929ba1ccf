/*
 * Runs one spheroid growth preview on a single image stack. It loads the phase, bright-field and
 * color images the processing definition enables, wraps them in an SphTask and runs the task
 * processor. From a successful result it adds masks to a new ImageStack and sets background
 * previews. It then publishes a PreviewResult, clears the loaded image payloads and raises the
 * completion event. Cancellation is checked before each color load and around processing; a
 * cancelled run returns without a result, without clearing payloads and without the completion
 * event.
 */
using Solletra.Drawing.FreeImages;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Growth.Tasks;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Previews;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.SinglePlanes;
using Solletra.IncuCyte.Models.Domain.Images.PhaseImages.SinglePlanes;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.JobImages.Backgrounds;
using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Images;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.ImageTypes;
using Solletra.IncuCyte.Models.Domain.Acquisition;

namespace Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Growth.Previews
{
    public class SphPreviewer : BaseSphPreviewer
    {
        public SphPreviewer(IPreviewerServices aServices,
                            ITaskProcessorFactory aProcessorFactory,
                            IJobImageFactory aImageFactory,
			    IScanVesselImageServices scanVesselImageServices) :
            base(aServices, aProcessorFactory, aImageFactory, scanVesselImageServices)
        {
        }

        public override JobType JobType
        {
            get
            {
                return JobTypeCode.Spheroid.ToJobType();
            }
        }

        /// <summary>
        /// The direct cast throws InvalidCastException if the base configuration is not an
        /// SphTaskProcessorConfig.
        /// </summary>
        public new SphTaskProcessorConfig Config
        {
            get
            {
                return (SphTaskProcessorConfig)base.Config;
            }
        }

        /// <summary>
        /// Image loading and the later mask, background and cleanup steps all test the same ProcDef
        /// flags, which keeps each image variable non-null wherever it is used.
        /// </summary>
        protected override void PreviewStack(ProcDefImageStack stack)
        {
			// Optics for the output stack, which receives the mask images created below.
			ScanOpticsConfig optics = ScanVesselImageServices.GetScanOpticsConfig(stack.Identifier.VesselID);
            ImageStack resultStack = new ImageStack(stack, this.ImageStackSet.ImageSize, optics);

			AcquisitionTypeCode typeCode = stack.StackVessel.AcquisitionType.TypeCode;

            OnProcessingProgressChanged("Loading next task.", false);
            // Channels that are not analyzed stay null and reach SphTask as null.
            IPhaseContrastImage phase = null;
            BrightFieldSinglePlaneImage bfSinglePlane = null;
            BrightFieldZStandardDeviationImage bfStdDevImage = null;
            IColor1Image color1 = null;
            IColor2Image color2 = null;
            IColor3Image color3 = null;

            // The phase flag also covers bright-field, so three images load here: phase,
            // bright-field single plane and the bright-field Z standard deviation.
            if (Config.ProcDef.AnalyzesPhase)
            {
                OnProcessingProgressChanged("Loading Phase + Brightfield Image", false);
                phase = stack.Images.PhaseSinglePlane();
                phase.LoadImage();
                bfSinglePlane = stack.Images.BrightFieldSinglePlaneImage();
                bfSinglePlane.LoadImage();
                bfStdDevImage = stack.Images.BrightFieldZStandardDeviationImage();
                bfStdDevImage.LoadImage();
            }

            if (Config.ProcDef.AnalyzesColor1)
            {
                // Checked before each color load so that a cancel stops further disk loads.
                if (this.Cancelled == true)
                {
                    return;
                }
				string color1Name = Cube.Color1NameSafe(Config.ProcDef.Cube);
                OnProcessingProgressChanged("Loading {0} Image".FormatSafe(color1Name), false);
                color1 = stack.Images.C1SinglePlane();
                color1.LoadImage();
            }
            if (Config.ProcDef.AnalyzesColor2)
            {
                if (this.Cancelled == true)
                {
                    return;
                }
                string color2Name = Cube.Color2NameSafe(Config.ProcDef.Cube, true);
                OnProcessingProgressChanged("Loading {0} Image".FormatSafe(color2Name), false);
                color2 = stack.Images.C2SinglePlane();
                color2.LoadImage();
            }
            if (Config.ProcDef.AnalyzesColor3)
            {
                if (this.Cancelled == true)
                {
                    return;
                }

                string color3Name = Cube.Color3NameSafe(Config.ProcDef.Cube);
                OnProcessingProgressChanged("Loading {0} Image".FormatSafe(color3Name), false);
                color3 = stack.Images.C3SinglePlane();
                color3.LoadImage();
            }

            SphTask task = new SphTask(stack.Identifier, phase, bfSinglePlane, color1, color2, color3, bfStdDevImage, false);   // use everything that we've loaded

            OnProcessingProgressChanged("Processing Images", false);
            if (this.Cancelled == true)
            {
                return;
            }
			ScanOpticsConfig scanConfig = ScanVesselImageServices.GetScanOpticsConfig(task.Identifier.VesselID);
            // Checking Cancelled right after Process means a cancel raised during processing
            // discards the result.
            TaskProcessor.Process(task, null, scanConfig);
            if (this.Cancelled == true)
            {
                return;
            }

			JobTaskStatus status = task.Result.Status;

            // This is the same object as task.Result, so the background previews set below end up
            // in the PreviewResult.
            SphTaskResult taskResult = task.Result;
            // On failure, no masks or backgrounds are added, but a PreviewResult is still built
            // and reported below.
            if (status.Succeeded)
            {
                if (Config.ProcDef.AnalyzesPhase)
                {
                    // Uses phase.Info because the bright-field mask is tied to the phase image
                    // geometry.
                    SphBrightFieldMask mask = new SphBrightFieldMask(phase.Info, task.Result.Status, task.Result.ChannelTaskResults.BrightField, Config.ProcDef.Cube, new SphBrightFieldMaskType());
                    resultStack.Images.Add(mask);
                }

                if (Config.ProcDef.AnalyzesColor1)
                {
                    IColor1Image c1 = color1;
                    // A mask is produced only when the channel's mask flag is true; the background
                    // preview depends separately on background subtraction.
                    if (Config.ProcDef.AnalyzesC1MakesMask == true)
                    {
                        SphColor1Mask mask = new SphColor1Mask(c1.Info, task.Result);
                        resultStack.Images.Add(mask);
                    }
                    if (Config.ProcDef.EngineDef.ColorEngDefs.Color1.SegmentationDef.SegmentationType.BackSubOn)
                    {
                        // First() throws InvalidOperationException if the channel returned no
                        // background planes.
                        Fi16Gray background = task.Result.ChannelTaskResults.Color1.Background.First();
                        taskResult.PreviewC1Background = new C1BackgroundSinglePlaneImage(background);
                    }
                }

                if (Config.ProcDef.AnalyzesColor2)
                {
                    IColor2Image c2 = color2;
                    if (Config.ProcDef.AnalyzesC2MakesMask == true)
                    {
                        SphColor2Mask mask = new SphColor2Mask(c2.Info, task.Result);
                        resultStack.Images.Add(mask);
                    }
                    if (Config.ProcDef.EngineDef.ColorEngDefs.Color2.SegmentationDef.SegmentationType.BackSubOn)
                    {
                        Fi16Gray background = task.Result.ChannelTaskResults.Color2.Background.First();
                        taskResult.PreviewC2Background = new C2BackgroundSinglePlaneImage(background);
                    }
                }

                if (Config.ProcDef.AnalyzesColor3)
                {
                    IColor3Image c3 = color3;
                    if (Config.ProcDef.AnalyzesC3MakesMask == true)
                    {
                        SphColor3Mask mask = new SphColor3Mask(c3.Info, task.Result);
                        resultStack.Images.Add(mask);
                    }
                    if (Config.ProcDef.EngineDef.ColorEngDefs.Color3.SegmentationDef.SegmentationType.BackSubOn)
                    {
                        Fi16Gray background = task.Result.ChannelTaskResults.Color3.Background.First();
                        taskResult.PreviewC3Background = new C3BackgroundSinglePlaneImage(background);
                    }
                }
            }

            // Built for both successful and failed tasks, so callers must check the task status in
            // the result.
            var result = new PreviewResult(resultStack, stack.StackVessel.AcquisitionType, task.Result, Config.ProcDef.Cube);
            OnProcessingProgressChanged("Processing completed.", false);
            Add(result);

			// Resource Cleanup:
			// - Only clear out the images if not cancelled. 
			if (Config.ProcDef.AnalyzesPhase)
			{
				// Clearing happens after Add, so only the input pixel data is released; the result
				// keeps the output stack and task result.
				phase.ClearPayload();
			}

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

			// Raised last, after the result is added and the inputs are cleared.
			OnPreviewTaskCompleted(result);
        }
    }
}
