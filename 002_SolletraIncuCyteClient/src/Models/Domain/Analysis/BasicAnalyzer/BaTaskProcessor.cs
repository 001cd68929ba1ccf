/*
 * Processes one Basic Analyzer task: it loads the phase image and each enabled fluorescence image,
 * runs the engine once, then fills the task's channel results. It writes a phase result, one
 * result for each enabled colour and one for every overlap channel the engine definition lists.
 * Each colour's engine calls go through its helper, so one loop handles colours 1 to 3.
 */
using System.Linq;
using MivoVio.BasicObjectCounting;
using Solletra.Drawing;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.BasicAnalyzer;
using Solletra.IncuCyte.Models.Domain.Analysis.BasicAnalyzer.Tasks;
using Solletra.IncuCyte.Models.Domain.Analysis.BasicAnalyzer.Tasks.Helpers;
using Solletra.IncuCyte.Models.Domain.Analysis.TaskResults;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.Previewing;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentPhase;
using Solletra.IncuCyte.Models.Domain.Jobs.TaskProcessing;

namespace Solletra.IncuCyte.Client.Models.Domain.Analysis.BasicAnalyzer
{
    /// <summary>
    /// Basic Analyzer processor: the phase image and the analysed fluorescence images go to the
    /// engine once; the phase, colour and overlap results are read through 011's channel helpers.
    /// </summary>
    public class BaTaskProcessor : TaskProcessor
    {
        public BaTaskProcessor(TaskProcessorMode aMode) : base(JobTypeCode.BasicAnalyzer.ToJobType(), aMode) { }

        public new BaTaskProcessorConfig Config => (BaTaskProcessorConfig)base.Config;

        protected new IBaEngine Engine => (IBaEngine)base.Engine;

        protected override IJobEngine LoadJobEngine()
            => BasicObjectCountingFactory.create(Config.EngineDef, Config.ImageSize, Config.WellMasked, Config.Version);

        protected override void ProcessTask(JobTask jobTask, JobImageTagsSpec tagsSpec, OpticsConfig opticsConfig)
        {
            var task = (BaTask)jobTask;
            var procDef = Config.ProcDef;
            // The casts give all three anonymous objects the same member types, which the
            // implicitly typed array needs. The order C1, C2, C3 fixes the engine argument
            // positions.
            var colors = new[]
            {
                new { Helper = (BaCoreColorTaskProcessorHelper)new BaC1TaskProcessorHelper(), On = procDef.AnalyzesColor1, BackSub = procDef.AnalyzesC1WithBackSub, Image = (IColorImage)task.Color1 },
                new { Helper = (BaCoreColorTaskProcessorHelper)new BaC2TaskProcessorHelper(), On = procDef.AnalyzesColor2, BackSub = procDef.AnalyzesC2WithBackSub, Image = (IColorImage)task.Color2 },
                new { Helper = (BaCoreColorTaskProcessorHelper)new BaC3TaskProcessorHelper(), On = procDef.AnalyzesColor3, BackSub = procDef.AnalyzesC3WithBackSub, Image = (IColorImage)task.Color3 },
            };

            var phase = procDef.AnalyzesPhase ? task.Phase : null;
            LoadImage(phase);
            // flr always has three entries, with null for a disabled colour, so flr[0], flr[1] and
            // flr[2] line up with colours 1, 2 and 3 whatever is switched on.
            var flr = colors.Select(c =>
            {
                if (!c.On) return null;
                LoadImage(c.Image);
                return (IFlrImageData)ScanVesselImage.CreateWrapper(c.Image);
            }).ToArray();

            // A chip of a larger image carries where it sits in its source.
            var first = (IScanVesselImage)phase ?? colors.Where(c => c.On).Select(c => c.Image).FirstOrDefault();
            // The chip info comes from the phase image, or else from the first enabled colour. If
            // there is no image at all, or the image has no chip info, the engine runs without a
            // chip descriptor.
            if (first?.ProcDefUseConfig?.ChipInfo != null)
                Engine.process(phase?.Image, flr[0], flr[1], flr[2], new ChipDescriptor(first));
            else
                Engine.process(phase?.Image, flr[0], flr[1], flr[2]);

            var results = task.Result.ChannelTaskResults;
            bool failed = Mode.IncludeFailedObjects;
            if (phase != null)
            {
                var labels = GetLabels(Engine.getPhaseLabelsPyramid, tagsSpec, phase, JobImageTypeCode.BaPhaseMask.ToJobImageType());
                results.Phase = new AlysChannelTaskResult<IPhaseObject, IPhaseMetrics>(AlysChannelTypeCode.Phase.ToAlysChannelType(),
                    Engine.getPhaseObjects(failed), Engine.getPhaseImageMetrics(), labels);
            }
            // Disabled colours get no result entry. For an enabled colour, the background and its
            // histogram exist only when that colour is analysed with background subtraction.
            foreach (var c in colors.Where(c => c.On))
            {
                var type = (CoreColorAlysChannelType)c.Helper.ChannelType;
                // The lambdas bind each helper to this engine, so GetLabels and GetBackground can
                // call the helper like an engine method.
                var labels = GetLabels(i => c.Helper.GetLabelsPyramid(Engine, i), tagsSpec, c.Image, type.GetBaColorMaskImageType());
                var background = GetBackground(c.BackSub, i => c.Helper.GetBackgroundImagePyramid(Engine, i), tagsSpec, c.Image, type.GetBackgroundImageType());
                results[type] = new ColorAlysChannelTaskResult<IBasicColorObject, IBasicColorMetrics>(type,
                    c.Helper.GetObjects(Engine, failed), c.Helper.GetImageMetrics(Engine), labels, background,
                    c.BackSub ? c.Helper.GetBackgroundSubHistogram(Engine) : null);
            }
            // The overlap channels are taken from the engine definition, not from the colour
            // flags. Each listed overlap gets its labels, objects and metrics from its helper, and
            // the helper picks the overlap's source image from the task.
            foreach (var overlap in procDef.EngineDef.OverlapEngDefs.AllOverlap)
            {
                var type = overlap.ChannelType.Code.ToOverlapChannelType();
                var helper = type.GetBaOverlapTaskProcessorHelper();
                var labels = GetLabels(i => helper.GetLabelsPyramid(Engine, i), tagsSpec, helper.GetSourceImage(task), helper.GetJobImageType());
                results[type] = new ColorAlysChannelTaskResult<IOverlapObject, IOverlapMetrics>(type,
                    helper.GetObjects(Engine, failed), helper.GetImageMetrics(Engine), labels);
            }
        }
    }
}
