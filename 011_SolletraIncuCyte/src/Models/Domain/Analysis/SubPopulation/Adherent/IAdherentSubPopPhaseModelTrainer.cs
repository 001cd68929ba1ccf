/*
 * Declares a disposable trainer that turns an engine definition, image size, job version, thread
 * counts and image stack set into PhaseModelValues, with a separate call to end a training run.
 */
using System;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Adherent.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks;

namespace Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Adherent
{
    public interface IAdherentSubPopPhaseModelTrainer :
        IDisposable
    {
        PhaseModelValues Train(
            AdherentSubPopEngDef engineSpec, 
            ImageSize imageSize, 
            IJobVersion version, 
            JobEngineThreadCounts threadCounts, 
            ProcDefImageStackSet stackSet);

        void TerminateTraining();
    }
}
