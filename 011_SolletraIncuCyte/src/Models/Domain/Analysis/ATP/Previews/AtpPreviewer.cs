/*
 * Builds a preview for one ATP image stack and trains the phase model that the preview uses. The
 * base JobPreviewer calls these overrides, and the config it holds is read here as an
 * AtpTaskProcessorConfig. Train keeps the trainer it creates in a field so that TerminateTraining
 * can stop a run that is still going, and it disposes that trainer when the run ends. PreviewStack
 * loads the phase image (only when phase is analysed) and then both colour images, and it runs one
 * AtpTask through the task processor. It then attaches masks and optional background images to a
 * PreviewResult, releases the image payloads and reports completion.
 */
using System;

using Solletra.IncuCyte.Models.Domain.Analysis.ATP.Images;
using Solletra.IncuCyte.Models.Domain.Analysis.ATP.Tasks;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs.Colors;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.JobImages.Backgrounds;
using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks;
using Solletra.IncuCyte.Models.Devices.Optics;

namespace Solletra.IncuCyte.Models.Domain.Analysis.ATP.Previews
    {
    public class AtpPreviewer : JobPreviewer
        {
        /// <summary>
        /// Assigned from the task processor factory passed to the base constructor; Train uses it
        /// to create each phase model trainer.
        /// </summary>
        public IAtpTaskProcessorFactory _factory;

        /// <summary>
        /// Holds the trainer only while Train is running; the finally block in Train sets it back
        /// to null, so TerminateTraining does nothing outside a run.
        /// </summary>
        IAtpPhaseModelTrainer _lastTrainerUsed;

        public AtpPreviewer (IPreviewerServices aServices, ITaskProcessorFactory aProcessorFactory, IJobImageFactory aImageFactory, IScanVesselImageServices scanVesselImageServices)
            : base (aProcessorFactory, aServices, aImageFactory)
            {
            _factory = aProcessorFactory;

            ScanVesselImageServices = scanVesselImageServices;
            }

        #region JobPreviewer overrides

        public override JobType JobType
            {
            get { return JobTypeCode.Atp.ToJobType (); }
            }

        public IScanVesselImageServices ScanVesselImageServices { get; private set; }

        /// <summary>
        /// Hides the base Config with a typed view; the cast throws if the base config is not an
        /// AtpTaskProcessorConfig.
        /// </summary>
        public new AtpTaskProcessorConfig Config
            {
            get { return (AtpTaskProcessorConfig)base.Config; }
            }

        protected override PhaseModel GetPhaseModel ()
            {
            return Config.ProcDef.EngineDef.Phase.PhaseModel;
            }

        protected override void LoadTrainedValues (IJobVersion trainerVersion, PhaseModelValues vals)
            {
            // Passes the engine-biased keepout (unbiased keepout plus the fixed engine bias) along
            // with the trained values.
            Config.ProcDef.PhaseModelStackSet.LoadTrainedValues (trainerVersion, vals, Config.ProcDef.EngineDef.ProcessingKeepoutEngineBiased);
            }

        protected override void TerminateTraining ()
            {
            if (_lastTrainerUsed != null)
                _lastTrainerUsed.TerminateTraining ();
            }

        protected override PhaseModelValues Train ()
            {
            try
                {
                // Stored in the field before training starts so that TerminateTraining, called
                // while Train is blocked, can reach the live trainer.
                _lastTrainerUsed = _factory.CreateAtpPhaseModelTrainer ();

                var defImageStackSet = Config.ProcDef.StackSet;
                var version = Config.Version;

                // Reads the thread counts through base.Config, which is the same object as the
                // typed Config.
                var threadCounts = JobEngineThreadCounts.CreateThreadCounts (base.Config.EngineThreadCounts);
                return _lastTrainerUsed.Train (Config.ProcDef.EngineDef, Config.ImageSize, version, threadCounts, defImageStackSet);
                }
            finally
                {
                // Runs on success, on exception and after termination, so a trainer is never
                // reused between runs.
                if (_lastTrainerUsed != null)
                    {
                    _lastTrainerUsed.Dispose ();
                    _lastTrainerUsed = null;
                    }
                }
            }

        protected override void PreviewStack (ProcDefImageStack stack)
            {
            // The optics config for the stack's vessel sets up the display stack here; it is
            // fetched again for processing further down.
            var scanVesselImageConfig = ScanVesselImageServices.GetScanOpticsConfig (stack.Identifier.VesselID);

            var stack1 = new ImageStack (stack, this.ImageStackSet.ImageSize, scanVesselImageConfig);

            OnProcessingProgressChanged ("Loading next task.");
            IPhaseContrastImage imagePhase = null;
            IColor1Image image1 = null;
            IColor2Image image2 = null;


            if (Config.ProcDef.AnalyzesPhase)
                {
                OnProcessingProgressChanged ("Loading Phase Image");
                // Takes the single-plane phase image and loads its pixel data; imagePhase stays
                // null when phase is not analysed.
                var iPhase = stack.Images.PhaseSinglePlane ();
                iPhase.LoadImage ();
                imagePhase = iPhase;
                }

            // Cancellation is checked between the loading stages, and an early return produces no
            // preview result.
            if (Cancelled)
                {
                return;
                }

            // The colour 1 and colour 2 images are loaded whatever the per-channel Analyzes flags
            // say.
            var color1Name = Config.ProcDef.Cube.Color1NameSafe ();
            OnProcessingProgressChanged ($"Loading {color1Name} Image");
            var iC1 = stack.Images.C1SinglePlane ();
            iC1.LoadImage ();
            image1 = iC1;

            var color2Name = Config.ProcDef.Cube.Color2NameSafe (false);
            OnProcessingProgressChanged ($"Loading {color2Name} Image");
            var iC2 = stack.Images.C2SinglePlane ();
            iC2.LoadImage ();
            image2 = iC2;

            var task = new AtpTask (stack.Identifier, imagePhase, image1, image2, false);

            OnProcessingProgressChanged ("Processing Images");

            if (Cancelled)
                {
                return;
                }

            // Processing fills task.Result, which is read below, so the task must not be replaced
            // between these steps.
            TaskProcessor.Process (task, null, ScanVesselImageServices.GetScanOpticsConfig (task.Identifier.VesselID));

            if (Cancelled)
                {
                return;
                }

            var result = task.Result;

            JobTaskStatus status = result.Status;
            // taskResults is the same object as result, so the background images set below are
            // written onto task.Result itself.
            var taskResults = result;
            PreviewResult previewResult;
            if (status.Succeeded)
                {
                if (Config.ProcDef.AnalyzesPhase)
                    {
                    // imagePhase is non-null here because it was loaded under the same
                    // AnalyzesPhase condition above.
                    var imageMaskPhase = new AtpPhaseMask (imagePhase.Info, task.Result);
                    stack1.Images.Add (imageMaskPhase);
                    }

                var imageMask = new AtpColorMask (image1.Info, task.Result);
                stack1.Images.Add (imageMask);

                // Background images exist only when colour 2 segmentation uses background
                // subtraction; the first FRET background becomes the colour 1 preview background
                // and the first acceptor background becomes the colour 2 one.
                if (Config.ProcDef.EngineDef.Color2.SegmentationDef.SegmentationType.BackSubOn)
                    {
                    var backgrounds = task.Result.ChannelTaskResults.Color;
                    var fb = backgrounds.FretBackground.First ();
                    taskResults.PreviewC1Background = new C1BackgroundSinglePlaneImage (fb);

                    var c2b = backgrounds.AcceptorBackground.First ();
                    taskResults.PreviewC2Background = new C2BackgroundSinglePlaneImage (c2b);
                    }
                }
            // Built whether or not the task succeeded; on failure the stack carries no masks and
            // the result still carries the failed status.
            previewResult = new PreviewResult (stack1, stack.StackVessel.AcquisitionType, taskResults, Config.ProcDef.Cube);

            OnProcessingProgressChanged ("Processing completed.");


            Add (previewResult);


            // Payloads are cleared only after the preview result is added. AnalyzesColor1 mirrors
            // AnalyzesColor2, so both colour payloads are cleared together or not at all.
            if (Config.ProcDef.AnalyzesPhase)
                imagePhase.ClearPayload ();
            if (Config.ProcDef.AnalyzesColor1)
                image1.ClearPayload ();
            if (Config.ProcDef.AnalyzesColor2)
                image2.ClearPayload ();

            OnPreviewTaskCompleted (previewResult);
            }

        #endregion
        }
    }
