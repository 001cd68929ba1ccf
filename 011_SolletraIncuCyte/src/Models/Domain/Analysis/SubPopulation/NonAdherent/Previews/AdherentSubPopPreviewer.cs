/*
 * Previews an adherent sub-population analysis on one image stack at a time and trains its phase
 * model. For each stack, PreviewStack loads the phase and seed images plus any analyzed color
 * images, then runs the task processor on an AdherentSubPopTask. On success it adds masks and
 * background images, and in every non-cancelled case it publishes a PreviewResult and frees the
 * loaded payloads. Train creates a new trainer on each call and disposes it afterward, while
 * TerminateTraining reaches that same trainer through a shared field during training. Config is
 * the base configuration cast to the adherent type.
 */
using System;
using Solletra.Drawing.DataBackedImages;
using Solletra.Drawing.FreeImages;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Adherent.Tasks;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Adherent.Images;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Images;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.NonAdherent.Tasks;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;

using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Previews;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Tasks;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.SinglePlanes;
using Solletra.IncuCyte.Models.Domain.Images.PhaseImages.SinglePlanes;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.JobImages.Backgrounds;
using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks;

namespace Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.NonAdherent.Previews
{
    public class AdherentSubPopPreviewer : JobPreviewer, ISubPopPreview {

        /// <summary>
        /// Source of phase-model trainers, taken from the processor factory passed to the
        /// constructor.
        /// </summary>
        private Adherent.Tasks.IAdherentSubPopTaskProcessorFactory Factory;
        /// <summary>
        /// Supplies the scan optics config for each vessel and the services used by the seed image.
        /// </summary>
        private IScanVesselImageServices ScanVesselImageServices;

        public AdherentSubPopPreviewer(IPreviewerServices aServices, ITaskProcessorFactory aProcessorFactory, IJobImageFactory aImageFactory, IScanVesselImageServices aScanVesselImageServices)
            : base(aProcessorFactory, aServices, aImageFactory) {
            Factory = aProcessorFactory;
            ScanVesselImageServices = aScanVesselImageServices;
        }

        public override JobType JobType => JobTypeCode.AdherentSubPopulation.ToJobType();

        /// <summary>
        /// The cast throws if the base configuration holds a config of any other type.
        /// </summary>
        public new Adherent.Tasks.AdherentSubPopTaskProcessorConfig Config => (Adherent.Tasks.AdherentSubPopTaskProcessorConfig)base.Config;

        protected override PhaseModel GetPhaseModel() {
            return Config.ProcDef.EngineDef.Phase.PhaseModel;
        }

        /// <summary>
        /// Hands the trained values for the given trainer version to the proc def's phase-model
        /// stack set.
        /// </summary>
        protected override void LoadTrainedValues(IJobVersion trainerVersion, PhaseModelValues vals) {
            Config.ProcDef.PhaseModelStackSet.LoadTrainedValues(trainerVersion, vals, 125);
        }

        protected override void TerminateTraining() {
            // The field is null when no training is running, so this call then does nothing.
            _lastTrainerUsed?.TerminateTraining();
        }

        /// <summary>
        /// Holds the trainer only while Train runs, and the finally block clears it.
        /// </summary>
        private Adherent.IAdherentSubPopPhaseModelTrainer _lastTrainerUsed;

        protected override PhaseModelValues Train() {
            try {
                _lastTrainerUsed = Factory.CreateAdherentSubPopPhaseModelTrainer();
                var set = Config.ProcDef.StackSet;
                var ver = Config.Version;
                var threadCounts = JobEngineThreadCounts.CreateThreadCounts(Config.EngineThreadCounts);
                var result = _lastTrainerUsed.Train(Config.ProcDef.EngineDef, Config.ImageSize,
                           ver, threadCounts, set);
                return result;
            }
            finally {
                // The finally block runs whether training returns or throws, so the trainer is
                // always disposed and TerminateTraining then finds null.
                _lastTrainerUsed?.Dispose();
                _lastTrainerUsed = null;
            }
        }

        protected override void PreviewStack(ProcDefImageStack stack) {
            var scanOpticsConfig = ScanVesselImageServices.GetScanOpticsConfig(stack.Identifier.VesselID);
            // Working copy that receives the mask images below and becomes the stack of the
            // preview result.
            var workingStack = new ImageStack(stack, ImageStackSet.ImageSize, scanOpticsConfig);
            OnProcessingProgressChanged("Loading next task.");
            IPhaseContrastImage phase = null;
            AdherentSubPopSeedImage seed = null;
            IColor1Image color1 = null;
            IColor2Image color2 = null;
            IColor3Image color3 = null;

            OnProcessingProgressChanged("Loading Phase Image");
            phase = stack.Images.PhaseSinglePlane();
            // Phase and seed images are loaded regardless of the channel flags, because the
            // adherent task takes both.
            phase.LoadImage();

            seed = new AdherentSubPopSeedImage(ScanVesselImageServices, stack.Identifier, new ProcDefImageUseConfig(true));
            seed.LoadImage();

            if (Config.ProcDef.AnalyzesColor1) {
                // A cancel check comes before each color load. A cancelled preview returns before
                // any result is added or completion is raised.
                if (Cancelled) return;
                var color1Name = Cube.Color1NameSafe(Config.ProcDef.Cube);
                OnProcessingProgressChanged("Loading {0} Image".FormatSafe(color1Name));
                color1 = stack.Images.C1SinglePlane();
                color1.LoadImage();
            }
            if (Config.ProcDef.AnalyzesColor2) {
                if (Cancelled) return;
                var color2Name = Cube.Color2NameSafe(Config.ProcDef.Cube, true);
                OnProcessingProgressChanged("Loading {0} Image".FormatSafe(color2Name));
                color2 = stack.Images.C2SinglePlane();
                color2.LoadImage();
            }
            if (Config.ProcDef.AnalyzesColor3) {
                if (Cancelled) return;
                var color3Name = Cube.Color3NameSafe(Config.ProcDef.Cube);
                OnProcessingProgressChanged("Loading {0} Image".FormatSafe(color3Name));
                color3 = stack.Images.C3SinglePlane();
                color3.LoadImage();
            }

            var task = new AdherentSubPopTask(stack.Identifier, phase, seed, color1, color2, color3, false);
            OnProcessingProgressChanged("Processing Images");

            if (Cancelled) return;
            // Processing fills task.Result. The checks on either side stop before processing
            // starts, and drop the result if cancellation happens during it.
            TaskProcessor.Process(task, null, ScanVesselImageServices.GetScanOpticsConfig(task.Identifier.VesselID));
            if (Cancelled) return;

            var status = task.Result.Status;
            var result = task.Result;

            // Masks and background previews are added only on success. A failed task still
            // produces a PreviewResult that carries its result and status.
            if (status.Succeeded) {
                var confluenceMask = new AdherentConfluenceMask(); 
                workingStack.Images.Add(confluenceMask);

                var seedMask = new AdherentSeedMask();
                workingStack.Images.Add(seedMask);

                var subpopMask = new SubPopPhaseMask(phase.Info, task.Result);
                workingStack.Images.Add(subpopMask);

                if (Config.ProcDef.AnalyzesColor1 && Config.ProcDef.EngineDef.ColorEngDefs.Color1.SegmentationDef.SegmentationType.BackSubOn) {
                    // This runs only for analyzed channels whose segmentation uses background
                    // subtraction. The background is held as a list of 16-bit gray images, and the
                    // first one is used as the single plane.
                    var sp = ((FiImageList<Fi16Gray>)task.Result.ChannelTaskResults.Color1.Background).First();
                    result.PreviewC1Background = new C1BackgroundSinglePlaneImage(sp);
                }
                if (Config.ProcDef.AnalyzesColor2 && Config.ProcDef.EngineDef.ColorEngDefs.Color2.SegmentationDef.SegmentationType.BackSubOn) {
                    var sp = ((FiImageList<Fi16Gray>)task.Result.ChannelTaskResults.Color2.Background).First();
                    result.PreviewC2Background = new C2BackgroundSinglePlaneImage(sp);
                }
                if (Config.ProcDef.AnalyzesColor3 && Config.ProcDef.EngineDef.ColorEngDefs.Color3.SegmentationDef.SegmentationType.BackSubOn) {
                    var sp = ((FiImageList<Fi16Gray>)task.Result.ChannelTaskResults.Color3.Background).First();
                    result.PreviewC3Background = new C3BackgroundSinglePlaneImage(sp);
                }
            }

            // Built from the working stack, which holds the three masks only when the task
            // succeeded.
            var pr = new PreviewResult(workingStack, stack.StackVessel.AcquisitionType, task.Result, Config.ProcDef.Cube);

            OnProcessingProgressChanged("Processing completed.");
            Add(pr);

            // Payloads are released after the result has been added. Each color image is cleared
            // under the same flag that decided whether it was loaded, so only loaded images are
            // touched.
            phase.ClearPayload();
            if (Config.ProcDef.AnalyzesColor1) {
                color1.ClearPayload();
            }
            if (Config.ProcDef.AnalyzesColor2) {
                color2.ClearPayload();
            }
            if (Config.ProcDef.AnalyzesColor3) {
                color3.ClearPayload();
            }

            // Raised last, after the result is stored and the images are freed.
            OnPreviewTaskCompleted(pr);
        }
    }
}
