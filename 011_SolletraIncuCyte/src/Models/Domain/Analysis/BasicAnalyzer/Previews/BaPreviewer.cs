/*
 * Runs a basic analyzer preview on one image stack and trains the phase model for the previewer
 * base class. PreviewStack loads each single-plane image the procedure definition enables and
 * bundles them in a BaTask. It runs the task processor and, on success, adds phase, color and
 * overlap mask images, plus background images where background subtraction is on, to a new
 * ImageStack. It then wraps that stack and the task result in a PreviewResult, adds it, clears the
 * loaded payloads and raises completion. Train keeps its trainer in a field so TerminateTraining
 * can reach it while training runs.
 */
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.BasicAnalyzer.Images;
using Solletra.IncuCyte.Models.Domain.Analysis.BasicAnalyzer.Tasks;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.SinglePlanes;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.JobImages.Backgrounds;
using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks;
using System;
using System.Collections.Generic;

namespace Solletra.IncuCyte.Models.Domain.Analysis.BasicAnalyzer.Previews
{
    /// <summary>
    /// Processes JobPreviewTasks initiated by the device.
    /// </summary>
    public class BaPreviewer : JobPreviewer
    {
        /// <summary>
        /// Typed view of the processor factory given to the base class; the constructor cast throws
        /// InvalidCastException if it does not implement IBaTaskProcessorFactory.
        /// </summary>
        IBaTaskProcessorFactory Factory;
        public override JobType JobType => JobTypeCode.BasicAnalyzer.ToJobType();

        public IScanVesselImageServices ScanVesselImageServices { get; private set; }

        /// <summary>
        /// Re-types the base configuration; the cast throws if the base holds any other config
        /// type.
        /// </summary>
        public new BaTaskProcessorConfig Config => (BaTaskProcessorConfig)base.Config;

        public BaPreviewer(IPreviewerServices aServices,
                           ITaskProcessorFactory aProcessorFactory,
                           IJobImageFactory aImageFactory,
                           IScanVesselImageServices scanVesselImageServices) : base(aProcessorFactory, aServices, aImageFactory)
        {
            Factory = (IBaTaskProcessorFactory)aProcessorFactory;
            ScanVesselImageServices = scanVesselImageServices;
        }

        protected override PhaseModel GetPhaseModel() => Config.ProcDef.EngineDef.Phase.PhaseModel;

        protected override void LoadTrainedValues(IJobVersion trainerVersion, PhaseModelValues vals)
        {
            // Trained values go into the phase model stack set, together with the engine's biased
            // processing keepout.
            Config.ProcDef.PhaseModelStackSet.LoadTrainedValues(trainerVersion, vals, Config.ProcDef.EngineDef.ProcessingKeepoutEngineBiased);
        }

        /// <summary>
        /// Holds a value only while Train runs, so TerminateTraining has no effect between
        /// trainings.
        /// </summary>
        private IBaPhaseModelTrainer _lastTrainerUsed;
        protected override void TerminateTraining()
        {
            if (_lastTrainerUsed != null)
                _lastTrainerUsed.TerminateTraining();
        }
        protected override PhaseModelValues Train()
        {
            try
            {
                // The field is set before training starts, so a terminate request made during
                // Train reaches this trainer.
                _lastTrainerUsed = Factory.CreateBaPhaseModelTrainer();
                var set = Config.ProcDef.StackSet;
                var v = Config.Version;
                var threads = JobEngineThreadCounts.CreateThreadCounts(Config.EngineThreadCounts);
                // Thread counts come from the configured engine counts, and training runs on the
                // procedure's stack set at the configured image size.
                return _lastTrainerUsed.Train(Config.ProcDef.EngineDef, Config.ImageSize, v, threads, set);
            }
            finally
            {
                // Clean up IBaPhaseModelTrainer instance
                _lastTrainerUsed?.Dispose();
                _lastTrainerUsed = null;
            }
        }

        protected override void PreviewStack(ProcDefImageStack stack)
        {
            // Optics for the stack's vessel, used here to build the output stack and looked up
            // again for the task processor.
            var scanOpticsConfig = ScanVesselImageServices.GetScanOpticsConfig(stack.Identifier.VesselID);
            var obStack = new ImageStack(stack, ImageStackSet.ImageSize, scanOpticsConfig);

            OnProcessingProgressChanged("Loading next task.", false);

            IPhaseContrastImage phaseImg = null;
            IColor1Image c1Img = null;
            IColor2Image c2Img = null;
            IColor3Image c3Img = null;

            // Only enabled channels are loaded; the image variables of disabled channels stay null
            // and reach BaTask as null.
            if (Config.ProcDef.AnalyzesPhase)
            {
                OnProcessingProgressChanged("Loading Phase Image", false);
                var i = stack.Images.PhaseSinglePlane();
                i.LoadImage();
                phaseImg = i;
            }

            if (Config.ProcDef.AnalyzesColor1)
            {
                // Cancellation is checked before each color load, so a cancel returns without
                // processing or adding a preview.
                if (Cancelled) return;
                string name = Config.ProcDef.Cube.Color1NameSafe();
                OnProcessingProgressChanged(@"Loading {0} Image".FormatSafe(name), false);
                var i = stack.Images.C1SinglePlane();
                i.LoadImage();
                c1Img = i;
            }
            if (Config.ProcDef.AnalyzesColor2)
            {
                if (Cancelled) return;
                // Color 2 passes true for avoidCubePhraseCheck, unlike the color 1 and color 3
                // name lookups.
                string name = Config.ProcDef.Cube.Color2NameSafe(/* avoidCubePhraseCheck */ true);
                OnProcessingProgressChanged(@"Loading {0} Image".FormatSafe(name), false);
                var i = stack.Images.C2SinglePlane();
                i.LoadImage();
                c2Img = i;
            }
            if (Config.ProcDef.AnalyzesColor3)
            {
                if (Cancelled) return;
                string name = Config.ProcDef.Cube.Color3NameSafe();
                OnProcessingProgressChanged(@"Loading {0} Image".FormatSafe(name), false);
                var i = stack.Images.C3SinglePlane();
                i.LoadImage();
                c3Img = i;
            }

            // Process images.
            BaTask task = new BaTask(stack.Identifier, phaseImg, c1Img, c2Img, c3Img, false);
            OnProcessingProgressChanged(@"Processing Images", false);
            // Cancellation is checked on both sides of processing; a cancel after processing
            // returns without adding the preview result.
            if (Cancelled) return;
            TaskProcessor.Process(task, null, ScanVesselImageServices.GetScanOpticsConfig(task.Identifier.VesselID));
            if (Cancelled) return;

            var status = task.Result.Status;

            // Save stack resuts
            var res = task.Result;
            var vesselImages = new List<IScanVesselImage>();
            // On failure no mask images are added, but a PreviewResult is still built and added
            // below.
            if (status.Succeeded)
            {
                if (Config.ProcDef.AnalyzesPhase)                                                                                                        
                {
                    // Each mask combines its source image's Info with the whole task result.
                    var i = new BaPhaseMask(phaseImg.Info, task.Result);
                    obStack.Images.Add(i);
                }
                if (Config.ProcDef.AnalyzesColor1)
                {
                    var img = c1Img;
                    var i = CoreColorAlysChannelTypeCode.C1.ToCoreColorAlysChannelType().GetBaColorMask(img.Info, task.Result);
                    obStack.Images.Add(i);
                    // vesselImages collects only the color source images, and overlap channels
                    // choose their source image from this list.
                    vesselImages.Add(img);

                    if (Config.ProcDef.EngineDef.ColorEngDefs.Color1.SegmentationDef.SegmentationType.BackSubOn)
                    {
                        // With background subtraction on, the channel result's first background
                        // image becomes the preview background.
                        var bkgImg = task.Result.ChannelTaskResults.Color1.Background.First();
                        res.PreviewC1Background = new C1BackgroundSinglePlaneImage(bkgImg);
                    }
                }
                if (Config.ProcDef.AnalyzesColor2)
                {
                    var img = c2Img;
                    var i = CoreColorAlysChannelTypeCode.C2.ToCoreColorAlysChannelType().GetBaColorMask(img.Info, task.Result);
                    obStack.Images.Add(i);
                    vesselImages.Add(img);

                    if (Config.ProcDef.EngineDef.ColorEngDefs.Color2.SegmentationDef.SegmentationType.BackSubOn)
                    {
                        var bkgImg = task.Result.ChannelTaskResults.Color2.Background.First();
                        res.PreviewC2Background = new C2BackgroundSinglePlaneImage(bkgImg);
                    }
                }
                if (Config.ProcDef.AnalyzesColor3)
                {
                    var img = c3Img;
                    var i = CoreColorAlysChannelTypeCode.C3.ToCoreColorAlysChannelType().GetBaColorMask(img.Info, task.Result);
                    obStack.Images.Add(i);
                    vesselImages.Add(img);

                    if (Config.ProcDef.EngineDef.ColorEngDefs.Color3.SegmentationDef.SegmentationType.BackSubOn)
                    {
                        var bkgImg = task.Result.ChannelTaskResults.Color3.Background.First();
                        res.PreviewC3Background = new C3BackgroundSinglePlaneImage(bkgImg);
                    }
                }

                // overlaps
                foreach (var oChannel in Config.ProcDef.EngineDef.OverlapEngDefs.AllOverlap)
                {
                    // Each configured overlap channel gets a mask built on the Info of its source
                    // image.
                    var channelType = oChannel.ChannelType.Code.ToOverlapChannelType();
                    var img = oChannel.ChannelType.GetSourceImage(vesselImages, Config.ProcDef);
                    var i = channelType.GetBaOverlapMask(img.Info, task.Result);

                    obStack.Images.Add(i);
                }
            }

            // Built on both success and failure; on failure the stack carries no masks but still
            // holds the task result.
            var r = new PreviewResult(obStack, stack.StackVessel.AcquisitionType, task.Result, Config.ProcDef.Cube);

            OnProcessingProgressChanged("Processing completed.", false);
            this.Add(r);

            // Payloads are cleared after the result is added, and only for enabled channels, which
            // are exactly the images loaded above.
            if (Config.ProcDef.AnalyzesPhase)
                phaseImg.ClearPayload();
            if (Config.ProcDef.AnalyzesColor1)
                c1Img.ClearPayload();
            if (Config.ProcDef.AnalyzesColor2)
                c2Img.ClearPayload();
            if (Config.ProcDef.AnalyzesColor3)
                c3Img.ClearPayload();

            // Raised last, after the result has been added and the payloads have been cleared.
            OnPreviewTaskCompleted(r);
        }
    }
}
