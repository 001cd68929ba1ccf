/*
 * Runs a preview analysis of one image stack for spheroid invasion. It loads the images for each
 * channel the process definition analyses and builds a SphInvTask from them. A task processor
 * handles the task. If that succeeds, it builds mask images and background previews. The output is
 * packed into a PreviewResult, which is added and announced. Progress messages are raised
 * throughout. A Cancelled check before each colour load and around processing can return early,
 * and then no preview is added and no completion event is raised.
 */
namespace Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Invasion.Previews
{
    using Solletra.Drawing.FreeImages;
    using Solletra.IncuCyte.Models.Devices.Optics;
    using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
    using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Images;
    using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.ImageTypes;
    using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Invasion.Images;
    using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Invasion.Jobs;
    using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Invasion.ProcDefs;
    using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Invasion.Tasks;
    using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Previews;
    using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Sets;
    using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Tasks;
    using Solletra.IncuCyte.Models.Domain.Images;
    using Solletra.IncuCyte.Models.Domain.Images.ColorImages.SinglePlanes;
    using Solletra.IncuCyte.Models.Domain.Images.PhaseImages.SinglePlanes;
    using Solletra.IncuCyte.Models.Domain.Jobs;
    using Solletra.IncuCyte.Models.Domain.Jobs.JobImages.Backgrounds;
    using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks;
    using System;

    public class SphInvPreviewer : BaseSphPreviewer
    {
        public SphInvPreviewer(IPreviewerServices aServices, ITaskProcessorFactory aProcessorFactory,
                               IJobImageFactory aImageFactory, IScanVesselImageServices scanVesselImageServices)
            : base(aServices, aProcessorFactory, aImageFactory, scanVesselImageServices) { }

        public override JobType JobType { get { return JobTypeCode.SpheroidInvasion.ToJobType(); } }

        /// <summary>
        /// Narrows the base configuration, which must be a SphInvTaskProcessorConfig, so the
        /// invasion-specific ProcDef flags can be read.
        /// </summary>
        public new SphInvTaskProcessorConfig Config { get { return (SphInvTaskProcessorConfig)base.Config; } }

        protected override void PreviewStack(ProcDefImageStack stack)
        {
            // Optics configuration is looked up per vessel and sizes the output ImageStack
            // together with the set's image size.
            ScanOpticsConfig scanOpticsConfig = this.ScanVesselImageServices.GetScanOpticsConfig(stack.Identifier.VesselID);

            // Holds the mask images collected below and becomes the image part of the
            // PreviewResult.
            var result = new ImageStack(stack, ImageStackSet.ImageSize, scanOpticsConfig);
            var stackType = stack.StackVessel.AcquisitionType.TypeCode;

            this.OnProcessingProgressChanged("Loading next task.");

            // Each image stays null unless its channel flag is set, and the nulls are passed into
            // SphInvTask unchanged.
            IPhaseContrastImage phase = null;
            BrightFieldSinglePlaneImage bf = null;
            BrightFieldZStandardDeviationImage bfStdDev = null;
            IColor1Image c1 = null;
            IColor2Image c2 = null;
            IColor3Image c3 = null;

            // The phase flag loads three images together: the phase single plane, the bright-field
            // single plane and the bright-field Z standard deviation image.
            if (this.Config.ProcDef.AnalyzesPhase)
            {
                this.OnProcessingProgressChanged("Loading Phase + Brightfield Image");
                phase = stack.Images.PhaseSinglePlane();
                phase.LoadImage();

                bf = stack.Images.BrightFieldSinglePlaneImage();
                bf.LoadImage();

                bfStdDev = stack.Images.BrightFieldZStandardDeviationImage();
                bfStdDev.LoadImage();
            }

            if (this.Config.ProcDef.AnalyzesColor1)
            {

                // Cancellation is checked before each colour load, so a cancel stops further image
                // loading between channels.
                if (this.Cancelled) return;

                var cName = this.Config.ProcDef.Cube.Color1NameSafe();
                this.OnProcessingProgressChanged("Loading {0} Image".FormatSafe(cName));
                c1 = stack.Images.C1SinglePlane();
                c1.LoadImage();
            }

            if (this.Config.ProcDef.AnalyzesColor2)
            {
                if (this.Cancelled) return;

                var cName = this.Config.ProcDef.Cube.Color2NameSafe();
                this.OnProcessingProgressChanged("Loading {0} Image".FormatSafe(cName));
                c2 = stack.Images.C2SinglePlane();
                c2.LoadImage();
            }

            if (this.Config.ProcDef.AnalyzesColor3)
            {
                if (this.Cancelled) return;

                var cName = this.Config.ProcDef.Cube.Color3NameSafe();
                this.OnProcessingProgressChanged("Loading {0} Image".FormatSafe(cName));
                c3 = stack.Images.C3SinglePlane();
                c3.LoadImage();
            }

            var task = new SphInvTask(stack.Identifier, phase, bf, c1, c2, c3, bfStdDev, false);
            this.OnProcessingProgressChanged("Processing Images");

            if (this.Cancelled) return;

            // The optics config is fetched again here from the task's own identifier rather than
            // reused from scanOpticsConfig.
            this.TaskProcessor.Process(task,
                                       null,
                                       this.ScanVesselImageServices.GetScanOpticsConfig(task.Identifier.VesselID));

            // A cancel during processing returns here, before any mask or preview is built.
            if (this.Cancelled) return;

            var status = task.Result.Status;
            var taskResult = task.Result;

            // On failure no masks or backgrounds are built, but a PreviewResult with an empty
            // image list is still created and added below.
            if (status.Succeeded)
            {
                if (this.Config.ProcDef.AnalyzesPhase)
                {
                    //  1. Phase img with WoBf img.
                    //  2. Phase img with IcBf img.
                    var pi = phase;

                    // Both bright-field masks take the phase image's Info as their source info, so
                    // their placement follows the phase image.
                    var wobfImg = new SphInvWholeObjectBrightFieldMask(pi.Info,
                                                                         task.Result.Status,
                                                                         task.Result.ChannelTaskResults.WholeObjectBrightField,
                                                                         this.Config.ProcDef.Cube);

                    result.Images.Add(wobfImg);

                    var icbfImg = new SphInvInvadingCellsBrightFieldMask(pi.Info,
                                                                           task.Result.Status,
                                                                           task.Result.ChannelTaskResults.InvadingCellsBrightField,
                                                                           this.Config.ProcDef.Cube);

                    result.Images.Add(icbfImg);
                }

                if (this.Config.ProcDef.AnalyzesColor1)
                {
                    var ci = c1;

                    // A colour channel can be analysed without producing a mask image; a mask is
                    // added only when its MakesMask flag is set.
                    if (this.Config.ProcDef.AnalyzesC1MakesMask)
                    {
                        var c1Img = new SphColor1Mask(ci.Info, task.Result);
                        result.Images.Add(c1Img);
                    }

                    // With background subtraction on, the first background of the colour channel
                    // result is kept as the preview background. It is stored on the task result,
                    // which the PreviewResult carries.
                    if (this.Config.ProcDef.EngineDef.ColorEngDefs.Color1.SegmentationDef.SegmentationType.BackSubOn)
                    {
                        var c1bkgr = task.Result.ChannelTaskResults.Color1.Background.First();
                        taskResult.PreviewC1Background = new C1BackgroundSinglePlaneImage(c1bkgr);
                    }
                }

                if (this.Config.ProcDef.AnalyzesColor2)
                {
                    var ci = c2;

                    if (this.Config.ProcDef.AnalyzesC2MakesMask)
                    {
                        var c2Img = new SphColor2Mask(ci.Info, task.Result);
                        result.Images.Add(c2Img);
                    }

                    if (this.Config.ProcDef.EngineDef.ColorEngDefs.Color2.SegmentationDef.SegmentationType.BackSubOn)
                    {
                        var c2bkgr = task.Result.ChannelTaskResults.Color2.Background.First();
                        taskResult.PreviewC2Background = new C2BackgroundSinglePlaneImage(c2bkgr);
                    }
                }

                if (this.Config.ProcDef.AnalyzesColor3)
                {
                    var ci = c3;

                    if (this.Config.ProcDef.AnalyzesC3MakesMask)
                    {
                        var c3Img = new SphColor3Mask(ci.Info, task.Result);
                        result.Images.Add(c3Img);
                    }

                    if (this.Config.ProcDef.EngineDef.ColorEngDefs.Color3.SegmentationDef.SegmentationType.BackSubOn)
                    {
                        var c3bkgr = task.Result.ChannelTaskResults.Color3.Background.First();
                        taskResult.PreviewC3Background = new C3BackgroundSinglePlaneImage(c3bkgr);
                    }
                }
            }

            // Bundles the image stack, acquisition type, task result and cube, whether or not
            // processing succeeded.
            var preview = new PreviewResult(result, stack.StackVessel.AcquisitionType, task.Result, this.Config.ProcDef.Cube);
            this.OnProcessingProgressChanged("Processing completed.");

            // The preview is added before payloads are cleared, and the completion event fires
            // only after clearing.
            this.Add(preview);

            // Payloads are cleared under the same flags that loaded them. The bright-field and
            // standard deviation images loaded with phase are cleared with it.
            if (this.Config.ProcDef.AnalyzesPhase)
            {
                phase.ClearPayload();
                bf.ClearPayload();
                bfStdDev.ClearPayload();
            }

            if (this.Config.ProcDef.AnalyzesColor1)
            {
                c1.ClearPayload();
            }

            if (this.Config.ProcDef.AnalyzesColor2)
            {
                c2.ClearPayload();
            }

            if (this.Config.ProcDef.AnalyzesColor3)
            {
                c3.ClearPayload();
            }

            this.OnPreviewTaskCompleted(preview);
        }
    }
}
