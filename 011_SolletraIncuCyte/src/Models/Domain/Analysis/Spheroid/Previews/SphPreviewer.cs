/*
 * Runs the spheroid analysis on a set of preview image stacks, one stack at a time, and publishes
 * a preview result for each stack. Preview builds a task processor configuration from the
 * processing definition and configures the processor. Then, for each stack, it loads only the
 * images the definition analyses, runs the task, attaches mask and background images when the task
 * succeeded, and frees the loaded pixel data. Cancellation is checked between the loading and
 * processing steps. After the loop the engine is cleared and either a cancelled or a completed
 * notification is raised. Config and ImageStackSet are replaced on each call.
 */
using System.Linq;
using System.ComponentModel.Composition;
using System.Drawing;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Jobs;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Tasks;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.SinglePlanes;
using Solletra.IncuCyte.Models.Domain.Images.PhaseImages.SinglePlanes;
using Solletra.IncuCyte.Models.Domain.Jobs.JobImages.Backgrounds;
using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Jobs;
using System.Diagnostics;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Images;
using Solletra.IncuCyte.Models.Domain;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor;

namespace Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Previews
{
    public class SphPreviewer : JobPreviewer
    {
        ISphTaskProcessorFactory Factory;
        /// <summary>
        /// The base previewer receives the spheroid task processor built by the factory, which the
        /// TaskProcessor property later casts back to its spheroid interface.
        /// </summary>
        public SphPreviewer(
            IPreviewerServices aServices, ISphTaskProcessorFactory aProcessorFactory, 
            IJobImageFactory aImageFactory, IScanVesselImageServices scanVesselImageServices) : 
            base(aProcessorFactory.CreateSphTaskProcessor(CreateTaskProcessorMode()), 
            aServices, aImageFactory)
        {
            Factory = aProcessorFactory;
            ScanVesselImageServices = scanVesselImageServices;
        }

        public IScanVesselImageServices ScanVesselImageServices { get; private set; }
        /// <summary>
        /// The cast holds as long as the base keeps the processor created in the constructor.
        /// </summary>
        protected ISphTaskProcessor TaskProcessor
        {
            get
            {
                return (ISphTaskProcessor)base.TaskProcessor;
            }
        }

        /// <summary>
        /// Set at the start of each Preview call and null before the first one.
        /// </summary>
        public SphTaskProcessorConfig Config
        {
            get;
            private set;
        }

        public void Preview(IJobVersion selectedEngineVersion, 
            SphProcDef aProcDef, ProcDefImageStackSet aSet, bool forceTrain)
        {
            // Both the definition and the stack set are required, because GetConfig reads the
            // first stack of the set.
            SnAssert.NotNull(aProcDef, aSet);
            Config = GetConfig(selectedEngineVersion, aProcDef, aSet);
            ImageStackSet = aSet;
            // Earlier results for this set are cleared before any new result is added.
            ClearPreviewResults(ImageStackSet);
            // The processor is configured once for the whole set and then reused for every stack.
            TaskProcessor.Configure(Config);
            foreach (ProcDefImageStack stack in ImageStackSet.Stacks)
            {
                if (Cancelled)
                {
                    break;
                }
                IColorImageCorrector corrector = ImageFactory.CreateColorImageCorrector();
                // Collects the output images for this stack; masks are added to it only after a
                // successful run.
                ImageStack r = new ImageStack(stack, ImageStackSet.ImageSize, corrector, 
                    ScanVesselImageServices.GetScanOpticsConfig(
                    stack.Identifier.VesselID));
                OnProcessingProgressChanged("Loading next task.", false);
                IPhaseContrastImage pci = null;
                BrightFieldSinglePlaneImage bfsp = null;
                BrightFieldZStandardDeviationImage bfz = null;
                IColor1Image c1i = null;
                IColor2Image c2i = null;                
                // Phase analysis needs three images, the phase plane, the bright-field plane and
                // the bright-field Z standard deviation image, and all three are loaded before the
                // task is built.
                if(Config.ProcDef.AnalyzesPhase)
                {
                    OnProcessingProgressChanged("Loading Phase Image", false);
                    pci = stack.Images.PhaseSinglePlane();
                    pci.LoadImage();                    
                    bfsp = stack.Images.BrightFieldSinglePlaneImage();
                    bfsp.LoadImage();
                    var bfz1 = stack.Images.BrightFieldZStandardDeviationImage();
                    bfz1.LoadImage();
                    bfz = bfz1;
                }                
                if(Config.ProcDef.AnalyzesColor1)
                {
                    if (Cancelled)
                    {
                        break;
                    }
                    var n = Cube.Color1NameSafe(Config.ProcDef.Cube);
                    OnProcessingProgressChanged("Loading {0} Image".FormatSafe(n), false);
                    var img1 = stack.Images.C1SinglePlane();
                    img1.LoadImage();
                    c1i = img1;
                }

                if (Config.ProcDef.AnalyzesColor2)
                {
                    if (Cancelled)
                    {
                        break;
                    }
                    var n = Cube.Color2NameSafe(Config.ProcDef.Cube);
                    OnProcessingProgressChanged("Loading {0} Image".FormatSafe(n), false);
                    var img2 = stack.Images.C2SinglePlane();
                    img2.LoadImage();
                    c2i = img2;
                }                  
                
                // Images of channels that are not analysed stay null in the task.
                var t = new SphTask(stack.Identifier, pci, bfsp, c1i, c2i, bfz, false);
                OnProcessingProgressChanged("Processing Images", false);
                // A cancel seen just before or just after processing stops the loop without adding
                // a result for this stack.
                if (Cancelled)
                {
                    break;
                }
                TaskProcessor.Process(t, null, ScanVesselImageServices.GetScanOpticsConfig(t.Identifier.VesselID));
                if (Cancelled)
                {
                    break;
                }
                JobTaskStatus taskStatus = t.Result.Status;
                var results = t.Result;
                // Masks and backgrounds are built only for a succeeded task, but a PreviewResult
                // is added in either case, carrying the task's status.
                if(taskStatus.Succeeded)
                {
                    if(Config.ProcDef.AnalyzesPhase)
                    {
                        var spheroidBrightFieldMask = new SphBrightFieldMask(pci.Info, t.Result, aProcDef.Cube);
                        r.Images.Add(spheroidBrightFieldMask);
                    }

                    if (Config.ProcDef.AnalyzesColor1)
                    {
                        IColor1Image img1 = c1i;
                        if(Config.ProcDef.AnalyzesC1MakesMask)
                        {
                            var mask = new SphColor1Mask(img1.Info, t.Result, Config.ProcDef.Cube.Color1);
                            r.Images.Add(mask);
                        }
                        // With background subtraction on, the first image of the computed
                        // background becomes the preview background; results is the same object as
                        // t.Result, so the background reaches the PreviewResult.
                        if(Config.ProcDef.EngineDef.Color1.SegmentationDef.SegmentationType.BackSubOn)
                        {
                            var back = t.Result.Color1.Background;
                            var backsq = back.Images.First();
                            BackgroundImageInfo bi = MakeBackgroundImageInfo(back, img1.Info);
                            results.PreviewC1Background = new C1BackgroundSinglePlaneImage(bi, backsq, 
                                Config.ProcDef.Cube.Color1);
                        }                        
                    }

                    if (Config.ProcDef.AnalyzesColor2)
                    {
                        IColor2Image img2 = c2i;
                        if (Config.ProcDef.AnalyzesC2MakesMask)
                        {
                            var mask = new SphColor2Mask(img2.Info, t.Result, Config.ProcDef.Cube.Color2);
                            r.Images.Add(mask);
                        }
                        if (Config.ProcDef.EngineDef.Color2.SegmentationDef.SegmentationType.BackSubOn)
                        {
                            var back = t.Result.Color2.Background;
                            var backsq = back.Images.First();
                            BackgroundImageInfo bi = MakeBackgroundImageInfo(back, img2.Info);
                            results.PreviewC2Background = new C2BackgroundSinglePlaneImage(bi, backsq,
                                Config.ProcDef.Cube.Color2);
                        }
                    }                    
                }
                var result = new PreviewResult(r, stack.StackVessel.AcquisitionType, t.Result);
                OnProcessingProgressChanged("Processing completed.", false);
                Add(result);
                // Pixel data is released after the result is added, for the same images that were
                // loaded for this stack.
                if(Config.ProcDef.AnalyzesPhase)
                {
                    pci.ClearPayload();
                    bfsp.ClearPayload();
                    bfz.ClearPayload();
                }
                if (Config.ProcDef.AnalyzesColor1)
                {
                    c1i.ClearPayload();
                }
                if (Config.ProcDef.AnalyzesColor2)
                {
                    c2i.ClearPayload();
                }
                // Raised per stack after its payloads are cleared; the whole-set notification
                // follows only after the loop.
                OnPreviewTaskCompleted(result);
            }
            // The engine is cleared once after the loop, whether the loop ended normally or
            // through cancellation.
            TaskProcessor.ClearEngine();
            if (Cancelled)
            {
                OnPreviewCancelled(ImageStackSet);
            }
            else
            {
                OnPreviewCompleted();
            }
        }
        /// <summary>
        /// Both color configs use the vessel of the first stack, and an empty stack set makes First
        /// throw.
        /// </summary>
        private SphTaskProcessorConfig GetConfig(IJobVersion selectedEngineVersion, 
            SphProcDef def,
            ProcDefImageStackSet sset)
        {
            int vesselID = sset.Stacks.First().Identifier.VesselID;            
            ColorSegmentChannelConfig c1c = GetColorConfig(vesselID, def.Magnification,
                ScanVesselImageTypeCode.Color1SinglePlane,
                 def.AnalyzesColor1, def.EngineDef.Color1);
            ColorSegmentChannelConfig c2c = GetColorConfig(vesselID, def.Magnification,
                ScanVesselImageTypeCode.Color2SinglePlane, def.AnalyzesColor2, def.EngineDef.Color2);            
            bool wellMasked = sset.WellMasked;            
            return new SphTaskProcessorConfig(
                selectedEngineVersion, def, wellMasked, sset.ImageSize,
                c1c, c2c, 
                new JobEngineThreadCounts(), 0, "N/A", "N/A", "N/A");            
        }

        /// <summary>
        /// Returns null for a channel that is switched off or has no engine definition. Otherwise
        /// it wraps the mosaic config for that vessel, objective and image type.
        /// </summary>
        private ColorSegmentChannelConfig GetColorConfig(int vesselID, ObjectiveMagnification o, 
            ScanVesselImageTypeCode itc, bool aOn, ColorEngDef defSpec)
        {
            if (defSpec == null || !aOn)
            {
                return null;
            }
            else
            {
                return new ColorSegmentChannelConfig(GetMosaicConfig(vesselID,o,itc));
            }
        }        
    }
}
