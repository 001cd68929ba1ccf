/*
 * Result of one colour image payload load: the image, the payload if loading succeeded, and the
 * exception if it failed. Static helpers read these values from a possibly null instance.
 * GetPayload and GetLoadException return null for a null instance. The unmix helpers fall back to
 * a new default coefficient whenever the instance, its image or the coefficient is missing, so
 * they never return null.
 */
namespace Solletra.IncuCyte.Models.Domain.Images.ColorImages.Loading {
    public class ColorImagePayloadEx {
        public IColorImage Image;
        public Solletra.IncuCyte.Models.Domain.Jobs.Scanning.ScanVesselImagePayload Payload;
        public System.Exception LoadEx;
        public static Solletra.IncuCyte.Models.Domain.Jobs.Scanning.ScanVesselImagePayload GetPayload( ColorImagePayloadEx val ) {
            if ( val != null )
                return val.Payload;
            return null; }
        public static System.Exception GetLoadException( ColorImagePayloadEx val ) {
            if ( val != null )
                return val.LoadEx;
            return null; }
        public static Solletra.IncuCyte.Models.Domain.Images.Color1SpectralUnmixingCoefficient GetC1Unmix( ColorImagePayloadEx val ) {
            if ( val != null && val.Image != null && val.Image.Color1Unmix != null )
                return val.Image.Color1Unmix;
            else
                return new Solletra.IncuCyte.Models.Domain.Images.Color1SpectralUnmixingCoefficient();
        }
        public static Solletra.IncuCyte.Models.Domain.Images.Color2SpectralUnmixingCoefficient GetC2Unmix( ColorImagePayloadEx val ) {
            if ( val != null && val.Image != null && val.Image.Color2Unmix != null )
                return val.Image.Color2Unmix;
            else
                return new Solletra.IncuCyte.Models.Domain.Images.Color2SpectralUnmixingCoefficient(); } } }
