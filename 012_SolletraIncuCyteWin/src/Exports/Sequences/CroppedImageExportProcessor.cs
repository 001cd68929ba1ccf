/*
 * Exports each sequence item as a separate still image that is rendered the same way as a movie
 * frame. The constructor passes no writer to the base class, then installs a CroppedImageWriter.
 * That writer is given the crop, the output size and a generator delegate. The generator calls
 * MovieProcessorBase.GenerateFrame with the captured display options and a marking context built
 * for that item's scan time. Only providers that report an image are accepted.
 */
using System.Drawing;
using Solletra.Drawing;
using Solletra.IncuCyte.Exports.Sequences;
using Solletra.IncuCyte.Exports.Sequences.ImageSets;
using Solletra.IncuCyte.Models.Domain.Images.Exports;
using Solletra.IncuCyte.Models.Domain.Images.Exports.FormatProviders;
using Solletra.IncuCyte.Models.Domain.Images.ImageMarking;

namespace Solletra.IncuCyte.Win.Exports.Sequences
{
    public class CroppedImageExportProcessor : ImageSetProcessorBase
    {
        /// <summary>
        /// Any provider with HasImage set is accepted; other image kinds are not considered here.
        /// </summary>
        public static bool AcceptsExportFormat(GenericImageFormatProviderDescription provider)
        {
            return provider.HasImage;
        }

        public CroppedImageExportProcessor
        (
            SequenceSpec spec,
            string referenceFormatTypeCode,
            ExportFilenameContext exportFilenameContext,
            bool showTimestamp,
            bool showLegend,
            bool showPois,
            RectangleF cropPercent,
            Size destinationSize,
            PoiExportServices poiServices,
            ColorMapCode colorMap,
            bool showColorMap,
            bool? colorMapAutoScale,
            string colorMapMax,
            string colorMapMin
        )
            : base(spec, referenceFormatTypeCode, null, exportFilenameContext)
        {
            // This closure captures the constructor arguments, so every frame uses the same
            // display settings. Only the marking context changes, and it is rebuilt from each
            // item.
            System.Func<ISequenceItem, Image> generator = i => MovieProcessorBase.GenerateFrame
                (i, spec, showTimestamp, showLegend, showPois, cropPercent, destinationSize, CreateContext(i, poiServices, spec), colorMap, showColorMap, colorMapAutoScale, colorMapMax, colorMapMin);
            // The base is given null for the writer, so Writer is set here after the generator
            // exists.
            Writer = new CroppedImageWriter(generator, cropPercent, destinationSize);
        }

        private ImageMarkExportContext CreateContext(ISequenceItem i, PoiExportServices poiServices, SequenceSpec spec)
        {
            // The area, site and vessel come from the spec and the time comes from the item, so
            // each image's marks match its own scan.
            return new ImageMarkExportContext(poiServices, spec.Area, spec.Site, new IncuCyte.Models.Domain.Vessels.ScanDateTime(i.DateTime), spec.VesselID);
        }
    }  // CroppedImageExportProcessor
}  // Solletra.IncuCyte.Win.Exports.Sequences
