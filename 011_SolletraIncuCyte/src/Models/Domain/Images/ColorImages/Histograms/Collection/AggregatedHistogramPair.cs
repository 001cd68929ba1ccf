/*
 * Immutable holder that pairs an image-type file-name component with two histogram byte arrays,
 * one for swells and one for the vessel. The arrays are kept by reference as passed.
 */
namespace Solletra.IncuCyte.Models.Domain.Images.ColorImages.Histograms.Collection
{
    public class AggregatedHistogramPair
    {

        public AggregatedHistogramPair(string aFileNameImageTypeComponent, byte[] aSwellHistograms, byte[] aVesselHistogram)
        {
            FileNameImageTypeComponent = aFileNameImageTypeComponent;
            SwellHistograms = aSwellHistograms;
            VesselHistogram = aVesselHistogram;
        }

        public string FileNameImageTypeComponent { get; private set; }
        public byte[] SwellHistograms { get; private set; }
        public byte[] VesselHistogram { get; private set; }

    }
}
