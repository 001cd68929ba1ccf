/*
 * Creates the processor for a generic image-set export and tells the export designer how to
 * present it. Create ignores every display, cropping and movie option and builds
 * BulkImageExportProcessor from the spec, format code and filename context alone. Format
 * acceptance, filename previews and file counts all go through static members of
 * BulkImageExportProcessor. Unlike the movie factories, it sets no size limits, needs neither
 * cropping nor several dates, and puts scan times into filenames.
 */
using System.Drawing;
using Solletra.Drawing;
using Solletra.IncuCyte.Exports;
using Solletra.IncuCyte.Exports.Sequences;
using Solletra.IncuCyte.Models.Domain.Images.Exports;
using Solletra.IncuCyte.Models.Domain.Images.Exports.FormatProviders;
using Solletra.IncuCyte.Models.Domain.Images.ImageMarking;

namespace Solletra.IncuCyte.Win.Exports.Sequences
{
    public class BulkImageSequenceProcessorFactory : IGenericImageSetProcessorFactory
    {
        public ISequenceProcessor Create
        (
            SequenceSpec spec,
            ExportFilenameContext exportFilenameContext,
            bool showTimestamp,
            bool showLegend,
            bool showPois,
            RectangleF cropPercent,
            Size destinationSize,
            int quality,
            double framesPerSecond,
            string referenceFormatTypeCode,
            PoiExportServices poiServices,
            ColorMapCode colorMap,
            bool showColorMap,
            bool? colorMapAutoScale,
            string colorMapMax,
            string colorMapMin
        )
        {
            // The null check matches the movie factories, even though only these three values are
            // used here.
            SnAssert.NotNull(spec, exportFilenameContext, referenceFormatTypeCode);

            // OverriddenDotlessExtension returns an empty string, so this branch never runs and
            // the context keeps the extension it already had.
            if (!string.IsNullOrEmpty(OverriddenDotlessExtension))
                exportFilenameContext.DotlessExtension = OverriddenDotlessExtension;

            // Timestamp, legend, points of interest, crop, size, quality, frame rate and colour
            // map are all dropped here.
            return new BulkImageExportProcessor(spec, referenceFormatTypeCode, exportFilenameContext);
        }

        public bool AcceptsExportFormat(IExportFormatProviderDescription provider)
        {
            // The type test guards the cast: any other provider type is rejected without calling
            // the processor's check.
            return (provider is GenericImageFormatProviderDescription) &&
                BulkImageExportProcessor.AcceptsExportFormat((GenericImageFormatProviderDescription)provider);
        }

        public bool ShowOutputFormatDescriptionShort
            { get { return false; } }
        /// <summary>
        /// Only the long output-format description is shown for this factory.
        /// </summary>
        public bool ShowOutputFormatDescriptionLong
            { get { return true; } }

        public ExportDesignerShowSettings SettingsToShow
        {
            get
            {
                // Shows type-specific, overlay and area/site range settings instead of the movie
                // cropping, scale and quality controls.
                return ExportDesignerShowSettings.ShowTypeSpecific |
                    ExportDesignerShowSettings.ShowImageOverlaysById |
                    ExportDesignerShowSettings.ShowAreasSitesRange;
            }
        }
        /// <summary>
        /// An empty name, where the movie factories return "Movie".
        /// </summary>
        public string ExportDesignerName
            { get { return string.Empty; } }

        /// <summary>
        /// Null means no size limits object; callers reading it must handle null.
        /// </summary>
        public ExportSizeLimits SizeLimits
            { get { return null; } }

        public bool RequiresCroppingControls
            { get { return false; } }
        public bool RequiresMultipleDates
            { get { return false; } }

        /// <summary>
        /// The empty value keeps Create from changing the context's extension.
        /// </summary>
        public string OverriddenDotlessExtension
            { get { return string.Empty; } }

        public string GetPreviewFilename(ExportFilenameContext exportFilenameContext, bool withoutDirectory)
        {
            // Previews use the image-set processor's naming rule, not MovieProcessorBase's.
            return BulkImageExportProcessor.GetFilename(exportFilenameContext, withoutDirectory);
        }

        public int GetFileCount(ExportFilenameContext exportFilenameContext)
            { return BulkImageExportProcessor.GetFileCount(exportFilenameContext); }

        public bool IsFileCountEstimated(ExportFilenameContext exportFilenameContext)
            { return BulkImageExportProcessor.IsFileCountEstimated(exportFilenameContext); }

        public override string ToString()
            { return "Image Set"; }

        public bool IsMovieProcessor
            { get { return false; } }
        /// <summary>
        /// True: image-set names include the scan time, unlike the movie factories.
        /// </summary>
        public bool IncludesTimesInFilenames
            { get { return true; } }
    }  // BulkImageSequenceProcessorFactory
}  // Solletra.IncuCyte.Win.Exports.Sequences
