/*
 * Declares a disposable trainer that turns a BaEngDef, image size, job version, thread counts and
 * an image stack set into PhaseModelValues. TerminateTraining is a separate call that takes no
 * arguments.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.BasicAnalyzer.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks;

namespace Solletra.IncuCyte.Models.Domain.Analysis.BasicAnalyzer
{
    public interface IBaPhaseModelTrainer : System.IDisposable
    {
        PhaseModelValues Train(
            BaEngDef engineSpec,
            ImageSize imageSize,
            IJobVersion version,
            JobEngineThreadCounts threadCounts,
            ProcDefImageStackSet stackSet
        );

        void TerminateTraining();
    }
}
