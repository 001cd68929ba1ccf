/*
 * Trains a phase model for adherent sub-population analysis. Train builds a fresh adherent engine
 * from the engine definition, image size and version, and hands it to the base trainer together
 * with the thread counts and image stack set. The base trainer then calls back into TrainOn and
 * TerminateTraining.
 */
using System.Collections.Generic;
using MivoVio.SubPopAnalysis;
using Solletra.Drawing;
using Solletra.IncuCyte.Client.Models.Domain.Analysis.Tasks;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Adherent;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Adherent.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks;

namespace Solletra.IncuCyte.Client.Models.Domain.Analysis.SubPopulation
{
    /// <summary>
    /// Trains the adherent sub-population definition's phase model on the adherent engine.
    /// </summary>
    public class AdherentSubPopPhaseModelTrainer : PhaseModelTrainer<IAdherentSubPopAnalysisEngine>, IAdherentSubPopPhaseModelTrainer
    {
        public PhaseModelValues Train(AdherentSubPopEngDef engineSpec, ImageSize imageSize, IJobVersion version, JobEngineThreadCounts threadCounts, ProcDefImageStackSet stackSet)
            => Train(SubPopAnalysisFactory.create(engineSpec, imageSize, version), threadCounts, stackSet);

        /// <summary>
        /// The model is taken from the object that the engine's train call returns, not from the
        /// engine itself.
        /// </summary>
        protected override PhaseModel TrainOn(IAdherentSubPopAnalysisEngine engine, List<IImage8uC1Data> phaseImages) => engine.train(phaseImages).getPhaseModel();

        protected override void TerminateTraining(IAdherentSubPopAnalysisEngine engine) => engine.terminateTraining();
    }
}
