/*
 * Previews one chemotaxis image stack. It loads the source images the proc def asks for, runs them
 * through the task processor as a single ChemoTask, and collects the resulting masks and
 * pre-processed images into a new stack. The phase images load only when phase is analyzed, and
 * each color channel's images load only when that channel is analyzed. Bottom images are added
 * only when the job type includes the bottom, and the pore mask is always loaded. After
 * processing, the stack is wrapped in a PreviewResult and added. The loaded image payloads are
 * then cleared and completion is raised. Subclasses decide, per color channel, whether a top
 * background image is expected.
 */
using System.Linq;

using Solletra.Drawing;
using Solletra.Drawing.DataBackedImages;
using Solletra.Drawing.FreeImages;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.Images;
using Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.Metrics;
using Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.Tasks;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.AcquisitionTypes.Chemotaxis;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks;

namespace Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.Previews {
    public abstract class ChemoPreviewer : JobPreviewer {
        #region Constructor and Destructor

        /// <summary>
        /// The scan-vessel image services are required, because they supply optics configs and back
        /// the strength and pore mask images.
        /// </summary>
        protected ChemoPreviewer(ITaskProcessorFactory aProcessorFactory, IPreviewerServices aServices, IJobImageFactory aImageFactory, IScanVesselImageServices aScanVesselImageServices)
            : base(aProcessorFactory, aServices, aImageFactory) {
            SnAssert.NotNull(aScanVesselImageServices);
            ScanVesselImageServices = aScanVesselImageServices;
        }

        #endregion

        #region Properties

        protected IScanVesselImageServices ScanVesselImageServices {get; private set;}

        /// <summary>
        /// Per channel, true means the top channel result carries a background image that is copied
        /// into the preview result; this must not be combined with IncludeBottom.
        /// </summary>
        protected abstract bool ExpectsC1BackgroundImage{get;}
        protected abstract bool ExpectsC2BackgroundImage{get;}
        protected abstract bool ExpectsC3BackgroundImage{get;}
        /// <summary>
        /// Casts the base config, so it throws InvalidCastException if the previewer was configured
        /// with any other config type.
        /// </summary>
        public ChemoTaskProcessorConfig Config{get{return (ChemoTaskProcessorConfig)base.Config;}}

        #endregion

        /// <summary>
        /// Each analyzed image is loaded, used and then cleared within this call, so nothing loaded
        /// here is kept once it returns normally.
        /// </summary>
        protected override void PreviewStack(ProcDefImageStack stack) {
            var scanOpticsConfig = ScanVesselImageServices.GetScanOpticsConfig(stack.Identifier.VesselID);
            // New stack that receives the generated mask and pre-processed images; the
            // PreviewResult is built from it, and it is sized from the stack set and the vessel's
            // optics config.
            var preDebuggingStackCombinedMutableFixMeSoWeCanRegularlyDebug = new ImageStack(stack, ImageStackSet.ImageSize, scanOpticsConfig);

            OnProcessingProgressChanged("Loading next task,");
            ChemoPhaseTopImage phaseTop = null;
            ChemoPhaseBottomImage phaseBottom = null;
            ChemoPhaseTopStrengthImage phaseTopStrength = null;
            ChemoPhaseBottomStrengthImage phaseBottomStrength = null;

            // The strength images are created here, not taken from the stack, and they load only
            // together with phase.
            if (Config.ProcDef.AnalyzesPhase) {
                OnProcessingProgressChanged("Loading Phase Top Image");
                var topPC = stack.Images.ChemoPhaseTop();
                topPC.LoadImage();
                phaseTop = topPC;

                if (JobType.IncludeBottom) {
                    OnProcessingProgressChanged("Loading Phase Bottom Image");
                    var bottomPC = stack.Images.ChemoPhaseBottom();
                    bottomPC.LoadImage();
                    phaseBottom = bottomPC;
                }

                // The same use config is shared by the top and bottom strength images.
                var useCfg = new ProcDefImageUseConfig(true, null);
                var topConfStrength = new ChemoPhaseTopStrengthImage(ScanVesselImageServices, stack.Identifier, useCfg);
                topConfStrength.LoadImage();
                phaseTopStrength = topConfStrength;

                if (JobType.IncludeBottom) {
                    var bottomConfStrength = new ChemoPhaseBottomStrengthImage(ScanVesselImageServices, stack.Identifier, useCfg);
                    bottomConfStrength.LoadImage();
                    phaseBottomStrength = bottomConfStrength;
                }
            }

            OnProcessingProgressChanged("Loading Pore Mask");
            // Go ahead and load pore mask here while we're at it.
            var poreMaskFile = new ChemoAcquisitionPoreMask(ScanVesselImageServices, stack.Identifier, IncuCyteConstants.PatientIORetrySpec);
            // Loaded unconditionally, because every ChemoTask is given the pore mask whatever the
            // proc def analyzes.
            poreMaskFile.LoadImage();



            ChemoColor1TopImage c1TopImage = null;
            ChemoColor1BottomImage c1BottomImage = null;
            // Each color block mirrors the phase block: the top image loads first, and the bottom
            // image loads only when the job includes the bottom. Images that are not loaded stay
            // null.
            if (Config.ProcDef.AnalyzesColor1) {
                var c1Name = Cube.Color1NameSafe(Config.ProcDef.Cube);

                OnProcessingProgressChanged("Loading " + c1Name + " Top Image");
                var c1TopTemp = stack.Images.ChemoC1Top();
                c1TopTemp.LoadImage();

                c1TopImage = c1TopTemp;

                if (JobType.IncludeBottom) {
                    OnProcessingProgressChanged("Loading " + c1Name + " Bottom Image");
                    var c1BottomTemp = stack.Images.ChemoC1Bottom();
                    c1BottomTemp.LoadImage();

                    c1BottomImage = c1BottomTemp;
                }
            }

            ChemoColor2TopImage c2TopImage = null;
            ChemoColor2BottomImage c2BottomImage = null;
            if (Config.ProcDef.AnalyzesColor2) {
                var c2Name = Cube.Color2NameSafe(Config.ProcDef.Cube, true);

                OnProcessingProgressChanged("Loading " + c2Name + " Top Image");
                var c2TopTemp = stack.Images.ChemoC2Top();
                c2TopTemp.LoadImage();

                c2TopImage = c2TopTemp;

                if (JobType.IncludeBottom) {
                    OnProcessingProgressChanged("Loading " + c2Name + " Bottom Image");
                    var c2BottomTemp = stack.Images.ChemoC2Bottom();
                    c2BottomTemp.LoadImage();

                    c2BottomImage = c2BottomTemp;
                }
            }

            ChemoColor3TopImage c3TopImage = null;
            ChemoColor3BottomImage c3BottomImage = null;
            if (Config.ProcDef.AnalyzesColor3) {
                var c3Name = Cube.Color3NameSafe(Config.ProcDef.Cube);

                OnProcessingProgressChanged("Loading " + c3Name + " Top Image");
                var c3TopTemp = stack.Images.ChemoC3Top();
                c3TopTemp.LoadImage();

                c3TopImage = c3TopTemp;

                if (JobType.IncludeBottom) {
                    OnProcessingProgressChanged("Loading " + c3Name + " Bottom Image");
                    var c3BottomTemp = stack.Images.ChemoC3Bottom();
                    c3BottomTemp.LoadImage();

                    c3BottomImage = c3BottomTemp;
                }
            }

            // Channels that were not loaded are passed as null, so the task receives exactly the
            // images that the proc def flags and IncludeBottom selected.
            var task = new ChemoTask(
                stack.Identifier,
                poreMaskFile,
                phaseTop,
                c1TopImage,
                c2TopImage,
                c3TopImage,
                phaseBottom,
                c1BottomImage,
                c2BottomImage,
                c3BottomImage,
                phaseTopStrength,
                phaseBottomStrength,
                false,
                Config.ProcDef.ChemoJobType
            );

            OnProcessingProgressChanged("Processing Images");
            // On cancellation, before or after processing, no preview is added and
            // OnPreviewTaskCompleted is not raised.
            if (Cancelled) return;
            // The optics config is fetched again from the services for the task's vessel, rather
            // than reusing the one used to build the combined stack.
            TaskProcessor.Process(task, null, ScanVesselImageServices.GetScanOpticsConfig(task.Identifier.VesselID));
            if (Cancelled) return;
            var result = task.Result.Status;

            var rChemoTaskResult = task.Result;

            // If processing did not succeed, the preview is still built and added, but its stack
            // holds no masks and no background images are set.
            if (result.Succeeded) {
                if (Config.ProcDef.AnalyzesPhase) {
                    // Mask creation reads the source image's Info, so it depends on the same flags
                    // that controlled loading; otherwise the image would be null here.
                    var phaseTopMask = new ChemoPhaseTopMask(phaseTop.Info, task.Result);
                    preDebuggingStackCombinedMutableFixMeSoWeCanRegularlyDebug.Images.Add(phaseTopMask);

                    if (JobType.IncludeBottom) {
                        var phaseBottomMask = new ChemoPhaseBottomMask(phaseBottom.Info, task.Result);
                        preDebuggingStackCombinedMutableFixMeSoWeCanRegularlyDebug.Images.Add(phaseBottomMask);
                    }
                }

                if (Config.ProcDef.AnalyzesColor1) {
                    var c1ProcDefTop = c1TopImage;
                    var c1Top = new ChemoColor1TopMask(c1ProcDefTop.Info, task.Result);
                    preDebuggingStackCombinedMutableFixMeSoWeCanRegularlyDebug.Images.Add(c1Top);
                    // Checked before either bottom-related step, so a subclass that expects a
                    // background image throws for jobs that include the bottom.
                    AssertIncludeBottomXorExpectsBackgroundImage(ExpectsC1BackgroundImage);

                    if (JobType.IncludeBottom) {
                        // Top pre-processed images exist only for bottom-including jobs, alongside
                        // the bottom mask and bottom pre-processed image below.
                        var c1ProcDefTopPreProc = new ChemoColor1TopPreProcImage(c1ProcDefTop.Info, task.Result, Config.ProcDef.Cube.Colors.Color1);
                        preDebuggingStackCombinedMutableFixMeSoWeCanRegularlyDebug.Images.Add(c1ProcDefTopPreProc);
                    }

                    if (ExpectsC1BackgroundImage) {
                        // Takes the first image of the top channel's background list; the cast
                        // throws if the list is of another type, and First throws if it is empty.
                        var c1ProcDefTopBackgroundFix = ((FiImageList<Fi16Gray>)task.Result.ChannelTaskResults.Color1Top.Background).First();
                        rChemoTaskResult.PreviewC1Background = new ChemoColor1TopBackgroundImage(c1ProcDefTopBackgroundFix);
                    }

                    if (JobType.IncludeBottom) {
                        var c1ProcDefBottom = c1BottomImage;
                        var c1Bottom = new ChemoColor1BottomMask(c1ProcDefBottom.Info, task.Result);
                        preDebuggingStackCombinedMutableFixMeSoWeCanRegularlyDebug.Images.Add(c1Bottom);

                        var c1ProcDefBottomPreProc = new ChemoColor1BottomPreProcImage(c1ProcDefBottom.Info, task.Result, Config.ProcDef.Cube.Colors.Color1);
                        preDebuggingStackCombinedMutableFixMeSoWeCanRegularlyDebug.Images.Add(c1ProcDefBottomPreProc);
                    }
                }

                if (Config.ProcDef.AnalyzesColor2) {
                    var c2ProcDefTop = c2TopImage;
                    var c2Top = new ChemoColor2TopMask(c2ProcDefTop.Info, task.Result);
                    preDebuggingStackCombinedMutableFixMeSoWeCanRegularlyDebug.Images.Add(c2Top);
                    AssertIncludeBottomXorExpectsBackgroundImage(ExpectsC2BackgroundImage);

                    if (JobType.IncludeBottom) {
                        var c2ProcDefTopPreProc = new ChemoColor2TopPreProcImage(c2ProcDefTop.Info, task.Result, Config.ProcDef.Cube.Colors.Color2);
                        preDebuggingStackCombinedMutableFixMeSoWeCanRegularlyDebug.Images.Add(c2ProcDefTopPreProc);
                    }

                    if (ExpectsC2BackgroundImage) {
                        var c2ProcDefTopBackgroundFix = ((FiImageList<Fi16Gray>)task.Result.ChannelTaskResults.Color2Top.Background).First();
                        rChemoTaskResult.PreviewC2Background = new ChemoColor2TopBackgroundImage(c2ProcDefTopBackgroundFix);
                    }

                    if (JobType.IncludeBottom) {
                        var c2ProcDefBottom = c2BottomImage;
                        var c2Bottom = new ChemoColor2BottomMask(c2ProcDefBottom.Info, task.Result);
                        preDebuggingStackCombinedMutableFixMeSoWeCanRegularlyDebug.Images.Add(c2Bottom);

                        var c2ProcDefBottomPreProc = new ChemoColor2BottomPreProcImage(c2ProcDefBottom.Info, task.Result, Config.ProcDef.Cube.Colors.Color2);
                        preDebuggingStackCombinedMutableFixMeSoWeCanRegularlyDebug.Images.Add(c2ProcDefBottomPreProc);
                    }
                }

                if (Config.ProcDef.AnalyzesColor3) {
                    var c3ProcDefTop = c3TopImage;
                    var c3Top = new ChemoColor3TopMask(c3ProcDefTop.Info, task.Result);
                    preDebuggingStackCombinedMutableFixMeSoWeCanRegularlyDebug.Images.Add(c3Top);
                    AssertIncludeBottomXorExpectsBackgroundImage(ExpectsC3BackgroundImage);

                    if (JobType.IncludeBottom) {
                        var c3ProcDefTopPreProc = new ChemoColor3TopPreProcImage(c3ProcDefTop.Info, task.Result, Config.ProcDef.Cube.Colors.Color3);
                        preDebuggingStackCombinedMutableFixMeSoWeCanRegularlyDebug.Images.Add(c3ProcDefTopPreProc);
                    }

                    if (ExpectsC3BackgroundImage) {
                        var c3ProcDefTopBackgroundFix = ((FiImageList<Fi16Gray>)task.Result.ChannelTaskResults.Color3Top.Background).First();
                        rChemoTaskResult.PreviewC3Background = new ChemoColor3TopBackgroundImage(c3ProcDefTopBackgroundFix);
                    }

                    if (JobType.IncludeBottom) {
                        var c3ProcDefBottom = c3BottomImage;
                        var c3Bottom = new ChemoColor3BottomMask(c3ProcDefBottom.Info, task.Result);
                        preDebuggingStackCombinedMutableFixMeSoWeCanRegularlyDebug.Images.Add(c3Bottom);

                        var c3ProcDefBottomPreProc = new ChemoColor3BottomPreProcImage(c3ProcDefBottom.Info, task.Result, Config.ProcDef.Cube.Colors.Color3);
                        preDebuggingStackCombinedMutableFixMeSoWeCanRegularlyDebug.Images.Add(c3ProcDefBottomPreProc);
                    }
                }
            }

            // Combines the populated stack, the vessel's acquisition type, the task result and the
            // proc def cube into one preview.
            var preview = new PreviewResult(preDebuggingStackCombinedMutableFixMeSoWeCanRegularlyDebug, stack.StackVessel.AcquisitionType, task.Result, Config.ProcDef.Cube);

            OnProcessingProgressChanged("Processing Completed");

            Add(preview);

            // Each clear is guarded by the same conditions used when loading, so no null image is
            // cleared. Clearing happens after the preview has been added.
            poreMaskFile.ClearPayload();
            if (Config.ProcDef.AnalyzesPhase) {
                phaseTop.ClearPayload();
                if (JobType.IncludeBottom) phaseBottom.ClearPayload();
                phaseTopStrength.ClearPayload();
                if (JobType.IncludeBottom) phaseBottomStrength.ClearPayload();
            }

            if (Config.ProcDef.AnalyzesColor1) {
                c1TopImage.ClearPayload();

                if (JobType.IncludeBottom) {
                    c1BottomImage.ClearPayload();
                }
            }

            if (Config.ProcDef.AnalyzesColor2) {
                c2TopImage.ClearPayload();

                if (JobType.IncludeBottom) {
                    c2BottomImage.ClearPayload();
                }
            }

            if (Config.ProcDef.AnalyzesColor3) {
                c3TopImage.ClearPayload();

                if (JobType.IncludeBottom) {
                    c3BottomImage.ClearPayload();
                }
            }

            // Raised only after the payloads are cleared, with the same preview instance passed to
            // Add.
            OnPreviewTaskCompleted(preview);
        }

        /// <summary>
        /// Throws only when the job includes the bottom and the channel expects a background image;
        /// neither being set is allowed.
        /// </summary>
        private void AssertIncludeBottomXorExpectsBackgroundImage(bool expectsBackgroundImage) {
            if (JobType.IncludeBottom && expectsBackgroundImage) {
                throw new UnexpectedCaseException("It is unexpected to IncludeBottom (have a PreProc image) and expect background images.");
            }
        }
    }
}
