/*
 * Creates a basic object-counting engine from the engine definition, image size and version, and
 * passes it, with the thread counts and image stacks, to the inherited Train. The two overrides
 * supply the engine calls that train on the phase images and that stop training.
 */
using System.Collections.Generic;
using MivoVio.BasicObjectCounting;
using Solletra.Drawing;
using Solletra.IncuCyte.Client.Models.Domain.Analysis.Tasks;
using Solletra.IncuCyte.Models.Domain.Analysis.BasicAnalyzer;
using Solletra.IncuCyte.Models.Domain.Analysis.BasicAnalyzer.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks;

namespace Solletra.IncuCyte.Client.Models.Domain.Analysis.BasicAnalyzer
{
    /// <summary>
    /// Trains the Basic Analyzer's phase model on the basic object-counting engine.
    /// </summary>
    public class BaPhaseModelTrainer : PhaseModelTrainer<IBaEngine>, IBaPhaseModelTrainer
    {
        public PhaseModelValues Train(BaEngDef engineSpec, ImageSize imageSize, IJobVersion version, JobEngineThreadCounts threadCounts, ProcDefImageStackSet stackSet)
            => Train(BasicObjectCountingFactory.create(engineSpec, imageSize, false, version), threadCounts, stackSet);

        protected override PhaseModel TrainOn(IBaEngine engine, List<IImage8uC1Data> phaseImages) => engine.train(phaseImages).getPhaseModel();

        protected override void TerminateTraining(IBaEngine engine) => engine.terminateTraining();
    }
}
