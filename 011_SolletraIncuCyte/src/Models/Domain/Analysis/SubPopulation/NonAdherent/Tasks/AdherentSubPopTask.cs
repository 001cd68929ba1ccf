/*
 * A sub-population task that also carries a seed image next to the phase and color images, used
 * for adherent processing.
 */
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.PhaseImages.SinglePlanes;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.SinglePlanes;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Tasks;

namespace Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.NonAdherent.Tasks {
    public class AdherentSubPopTask : SubPopTask {
        
        public AdherentSubPopTask(ScanVesselImageStackIdentifier aIdentifier, IPhaseContrastImage aPhase, AdherentSubPopSeedImage seed,
                          IColor1Image aColor1, IColor2Image aColor2, IColor3Image aColor3, bool aRejectsInjectedImages):base(aIdentifier, aPhase, aColor1, aColor2, aColor3, aRejectsInjectedImages){
            Seed = seed;
        }

        /// <summary>
        /// Set once in the constructor, because the base task receives only the phase and color
        /// images.
        /// </summary>
        public AdherentSubPopSeedImage Seed { get; private set; }
    }
}
