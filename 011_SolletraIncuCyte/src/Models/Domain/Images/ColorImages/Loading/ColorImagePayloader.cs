/*
 * Wraps one image's LoadPayloadPure call so it can serve as a task body. Any exception is traced
 * and stored in LoadEx with Payload left null, instead of propagating to the caller.
 */
namespace Solletra.IncuCyte.Models.Domain.Images.ColorImages.Loading {
    public class ColorImagePayloader {
        private IColorImage Image;
        public ColorImagePayloader( IColorImage img ) {
            // The image must be non-null, because LoadPayload calls into it.
            SnAssert.NotNull( img );
            Image = img; }
        public ColorImagePayloadEx LoadPayload() {
            Solletra.IncuCyte.Models.Domain.Jobs.Scanning.ScanVesselImagePayload payload = null;
            System.Exception loadException = null;
            try { payload = Image.LoadPayloadPure(); }
            catch ( System.Exception x ) {
                SnTrace.WriteLine( x );
                loadException = x; }
            return new Solletra.IncuCyte.Models.Domain.Images.ColorImages.Loading.ColorImagePayloadEx() {
                Image = Image,
                LoadEx = loadException,
                Payload = payload }; } } }
