/*
 * Runs one scratch-wound task and can also train a phase model. The phase image and each enabled
 * colour image are loaded. A task with no initial values is processed as the first scan, which
 * yields the relative wound density threshold and bias. A later task loads the first scan's wound
 * mask and passes that mask and those values back to the engine. The phase result carries the
 * wound mask pyramid and the wound objects, plus the initial values on the first scan only, and
 * each enabled colour gets its own result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MivoVio.ScratchWound;
using Solletra.Drawing;
using Solletra.Drawing.DataBackedImages;
using Solletra.IncuCyte.Client.Models.Domain.Analysis.Tasks;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound;
using Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound.SegmentColor;
using Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound.Tasks;
using Solletra.IncuCyte.Models.Domain.Analysis.TaskResults;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor;
using Solletra.IncuCyte.Models.Domain.Jobs.TaskProcessing;

namespace Solletra.IncuCyte.Client.Models.Domain.Analysis.ScratchWound
{
    /// <summary>
    /// Scratch-wound processor: a task without initial values (the first scan) finds the wound and
    /// its relative wound density reference; a later task measures the phase and fluorescence cells
    /// against the first scan's wound mask. It also trains the phase model for previews.
    /// </summary>
    public class SwTaskProcessor : TaskProcessor, ITaskProcessorWithTraining
    {
        /// <summary>
        /// Written by TerminateTraining and checked through the callback given to
        /// PhaseModelTraining.Train; it is volatile so that a write from another thread is seen.
        /// </summary>
        private volatile bool _trainingTerminated;

        public SwTaskProcessor(TaskProcessorMode aMode) : base(JobTypeCode.ScratchWound.ToJobType(), aMode) { }

        public new SwTaskProcessorConfig Config => (SwTaskProcessorConfig)base.Config;

        protected new ISwEngine Engine => (ISwEngine)base.Engine;

        protected override IJobEngine LoadJobEngine() => ScratchWoundFactory.create(Config.EngineDef, Config.ImageSize, Config.Version);

        public PhaseModelValues Train(ProcDefImageStackSet set)
            => PhaseModelTraining.Train(set, () => _trainingTerminated, images => Engine.Train(images).GetPhaseModel());

        public void TerminateTraining()
        {
            _trainingTerminated = true;
            // Engine may be null before an engine is loaded; the flag is set first so it holds
            // either way.
            Engine?.terminateTraining();
        }

        protected override void ProcessTask(JobTask jobTask, JobImageTagsSpec tagsSpec, OpticsConfig opticsConfig)
        {
            var task = (SwTask)jobTask;
            var procDef = Config.ProcDef;
            // Entries are in C1, C2, C3 order, and that order indexes flr and colorMetrics below,
            // so reordering one breaks the others. Background subtraction here comes from the
            // processing definition's per-colour flags.
            var colors = new[]
            {
                new { Code = CoreColorAlysChannelTypeCode.C1, On = procDef.AnalyzesColor1, BackSub = procDef.AnalyzesC1WithBackSub, Image = task.Color1Image, Mask = JobImageTypeCode.SwColor1Mask,
                    Labels = (Action<ILockingImage32uC1List>)Engine.GetColor1LabelsPyramid, Background = (Action<ILockingImage16uC1List>)Engine.GetColor1BackgroundImagePyramid,
                    Objects = (Func<bool, List<BasicColorObject>>)Engine.GetColor1Objects, Histogram = (Func<List<uint>>)Engine.getColor1BackgroundSubHistogram },
                new { Code = CoreColorAlysChannelTypeCode.C2, On = procDef.AnalyzesColor2, BackSub = procDef.AnalyzesC2WithBackSub, Image = task.Color2Image, Mask = JobImageTypeCode.SwColor2Mask,
                    Labels = (Action<ILockingImage32uC1List>)Engine.GetColor2LabelsPyramid, Background = (Action<ILockingImage16uC1List>)Engine.GetColor2BackgroundImagePyramid,
                    Objects = (Func<bool, List<BasicColorObject>>)Engine.GetColor2Objects, Histogram = (Func<List<uint>>)Engine.getColor2BackgroundSubHistogram },
                new { Code = CoreColorAlysChannelTypeCode.C3, On = procDef.AnalyzesColor3, BackSub = procDef.AnalyzesC3WithBackSub, Image = task.Color3Image, Mask = JobImageTypeCode.SwColor3Mask,
                    Labels = (Action<ILockingImage32uC1List>)Engine.GetColor3LabelsPyramid, Background = (Action<ILockingImage16uC1List>)Engine.GetColor3BackgroundImagePyramid,
                    Objects = (Func<bool, List<BasicColorObject>>)Engine.GetColor3Objects, Histogram = (Func<List<uint>>)Engine.getColor3BackgroundSubHistogram },
            };

            LoadImage(task.PhaseImage);
            // Always three slots, with null for a colour that is off, matching the engine's three
            // fluorescence parameters.
            var flr = colors.Select(c =>
            {
                if (!c.On) return null;
                LoadImage(c.Image);
                return (IFlrImageData)ScanVesselImage.CreateWrapper(c.Image);
            }).ToArray();

            var initial = task.InitialValues;
            SwInitialWoundMaskTaskResultState initialMaskValues = null;
            // Missing initial values mark the first scan, where the engine finds the wound itself.
            if (initial == null)
            {
                Engine.ProcessFirst(task.PhaseImage.Image, flr[0], flr[1], flr[2]);
            }
            else
            {
                // A later scan is measured against the first scan's wound mask, so a failed load
                // stops the task with the load exception attached.
                if (!initial.Mask.LoadImage())
                {
                    throw new InvalidOperationException("The initial wound mask could not be loaded.", initial.Mask.LoadException);
                }
                Engine.Process(task.PhaseImage.Image, initial.Mask.Image, flr[0], flr[1], flr[2], initial.RelativeWoundDensityThreshold, initial.RelativeWoundDensityBias);
            }

            bool failed = Mode.IncludeFailedObjects;
            var metrics = Engine.GetSwMetrics();
            // Read before the initial values are built because the pass count comes from these
            // objects; for example, 5 objects of which 3 passed give a PassFilterObjectCount of 3.
            var woundObjects = Engine.GetScratchWoundObjects(failed);
            if (initial == null)
            {
                // Only the first scan records the threshold, bias and pass count; later results
                // keep null here.
                initialMaskValues = new SwInitialWoundMaskTaskResultState
                {
                    RelativeWoundDensityThreshold = Engine.GetRWDThreshold(),
                    RelativeWoundDensityBias = Engine.GetRWDBias(),
                    PassFilterObjectCount = woundObjects.Count(o => o.Passed),
                };
            }
            var woundMask = new Fi8ImageList();
            // Filled after processing, so on a later scan it is this scan's wound mask and not the
            // loaded initial one.
            Engine.GetScratchWoundMaskPyramid(woundMask);
            var results = task.Result.ChannelTaskResults;
            results.Phase = new SwPhaseChannelTaskResult(Engine.GetPhaseObjects(failed), metrics.PhaseMetrics,
                GetLabels(Engine.GetPhaseLabelsPyramid, tagsSpec, task.PhaseImage, JobImageTypeCode.SwPhaseMask.ToJobImageType()))
            {
                ScratchWoundMaskImages = woundMask,
                ScratchWoundObjects = woundObjects,
                InitialMaskValues = initialMaskValues,
            };

            // Same order as colors, so colorMetrics[i] belongs to colors[i].
            var colorMetrics = new[] { metrics.Color1Metrics, metrics.Color2Metrics, metrics.Color3Metrics };
            for (int i = 0; i < colors.Length; i++)
            {
                var c = colors[i];
                if (!c.On) continue;
                var type = c.Code.ToCoreColorAlysChannelType();
                // Background images and a histogram are produced only when the colour's BackSub
                // flag is on; otherwise the histogram is null.
                results[type] = new ColorAlysChannelTaskResult<IBasicColorObject, ISwColorMetrics>(type, c.Objects(failed), colorMetrics[i],
                    GetLabels(c.Labels, tagsSpec, c.Image, c.Mask.ToJobImageType()),
                    GetBackground(c.BackSub, c.Background, tagsSpec, c.Image, type.GetBackgroundImageType()),
                    c.BackSub ? c.Histogram() : null);
            }
        }
    }
}
