/*
 * Builds an ATP engine from the engine definition, image size and job version, then hands it, with
 * the thread counts and image stacks, to the inherited Train. The two overrides are the
 * engine-specific hooks the base class uses to train on the phase images and to stop training.
 */
using System.Collections.Generic;
using MivoVio.ATP;
using Solletra.Drawing;
using Solletra.IncuCyte.Client.Models.Domain.Analysis.Tasks;
using Solletra.IncuCyte.Models.Domain.Analysis.ATP;
using Solletra.IncuCyte.Models.Domain.Analysis.ATP.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks;

namespace Solletra.IncuCyte.Client.Models.Domain.Analysis.ATP
{
    /// <summary>
    /// Trains the ATP definition's phase model on the ATP engine.
    /// </summary>
    public class AtpPhaseModelTrainer : PhaseModelTrainer<IAtpAnalysisEngine>, IAtpPhaseModelTrainer
    {
        public PhaseModelValues Train(AtpEngDef engineSpec, ImageSize imageSize, IJobVersion version, JobEngineThreadCounts threadCounts, ProcDefImageStackSet stackSet)
            => Train(ATPEngineFactory.create(engineSpec, imageSize, version), threadCounts, stackSet);

        /// <summary>
        /// The trained result is read back at once as its phase model.
        /// </summary>
        protected override PhaseModel TrainOn(IAtpAnalysisEngine engine, List<IImage8uC1Data> phaseImages) => engine.train(phaseImages).getPhaseModel();

        protected override void TerminateTraining(IAtpAnalysisEngine engine) => engine.terminateTraining();
    }
}
