using Solletra.Drawing.FreeImages;
using Solletra.IO;

namespace Solletra.IncuCyte.Models.Domain.Images.PhaseImages.DualPlanes
{
    /// <summary>
    /// This is the base class for phase contrast images having two planes
    /// </summary>
    public abstract class PhaseDualPlaneImage : PhaseContrastImage
    {
        /// <summary>
        /// This narrows the accepted type to PhaseDualPlaneImageType. All loading and export
        /// behaviour is inherited unchanged.
        /// </summary>
        protected PhaseDualPlaneImage(PhaseDualPlaneImageType aImageType,
            IScanVesselImageServices aServices,
            IScanVesselImageStackIdentifier aIdentifier,
            IReadOnlyRetrySpec aRetrySpec,
            ProcDefImageUseConfig aProcDefImageUseConfig = null) :
            base(aImageType, aServices, aIdentifier, aRetrySpec, aProcDefImageUseConfig)
        {
        }
    }
}
