/*
 * Declares the non-adherent engine contract: it extends the shared engine and processes a phase
 * image with three FLR images, returning itself for chaining, with no seed image and no training
 * calls.
 */
using Solletra.Drawing;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Tasks;
using Solletra.IncuCyte.Models.Domain.Jobs;

namespace Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.NonAdherent
{
    public interface ISubPopAnalysisEngine : 
        IBaseSubPopAnalysisEngine, IJobEngine
    {
        ISubPopAnalysisEngine process(
            IImage8uC1Data phaseImage,
            IFlrImageData FLR1Image, 
            IFlrImageData FLR2Image, 
            IFlrImageData FLR3Image);
    }
}
