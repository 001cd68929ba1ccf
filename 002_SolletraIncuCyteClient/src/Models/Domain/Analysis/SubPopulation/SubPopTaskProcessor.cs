/*
 * Runs a sub-population task. The phase image and up to three fluorescence images are loaded and
 * passed to the engine in one call. The phase labels, objects and metrics, plus each analysed
 * colour's background, are then read back into the task result. ProcessImages and SetPhaseResult
 * are virtual so that a derived processor can pass extra images to its engine and keep extra phase
 * outputs; everything else is shared. The three colour slots keep fixed positions throughout, with
 * null standing for a colour the definition does not analyse.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MivoVio.SubPopAnalysis;
using Solletra.Drawing;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.NonAdherent;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.NonAdherent.Tasks;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.SegmentPhase;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Tasks;
using Solletra.IncuCyte.Models.Domain.Analysis.TaskResults;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.TaskProcessing;

namespace Solletra.IncuCyte.Client.Models.Domain.Analysis.SubPopulation
{
    /// <summary>
    /// Sub-population processor: the phase image and the analysed fluorescence images go to the
    /// sub-population engine once; the phase objects with their fluorescence measures, and each
    /// colour's background, come from it.
    /// </summary>
    public class SubPopTaskProcessor : TaskProcessor
    {
        public SubPopTaskProcessor(TaskProcessorMode aMode) : this(JobTypeCode.SubPopulation.ToJobType(), aMode) { }

        /// <summary>
        /// Lets a derived processor run this flow under its own job type.
        /// </summary>
        protected SubPopTaskProcessor(JobType jobType, TaskProcessorMode aMode) : base(jobType, aMode) { }

        public new SubPopTaskProcessorConfig Config => (SubPopTaskProcessorConfig)base.Config;

        protected override IJobEngine LoadJobEngine() => SubPopAnalysisFactory.create(Config.EngineDef, Config.ImageSize, Config.Version);

        protected override void ProcessTask(JobTask jobTask, JobImageTagsSpec tagsSpec, OpticsConfig opticsConfig)
        {
            var task = (SubPopTask)jobTask;
            var procDef = ((TaskProcessor)this).Config.ProcDef;
            // Indexes 0, 1 and 2 hold colours 1, 2 and 3; a colour the processing definition does
            // not analyse stays null, and that null later skips its result.
            var images = new IColorImage[] { procDef.AnalyzesColor1 ? task.Color1 : null, procDef.AnalyzesColor2 ? task.Color2 : null, procDef.AnalyzesColor3 ? task.Color3 : null };
            LoadImage(task.Phase);
            // Nulls pass through unloaded, so flr always has three entries aligned with images.
            var flr = images.Select(i =>
            {
                if (i == null) return null;
                LoadImage(i);
                return (IFlrImageData)ScanVesselImage.CreateWrapper(i);
            }).ToArray();
            ProcessImages(task, flr);
            // Reading through IBaseSubPopAnalysisEngine keeps this code shared with the adherent
            // processor, whose engine has its own type.
            var engine = (IBaseSubPopAnalysisEngine)Engine;

            // Failed objects are kept only when the mode asks for them.
            SetPhaseResult(task, GetLabels(engine.getSubPopLabelsPyramid, tagsSpec, task.Phase, JobImageTypeCode.SubPopPhaseMask.ToJobImageType()),
                engine.getSubPopObjects(Mode.IncludeFailedObjects), engine.getSubPopMetrics());
            // One row per colour, in the same order as images, pairing its background-subtraction
            // flag with the engine's background and histogram getters for that colour.
            var colors = new[]
            {
                new { Code = AlysChannelTypeCode.C1, BackSub = procDef.AnalyzesC1WithBackSub, Background = (Action<ILockingImage16uC1List>)engine.getFLR1BackgroundImagePyramid, Histogram = (Func<List<uint>>)engine.getFLR1BackgroundSubHistogram },
                new { Code = AlysChannelTypeCode.C2, BackSub = procDef.AnalyzesC2WithBackSub, Background = (Action<ILockingImage16uC1List>)engine.getFLR2BackgroundImagePyramid, Histogram = (Func<List<uint>>)engine.getFLR2BackgroundSubHistogram },
                new { Code = AlysChannelTypeCode.C3, BackSub = procDef.AnalyzesC3WithBackSub, Background = (Action<ILockingImage16uC1List>)engine.getFLR3BackgroundImagePyramid, Histogram = (Func<List<uint>>)engine.getFLR3BackgroundSubHistogram },
            };
            for (int i = 0; i < colors.Length; i++)
            {
                // A colour that is not analysed gets no channel result.
                if (images[i] == null) continue;
                var type = colors[i].Code.ToCoreColorAlysChannelType();
                // The histogram getter runs only for a colour with background subtraction;
                // otherwise the histogram is null.
                task.Result.ChannelTaskResults[type] = new AlysChannelTaskResult(type,
                    GetBackground(colors[i].BackSub, colors[i].Background, tagsSpec, images[i], type.GetBackgroundImageType()),
                    colors[i].BackSub ? colors[i].Histogram() : null, null);
            }
        }

        protected virtual void ProcessImages(SubPopTask task, IFlrImageData[] flr)
        {
            ((ISubPopAnalysisEngine)Engine).process(task.Phase.Image, flr[0], flr[1], flr[2]);
        }

        protected virtual void SetPhaseResult(SubPopTask task, Solletra.Drawing.DataBackedImages.Fi32ImageList labels, List<SubPopObject> objects, SubPopMetrics metrics)
        {
            task.Result.ChannelTaskResults.Phase = new AlysChannelTaskResult<ISubPopObject, ISubPopMetrics>(AlysChannelTypeCode.Phase.ToAlysChannelType(), objects, metrics, labels);
        }
    }
}
