/*
 * Builds the preview for one NeuroTrack image stack. It loads the input images for whichever
 * channels the job's definition enables (phase neurites, color neurites, nucleus) and wraps them
 * in an NtTask. The task then runs through the task processor, and on success the result becomes
 * mask images and background previews. Last, it publishes a PreviewResult, frees the loaded image
 * payloads and raises the completion event. The training hooks pass through to the same processor
 * and to the definition's stack sets.
 */
using System;
using System.Linq;
using Solletra.IncuCyte.Models.Domain.Analysis.NeuroTrack.Tasks;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.JobImages.Backgrounds;
using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks;
using Solletra.IncuCyte.Models.Domain.Analysis.NeuroTrack.Images;
using Solletra.IncuCyte.Models.Devices.Optics;

namespace Solletra.IncuCyte.Models.Domain.Analysis.NeuroTrack.Previews
{
    public class NtPreviewer : JobPreviewer
    {
        public NtPreviewer(IPreviewerServices aServices, ITaskProcessorFactory aProcessorFactory,
            IJobImageFactory aImageFactory, IScanVesselImageServices scanVesselImageServices)
            : base(aProcessorFactory, aServices, aImageFactory)
        {
            this.ScanVesselImageServices = scanVesselImageServices;
        }

        public override JobType JobType
        {
            get
            {
                return JobTypeCode.NeuroTrack.ToJobType();
            }
        }
        
        public IScanVesselImageServices ScanVesselImageServices { get; private set; }

        /// <summary>
        /// Hides the base property with a hard cast, so every use in this class throws
        /// InvalidCastException unless the base processor implements ITaskProcessorWithTraining.
        /// </summary>
        protected ITaskProcessorWithTraining TaskProcessor
        {
            get
            {
                return (ITaskProcessorWithTraining)base.TaskProcessor;
            }
        }

        /// <summary>
        /// Casts the base Config the same way, so it needs the base to hold an
        /// NtTaskProcessorConfig.
        /// </summary>
        public new NtTaskProcessorConfig Config
        {
            get
            {
                return (NtTaskProcessorConfig)base.Config;
            }
        }

        protected override PhaseModel GetPhaseModel()
        {
            return Config.ProcDef.EngineDef.PhaseNeurites.PhaseModel;
        }

        /// <summary>
        /// Trained values go into PhaseModelStackSet, while Train below reads StackSet.
        /// </summary>
        protected override void LoadTrainedValues(IJobVersion trainerVersion, PhaseModelValues vals)
        {
            Config.ProcDef.PhaseModelStackSet.LoadTrainedValues(trainerVersion, vals);
        }

        protected override void TerminateTraining()
        {
            // The null-conditional makes this a no-op when no processor has been set.
            TaskProcessor?.TerminateTraining();
        }

        protected override PhaseModelValues Train()
        {
            return TaskProcessor.Train(Config.ProcDef.StackSet);
        }

        protected override bool ConfigureTaskProcessorBeforeTraining
        {
            get
            {
                return true;
            }
        }

        protected override void PreviewStack(ProcDefImageStack stack)
        {
            // Optics are looked up per vessel, and PreviewStack makes the same lookup again when
            // it calls Process.
            var opticsConfig = ScanVesselImageServices.GetScanOpticsConfig(stack.Identifier.VesselID);
            var output = new ImageStack(stack, ImageStackSet.ImageSize, opticsConfig);

            OnProcessingProgressChanged("Loading next task.");

            // Each input stays null when its channel is off, so NtTask gets null for every
            // disabled channel.
            IPhaseContrastImage inputPhase = null;
            if (Config.ProcDef.PhaseNeuritesOn)
            {
                // Each channel checks for cancellation before loading, so a cancelled preview
                // stops before further image loads and returns without adding a preview or raising
                // completion.
                if (Cancelled)
                    return;

                inputPhase = stack.Images.PhaseSinglePlane();
                OnProcessingProgressChanged("Loading Phase Image");
                inputPhase.LoadImage();
            }

            IColorImage inputColorNeurites = null;
            if (Config.ProcDef.ColorNeuritesOn)
            {
                if (Cancelled)
                    return;

                var neuriteColor = Config.ProcDef.NeuritesCubeColor;
                // Single throws InvalidOperationException when no color image, or more than one,
                // has the neurite channel code.
                inputColorNeurites = stack.Images.OfType<IColorImage>().Where(
                    image => image.ImageType.ChannelType.Code == neuriteColor.ChannelType.Code).Single();

                OnProcessingProgressChanged("Loading {0} Image (color neurite source)".FormatSafe(
                    Config.ProcDef.JobType.GetCubeColorDisplayName(neuriteColor)));
                inputColorNeurites.LoadImage();
            }

            IColorImage inputNucleus = null;
            if (Config.ProcDef.NucleusOn)
            {
                if (Cancelled)
                    return;

                var nucleusColor = Config.ProcDef.NucleusCubeColor;
                // Same selection as for neurites, keyed on the nucleus channel code; it throws the
                // same way on zero or several matches.
                inputNucleus = stack.Images.OfType<IColorImage>().Where(
                    image => image.ImageType.ChannelType.Code == nucleusColor.ChannelType.Code).Single();

                OnProcessingProgressChanged("Loading {0} Image (nucleus source)".FormatSafe(
                    Config.ProcDef.JobType.GetCubeColorDisplayName(nucleusColor)));
                inputNucleus.LoadImage();
            }

            IColorImage colorMaskBackground = null;
            IColorImage nucleusMaskBackground = null;
            // Both mask background arguments are passed as null.
            var task = new NtTask(stack.Identifier, inputPhase, inputColorNeurites, colorMaskBackground, inputNucleus, nucleusMaskBackground, false);

            OnProcessingProgressChanged("Processing Images");
            if (Cancelled)
                return;

            // The outcome is read afterwards from task.Result.
            TaskProcessor.Process(task, null, ScanVesselImageServices.GetScanOpticsConfig(task.Identifier.VesselID));

            if (Cancelled)
                return;

            var taskProcessorResult = task.Result.Status;
            var taskResult = task.Result;
            // On failure no masks or backgrounds are added, but a PreviewResult is still built
            // below with the empty output and the failed result.
            if (taskProcessorResult.Succeeded)
            {
                if (Config.ProcDef.PhaseNeuritesOn)
                {
                    // Both phase masks take their image info from the loaded phase input and read
                    // the shared task result.
                    var neuriteMask = new NtPhaseNeuriteMask(inputPhase.Info, task.Result);
                    output.Images.Add(neuriteMask);

                    var cellMask = new NtPhaseCellMask(inputPhase.Info, task.Result);
                    output.Images.Add(cellMask);
                }

                if (Config.ProcDef.ColorNeuritesOn)
                {
                    var measurementInfo = inputColorNeurites.Info;
                    var colorNeuriteMask = new NtColorNeuriteMask(measurementInfo, task.Result);
                    output.Images.Add(colorNeuriteMask);
                    
                    var colorCellMask = new NtColorCellMask(measurementInfo, task.Result);
                    output.Images.Add(colorCellMask);

                    if (Config.ProcDef.EngineDef.ColorNeurites.SegmentationDef.SegmentationType.BackSubOn)
                    {
                        // First throws if the neurite channel returned no background image.
                        var background = task.Result.ChannelTaskResults.ColorNeurite.Background.First();

                        var cubeColors = Config.ProcDef.Cube.Colors;
                        var neuriteColor = Config.ProcDef.NeuritesCubeColor;

                        // Finds the cube slot for the neurite channel by checking Color1, Color2,
                        // then Color3, skipping null slots. For example, if the channel code
                        // equals Color2's, only PreviewC2Background is set. A channel with no
                        // matching slot throws.
                        if (cubeColors.Color1 != null && cubeColors.Color1.ChannelType.Code == neuriteColor.ChannelType.Code)
                        {
                            taskResult.PreviewC1Background = new C1BackgroundSinglePlaneImage(background);
                        }
                        else if (cubeColors.Color2 != null && cubeColors.Color2.ChannelType.Code == neuriteColor.ChannelType.Code)
                        {
                            taskResult.PreviewC2Background = new C2BackgroundSinglePlaneImage(background);
                        }
                        else if (cubeColors.Color3 != null && cubeColors.Color3.ChannelType.Code == neuriteColor.ChannelType.Code)
                        {
                            taskResult.PreviewC3Background = new C3BackgroundSinglePlaneImage(background);
                        }
                        else
                        {
                            throw new UnexpectedCaseException();
                        }
                    }
                }

                if (Config.ProcDef.NucleusOn)
                {
                    var pnuclMask = new NtNucleusMask(inputNucleus.Info, task.Result);                    
                    output.Images.Add(pnuclMask);

                    if (Config.ProcDef.EngineDef.Nucleus.SegmentationDef.SegmentationType.BackSubOn)
                    {
                        // First throws if the nucleus channel returned no background image.
                        var background = task.Result.ChannelTaskResults.Nucleus.Background.First();

                        var cubeColors = Config.ProcDef.Cube.Colors;
                        var nucleusColor = Config.ProcDef.NucleusCubeColor;

                        // Same slot mapping for the nucleus channel. It runs after the neurite
                        // block, so if both channels map to the same slot the nucleus background
                        // is the one kept.
                        if (cubeColors.Color1 != null && cubeColors.Color1.ChannelType.Code == nucleusColor.ChannelType.Code)
                        {
                            taskResult.PreviewC1Background = new C1BackgroundSinglePlaneImage(background);
                        }
                        else if (cubeColors.Color2 != null && cubeColors.Color2.ChannelType.Code == nucleusColor.ChannelType.Code)
                        {
                            taskResult.PreviewC2Background = new C2BackgroundSinglePlaneImage(background);
                        }
                        else if (cubeColors.Color3 != null && cubeColors.Color3.ChannelType.Code == nucleusColor.ChannelType.Code)
                        {
                            taskResult.PreviewC3Background = new C3BackgroundSinglePlaneImage(background);
                        }
                        else
                        {
                            throw new UnexpectedCaseException();
                        }
                    }
                }
            }

            // The preview is built whether or not processing succeeded.
            var preview = new PreviewResult(output, stack.StackVessel.AcquisitionType, taskResult, Config.ProcDef.Cube);

            OnProcessingProgressChanged("Processing completed.");
            // The preview is added before the payloads are cleared and before the completion event
            // fires.
            this.Add(preview);
            
            // Payloads are cleared only for channels that were loaded, using the same flags that
            // guarded loading, so no null input is touched.
            if (Config.ProcDef.PhaseNeuritesOn)
            {
                inputPhase.ClearPayload();
            }

            if (Config.ProcDef.ColorNeuritesOn)
            {
                inputColorNeurites.ClearPayload();
            }

            if (Config.ProcDef.NucleusOn)
            {
                inputNucleus.ClearPayload();
            }

            // Listeners are notified last, after the input payloads have been released.
            OnPreviewTaskCompleted(preview);

        }
    }
}
