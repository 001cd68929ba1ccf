/*
 * Runs adherent sub-population tasks by reusing the sub-population processor's task flow and
 * overriding two steps. ProcessImages also loads the task's seed image and passes it to the
 * adherent engine, and SetPhaseResult adds the engine's confluence and seed-mask pyramids to the
 * phase result. The engine is created from the adherent config, so Config and Engine here cast the
 * base values to the adherent types.
 */
using System;
using System.Collections.Generic;
using MivoVio.SubPopAnalysis;
using Solletra.Drawing;
using Solletra.Drawing.DataBackedImages;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Adherent;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Adherent.Tasks;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.NonAdherent.Tasks;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.SegmentPhase;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Tasks;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.TaskProcessing;

namespace Solletra.IncuCyte.Client.Models.Domain.Analysis.SubPopulation
{
    /// <summary>
    /// Adherent sub-population processor: as the sub-population processor, with the seed image going
    /// to the adherent engine too, and the confluence and seed masks kept with the phase result.
    /// </summary>
    public class AdherentSubPopTaskProcessor : SubPopTaskProcessor
    {
        public AdherentSubPopTaskProcessor(TaskProcessorMode aMode) : base(JobTypeCode.AdherentSubPopulation.ToJobType(), aMode) { }

        /// <summary>
        /// The cast to TaskProcessor reaches the base config past SubPopTaskProcessor's hiding
        /// Config, which casts to SubPopTaskProcessorConfig; this cast throws if the config is not
        /// an adherent one.
        /// </summary>
        public new AdherentSubPopTaskProcessorConfig Config => (AdherentSubPopTaskProcessorConfig)((TaskProcessor)this).Config;

        protected new IAdherentSubPopAnalysisEngine Engine => (IAdherentSubPopAnalysisEngine)base.Engine;

        protected override IJobEngine LoadJobEngine() => SubPopAnalysisFactory.create(Config.EngineDef, Config.ImageSize, Config.Version);

        protected override void ProcessImages(SubPopTask task, IFlrImageData[] flr)
        {
            var seed = ((AdherentSubPopTask)task).Seed;
            // A seed that fails to load stops the task before the engine runs, with the load
            // exception kept as the inner exception.
            if (!seed.LoadImage())
            {
                throw new InvalidOperationException("The seed image could not be loaded.", seed.LoadException);
            }
            var seedImage = seed.Image;
            // The seed is wrapped with its own width, height, scale and bias; the three
            // fluorescence entries may be null for colours that are not analysed.
            Engine.process(task.Phase.Image, ScanVesselImage.CreateWrapper(seedImage, new ImageSizePixels(seedImage.Width, seedImage.Height), seed.Scale, seed.Bias),
                flr[0], flr[1], flr[2]);
        }

        /// <summary>
        /// The confluence and seed pyramids are read from the engine that ProcessImages ran, so
        /// this must follow it.
        /// </summary>
        protected override void SetPhaseResult(SubPopTask task, Fi32ImageList labels, List<SubPopObject> objects, SubPopMetrics metrics)
        {
            var confluence = new Fi8ImageList();
            Engine.getPhaseLabelsPyramid(confluence);
            var seeds = new Fi8ImageList();
            Engine.getSeedMaskPyramid(seeds);
            task.Result.ChannelTaskResults.Phase = new AdherentSubPopPhaseChannelTaskResult(confluence, seeds, labels, objects, metrics);
        }
    }
}
