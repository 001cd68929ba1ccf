/*
 * Declares an engine contract that extends the shared sub-population engine and the job engine. It
 * adds training of a phase model over a sequence of 8-bit single-channel images, and it processes
 * a phase image together with a seed image and three FLR images.
 */
using System.Collections.Generic;
using Solletra.Drawing;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Tasks;
using Solletra.IncuCyte.Models.Domain.Jobs;

namespace Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Adherent
{
    public interface IAdherentSubPopAnalysisEngine :
        IBaseSubPopAnalysisEngine, IJobEngine
    {
        /// <summary>
        /// Returns the engine type itself, as process does, so a caller can chain training and
        /// processing calls on one instance.
        /// </summary>
        IAdherentSubPopAnalysisEngine train(IEnumerable<IImage8uC1Data> imgData);
        void terminateTraining();
        PhaseModel getPhaseModel();
        bool isPhaseTrained();
        IAdherentSubPopAnalysisEngine process(
            IImage8uC1Data phaseImage,
            IFlrImageData seedImage,
            IFlrImageData FLR1Image,
            IFlrImageData FLR2Image,
            IFlrImageData FLR3Image);
        void getPhaseLabels(IImage8uC1Data image);
        void getPhaseLabelsPyramid(ILockingImage8uC1List imgPyramid);
        void getSeedMaskLabels(IImage8uC1Data image);
        void getSeedMaskPyramid(ILockingImage8uC1List imgPyramid);
    }
}
