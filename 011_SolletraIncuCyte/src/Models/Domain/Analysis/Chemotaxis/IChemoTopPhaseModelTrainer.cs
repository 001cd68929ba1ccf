/*
 * Declares a disposable trainer that turns a ChemoTopEngDef, image size, job version, thread
 * counts and an image stack set into PhaseModelValues. TerminateTraining takes no arguments.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks;

namespace Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis
{
    public interface IChemoTopPhaseModelTrainer : System.IDisposable
    {
        PhaseModelValues Train(
            ChemoTopEngDef engineSpec,
            ImageSize imageSize,
            IJobVersion jobVersion,
            JobEngineThreadCounts threadCounts,
            ProcDefImageStackSet stackSet
        );

        void TerminateTraining();
   }
}
