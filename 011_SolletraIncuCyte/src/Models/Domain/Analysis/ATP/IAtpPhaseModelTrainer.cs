/*
 * Disposable trainer that builds PhaseModelValues from an ATP engine definition, image size, job
 * version, thread counts and an image stack set. A separate call ends training; dispose the
 * trainer when finished.
 */
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;
namespace Solletra.IncuCyte.Models.Domain.Analysis.ATP
{
    using Analysis.ProcDefs;
    using Jobs;
    using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks;
    using Images;
    using System;

    public interface IAtpPhaseModelTrainer : IDisposable
    {
        PhaseModelValues Train(ATP.ProcDefs.AtpEngDef engineSpec, ImageSize imageSize, IJobVersion version, JobEngineThreadCounts threadCounts, ProcDefImageStackSet stackSet);

        void TerminateTraining();
    }
}
