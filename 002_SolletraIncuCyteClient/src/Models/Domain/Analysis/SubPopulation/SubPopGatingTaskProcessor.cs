/*
 * Runs a gating task over an earlier sub-population task's result. The parent's phase mask labels,
 * processed area and objects go into the gate engine in one call. The gated objects, the per-class
 * metrics and the gate label pyramid are then read back from it into the phase channel result. The
 * phase mask must load first, and every later step reads from the engine that the process call
 * filled.
 */
using System;
using System.Linq;
using MivoVio.SubPopAnalysis;
using Solletra.Drawing.DataBackedImages;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Gating;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Gating.Tasks;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.SegmentPhase;
using Solletra.IncuCyte.Models.Domain.Analysis.TaskResults;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.TaskProcessing;

namespace Solletra.IncuCyte.Client.Models.Domain.Analysis.SubPopulation
{
    /// <summary>
    /// Sub-population gating processor: the labels of the parent sub-population task's phase mask
    /// and the parent's objects go to the gate engine; the gated objects, each gate class's metrics
    /// and the gate labels come from it.
    /// </summary>
    public class SubPopGatingTaskProcessor : TaskProcessor
    {
        public SubPopGatingTaskProcessor(TaskProcessorMode aMode) : base(JobTypeCode.SubPopGating.ToJobType(), aMode) { }

        public new SubPopGatingTaskProcessorConfig Config => (SubPopGatingTaskProcessorConfig)base.Config;

        protected new ISubPopGateEngine Engine => (ISubPopGateEngine)base.Engine;

        protected override IJobEngine LoadJobEngine() => SubPopGateEngineInteropFactory.create(Config.EngineDef, Config.Version);

        protected override void ProcessTask(JobTask jobTask, JobImageTagsSpec tagsSpec, OpticsConfig opticsConfig)
        {
            var task = (SubPopGatingTask)jobTask;
            // A mask that fails to load stops the task before the engine runs, with the load
            // exception kept as the inner exception.
            if (!task.PhaseMask.LoadImage())
            {
                throw new InvalidOperationException("The parent task's phase mask could not be loaded.", task.PhaseMask.LoadException);
            }
            var parent = task.GetParentTaskInfo();
            var labels = task.PhaseMask.Labels;
            var gated = Engine.process(ScanVesselImage.CreateLabelsWrapper(new System.Drawing.Size(labels.Width, labels.Height), labels),
                parent.ProcessedArea_umSq, parent.Objects);

            // Objects with no gate are left out of the metrics. The rest are grouped by gate class
            // in ascending class order, giving one engine metrics object per class that carries
            // the first object's gate. The query is deferred, so getClassMetrics runs only when
            // the sequence is enumerated.
            var classMetrics = gated.Where(o => o.Gate != null).GroupBy(o => o.Gate.Class).OrderBy(g => g.Key).Select(g =>
            {
                var metrics = Engine.getClassMetrics(g.Key);
                metrics.Gate = g.First().Gate;
                return (ISubPopMetrics)metrics;
            });
            var gateLabels = new Fi32ImageList();
            Engine.getGateLabelsPyramid(gateLabels);
            // All gated objects, including those without a gate, go into the result.
            task.Result.ChannelTaskResults.Phase = new AlysChannelTaskResult<ISubPopObject, SubPopGatingMetrics>(AlysChannelTypeCode.Phase.ToAlysChannelType(),
                gated, new SubPopGatingMetrics(classMetrics), gateLabels);
        }
    }
}
