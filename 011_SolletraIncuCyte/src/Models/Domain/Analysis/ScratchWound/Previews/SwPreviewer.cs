/*
 * Builds scratch wound previews one image stack at a time. It loads the phase image and each color
 * image the proc def analyzes, then runs them as one SwTask through the task processor. On success
 * it adds phase, wound and color mask images, plus background images where background subtraction
 * is on, then publishes a PreviewResult. It also connects the base previewer's training hooks to
 * the proc def's phase model, stack sets and the task processor. Cancellation is checked between
 * stages, and a cancelled stack publishes nothing.
 */
using Solletra.Drawing.FreeImages;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound.Images;
using Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound.Tasks;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.JobImages;
using Solletra.IncuCyte.Models.Domain.Jobs.JobImages.Backgrounds;
using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks;
using Solletra.IncuCyte.Models.Domain.Vessels;

namespace Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound.Previews
{
    public class SwPreviewer : JobPreviewer
    {
        public SwPreviewer(IPreviewerServices aServices, ITaskProcessorFactory aProcessorFactory, IJobImageFactory aImageFactory, IScanVesselImageServices scanVesselImageServices)
            : base(aProcessorFactory, aServices, aImageFactory)
        {
            ScanVesselImageServices = scanVesselImageServices;
        }

        public override JobType JobType
        {
            get { return JobTypeCode.ScratchWound.ToJobType(); }
        }

        public IScanVesselImageServices ScanVesselImageServices { get; private set; }

        /// <summary>
        /// The base processor is cast to ITaskProcessorWithTraining because training and
        /// termination need that interface.
        /// </summary>
        protected ITaskProcessorWithTraining TaskProcessor
        {
            get { return (ITaskProcessorWithTraining)base.TaskProcessor; }
        }

        public SwTaskProcessorConfig Config
        {
            get { return (SwTaskProcessorConfig)base.Config; }
        }

        protected override PhaseModel GetPhaseModel()
        {
            return Config.ProcDef.EngineDef.Phase.PhaseModel;
        }

        protected override void LoadTrainedValues(IJobVersion trainerVersion, PhaseModelValues vals)
        {
            // Trained values from the given trainer version are loaded into the proc def's
            // PhaseModelStackSet, not into the per-stack StackSet used for Train.
            Config.ProcDef.PhaseModelStackSet.LoadTrainedValues(trainerVersion, vals, 125);
        }

        protected override void TerminateTraining()
        {
            // The null check makes termination a no-op when no task processor exists yet.
            if (TaskProcessor != null)
                TaskProcessor.TerminateTraining();
        }

        protected override PhaseModelValues Train()
        {
            // Training runs over the proc def's whole StackSet, unlike PreviewStack, which
            // processes one stack.
            return TaskProcessor.Train(Config.ProcDef.StackSet);
        }

        protected override bool ConfigureTaskProcessorBeforeTraining
        {
            // Always true for scratch wound; the base previewer reads this flag around training.
            get { return true; }
        }

        protected override void PreviewStack(ProcDefImageStack stack)
        {
            //This stack only takes into account the algorithms and not any extra things we have loaded
            var optics = ScanVesselImageServices.GetScanOpticsConfig(stack.Identifier.VesselID);
            // st collects the images shown in the preview, sized to the set's image size and built
            // with the vessel's optics.
            ImageStack st = new ImageStack(stack, ImageStackSet.ImageSize, optics);

            OnProcessingProgressChanged("Loading next task.", false);

            OnProcessingProgressChanged("Loading Phase Image", false);
            //Load Phase Images
            IPhaseContrastImage pci = stack.Images.PhaseSinglePlane();
            // If the phase image fails to load, the stack produces no result and no completion
            // event.
            if (!pci.LoadImage())
                return;
            IColor1Image color1 = null;
            // Colors not analyzed stay null and reach SwTask as null; each load is preceded by a
            // cancellation check.
            if (Config.ProcDef.AnalyzesColor1)
            {
                if (Cancelled)
                    return;
                string c1name = Cube.Color1NameSafe(Config.ProcDef.Cube);
                OnProcessingProgressChanged("Loading {0} Image".FormatSafe(c1name), false);
                IColor1Image i = stack.Images.C1SinglePlane();
                i.LoadImage();
                color1 = i;
            }


            IColor2Image color2 = null;
            if (Config.ProcDef.AnalyzesColor2)
            {
                if (Cancelled)
                    return;
                string c2name = Cube.Color2NameSafe(Config.ProcDef.Cube, true);
                OnProcessingProgressChanged("Loading {0} Image".FormatSafe(c2name), false);
                var i = stack.Images.C2SinglePlane();
                i.LoadImage();
                color2 = i;
            }

            IColor3Image color3 = null;
            if (Config.ProcDef.AnalyzesColor3)
            {
                if (Cancelled)
                    return;
                string c3name = Cube.Color3NameSafe(Config.ProcDef.Cube);
                OnProcessingProgressChanged("Loading {0} Image".FormatSafe(c3name), false);
                var i = stack.Images.C3SinglePlane();
                i.LoadImage();
                color3 = i;
            }


            //This is a little bit strange because we do not have a stack object for this preview and we shouldn't.
            SwTask task = new SwTask(stack.Identifier, pci, color1, color2, color3, null, false);

            OnProcessingProgressChanged("Processing Images.", false);
            

            if (Cancelled)
                return;

            // Optics are looked up again for the task identifier, which is the same stack
            // identifier used for st.
            this.TaskProcessor.Process(task, null, ScanVesselImageServices.GetScanOpticsConfig(task.Identifier.VesselID));

            if (Cancelled)
                return;

            
            // psr is the same object as task.Result; background previews set on psr below are
            // carried into PreviewResult.
            var r = task.Result.Status;
            SwTaskResult psr = task.Result;

            if (r.Succeeded)
            {
                //SEGMENTED IMAGES
                var pm = new SwPhaseMaskImage(pci.Info, task.Result);
                st.Images.Add(pm);


                SwWoundMaskImage wmm = new SwWoundMaskImage(pci.Info, task.Result);
                st.Images.Add(wmm);


                if (Config.ProcDef.AnalyzesColor1)
                {
                    SwColor1Mask c1mask = new SwColor1Mask(color1.Info, task.Result);
                    st.Images.Add(c1mask);
                    // Background images exist only when background subtraction is on for that
                    // color; First() takes the first background plane, so an empty background list
                    // would throw here.
                    if (Config.ProcDef.EngineDef.ColorEngDefs.Color1.SegmentationDef.SegmentationType.BackSubOn)
                    {
                        //Additional Images
                        Fi16Gray bk = task.Result.ChannelTaskResults.Color1.Background.First();
                        psr.PreviewC1Background = new C1BackgroundSinglePlaneImage(bk);
                    }
                }
                if (Config.ProcDef.AnalyzesColor2)
                {
                    SwColor2Mask c2mask = new SwColor2Mask(color2.Info, task.Result);
                    st.Images.Add(c2mask);
                    if (Config.ProcDef.EngineDef.ColorEngDefs.Color2.SegmentationDef.SegmentationType.BackSubOn)
                    {
                        //Additional Images
                        Fi16Gray bk = task.Result.ChannelTaskResults.Color2.Background.First();
                        psr.PreviewC2Background = new C2BackgroundSinglePlaneImage(bk);
                    }
                }
                if (Config.ProcDef.AnalyzesColor3)
                {
                    SwColor3Mask c3mask = new SwColor3Mask(color3.Info, task.Result);
                    st.Images.Add(c3mask);
                    if (Config.ProcDef.EngineDef.ColorEngDefs.Color3.SegmentationDef.SegmentationType.BackSubOn)
                    {
                        //Additional Images
                        Fi16Gray bk = task.Result.ChannelTaskResults.Color3.Background.First();
                        psr.PreviewC3Background = new C3BackgroundSinglePlaneImage(bk);
                    }
                }

                
            }

            // The result is built whether or not processing succeeded; on failure it carries only
            // the stack images and the result status without masks.
            PreviewResult p = new PreviewResult(st, stack.StackVessel.AcquisitionType, psr, Config.ProcDef.Cube);

            

            OnProcessingProgressChanged("Processing completed.", false);
            // The result is added before payloads are cleared, and the completion event fires
            // last, once per completed stack.
            this.Add(p);
            
            pci.ClearPayload();
            if (Config.ProcDef.AnalyzesColor1)
                color1.ClearPayload();
            if (Config.ProcDef.AnalyzesColor2)
                color2.ClearPayload();
            // color3 is null-checked here, but color1 and color2 are not; each is non-null
            // whenever its Analyzes flag is set.
            if (color3 != null && Config.ProcDef.AnalyzesColor3)
                color3.ClearPayload();
            //Each stack has a preview.
            OnPreviewTaskCompleted(p);
        }
    }
}
