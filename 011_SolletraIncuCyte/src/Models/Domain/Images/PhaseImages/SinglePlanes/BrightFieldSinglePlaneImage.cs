using Solletra.Drawing.FreeImages;
using Solletra.IO;

namespace Solletra.IncuCyte.Models.Domain.Images.PhaseImages.SinglePlanes
{
    /// <summary>
    /// A single-plane bright-field image. It uses the phase-contrast loading and export logic with
    /// its own image type.
    /// </summary>
    public class BrightFieldSinglePlaneImage : PhaseContrastImage
    {
        /// <summary>
        /// Each image built this way gets its own new BrightFieldSinglePlaneImageType.
        /// </summary>
        public BrightFieldSinglePlaneImage(IScanVesselImageServices aServices,
            IScanVesselImageStackIdentifier aIdentifier,
            IReadOnlyRetrySpec aRetrySpec,
            ProcDefImageUseConfig aProcDefImageUseConfig = null) :
            this(new BrightFieldSinglePlaneImageType(), aServices, aIdentifier, aRetrySpec, aProcDefImageUseConfig)
        {
        }

        /// <summary>
        /// Subclasses can supply a derived type instance. The ImageType cast below still holds for
        /// it.
        /// </summary>
        protected BrightFieldSinglePlaneImage(BrightFieldSinglePlaneImageType aBfImageType,
            IScanVesselImageServices aServices,
            IScanVesselImageStackIdentifier aIdentifier,
            IReadOnlyRetrySpec aRetrySpec,
            ProcDefImageUseConfig aProcDefImageUseConfig = null) :
            base(aBfImageType, aServices, aIdentifier, aRetrySpec, aProcDefImageUseConfig)
        {
        }

        /// <summary>
        /// Get the type of this image
        /// </summary>
        public new BrightFieldSinglePlaneImageType ImageType
        {
            // This hides the base property. The cast holds because both constructors only accept
            // BrightFieldSinglePlaneImageType.
            get { return (BrightFieldSinglePlaneImageType)base.ImageType; }
        }

        #region Scaling Values
        /// <summary>
        /// Given a contrast or brightness value received between 0f and 1f from the UI,
        /// return the value between SnValuelessImage.DefaultBlendingValue and 
        /// SnValuelessImage.NoBlendingValue that is to
        /// be pushed to the internal targeter brightness or contrast type for this image.
        /// This is a convenience, the default assumption is 0f to 1f, but future FreeImages
        /// might have other mappings.
        /// </summary>
        /// <param name="uiValue"></param>
        /// <returns>float</returns>
        public override float ContrastToBlendEngineValue(float uiValue)
        {
            // The call binds through the narrower ImageType, so the mapping declared on
            // BrightFieldSinglePlaneImageType is the one used.
            return this.ImageType.ContrastToBlendEngineValue(uiValue);
        }

        /// <summary>
        /// Given a value internal to the brightness management system, return the correct 
        /// corresponding value to send to the UI.  This is the inverse of BlendEngineContrastToUi().
        /// Counterpart function is ContrastToBlendEngineValue()/BrightnessToBlendEngineValue().
        /// </summary>
        /// <param name="blendEngineContrastVal"></param>
        /// <returns>float</returns>
        public override float ContrastFromBlendEngineValue(float blendEngineContrastVal)
        {
            // This must stay the inverse of ContrastToBlendEngineValue above, so a value
            // round-trips between the UI and the blend engine.
            return this.ImageType.ContrastFromBlendEngineValue(blendEngineContrastVal);
        }
        #endregion Scaling Values
    }
}
