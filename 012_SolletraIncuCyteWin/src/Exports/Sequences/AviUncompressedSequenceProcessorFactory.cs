/*
 * Creates the processor for an uncompressed AVI movie export and answers the export designer's
 * questions about that format. Create checks its required inputs, writes the processor's extension
 * into the caller's filename context, then builds AviUncompressedMovieProcessor with the frame
 * rate and display options. The quality argument is accepted but not passed on, and the designer's
 * quality control is hidden to match. Filename previews and file counts use the static helpers on
 * MovieProcessorBase, the same ones the compressed movie factories use. The other members are
 * fixed answers about size limits, cropping, multiple dates and names without scan times.
 */
using System.Drawing;
using Solletra.Drawing;
using Solletra.IncuCyte.Exports;
using Solletra.IncuCyte.Exports.Sequences;
using Solletra.IncuCyte.Models.Domain.Images.Exports;
using Solletra.IncuCyte.Models.Domain.Images.Exports.FormatProviders;
using Solletra.IncuCyte.Models.Domain.Images.ImageMarking;
using Solletra.Movies;

namespace Solletra.IncuCyte.Win.Exports.Sequences
{
    public class AviUncompressedSequenceProcessorFactory : IMovieSequenceProcessorFactory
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
            // Only these three arguments are checked; the colour-map strings and poiServices may
            // reach the processor as null.
            SnAssert.NotNull(spec, exportFilenameContext, referenceFormatTypeCode);

            // Writing into the caller's context means previews built later from the same context
            // use the uncompressed extension too.
            if (!string.IsNullOrEmpty(OverriddenDotlessExtension))
                exportFilenameContext.DotlessExtension = OverriddenDotlessExtension;

            // The quality argument is not among these arguments because this processor's
            // constructor has no quality parameter.
            return new AviUncompressedMovieProcessor
                (spec, referenceFormatTypeCode, framesPerSecond, exportFilenameContext, showTimestamp,
                showLegend, showPois, cropPercent, destinationSize, poiServices, colorMap, showColorMap,
                colorMapAutoScale, colorMapMax, colorMapMin);
        }

        public bool AcceptsExportFormat(IExportFormatProviderDescription provider)
        {
            // The provider is accepted on its format group alone; its concrete type is not
            // checked.
            return provider.ExportFormatGroup.SupportsMovieExport();
        }

        public bool ShowOutputFormatDescriptionShort
            { get { return false; } }
        public bool ShowOutputFormatDescriptionLong
            { get { return false; } }

        public ExportDesignerShowSettings SettingsToShow
        {
            get
            {
                // ShowMovieQuality is left out, since Create does not forward quality.
                return ExportDesignerShowSettings.ShowSourceCropping |
                    ExportDesignerShowSettings.ShowScale |
                    ExportDesignerShowSettings.ShowAddingTimestamp |
                    ExportDesignerShowSettings.ShowAddingLegend;
            }
        }
        public string ExportDesignerName
            { get { return "Movie"; } }

        public ExportSizeLimits SizeLimits
        {
            get
            {
                // A new limits object is built on each read. Its suggested width and height are
                // the high-definition limits, not the maximums.
                return new ExportSizeLimits
                    (maximumWidth: IncuCyteConstants.Exports.Sequences.Movies.SizeLimits.MaxWidth, maximumHeight: IncuCyteConstants.Exports.Sequences.Movies.SizeLimits.MaxHeight, defaultWidth: IncuCyteConstants.Exports.Sequences.Movies.SizeLimits.HighDefinitionLimitWidth, defaultHeight: IncuCyteConstants.Exports.Sequences.Movies.SizeLimits.HighDefinitionLimitHeight);
            }
        }

        public bool RequiresCroppingControls
            { get { return true; } }
        public bool RequiresMultipleDates
            { get { return true; } }

        /// <summary>
        /// Create uses this value to replace the context's extension.
        /// </summary>
        public string OverriddenDotlessExtension
            { get { return AviUncompressedMovieProcessor.DotlessExtension; } }

        public string GetPreviewFilename(ExportFilenameContext exportFilenameContext, bool withoutDirectory)
        {
            // Uses the same naming helper as the other movie factories.
            return MovieProcessorBase.GetFilename(exportFilenameContext, withoutDirectory);
        }

        public int GetFileCount(ExportFilenameContext exportFilenameContext)
            { return MovieProcessorBase.GetFileCount(exportFilenameContext); }

        public bool IsFileCountEstimated(ExportFilenameContext exportFilenameContext)
            { return MovieProcessorBase.IsFileCountEstimated(exportFilenameContext); }

        /// <summary>
        /// The display text comes from the Uncompressed encoding's description.
        /// </summary>
        public override string ToString()
            { return VideoExtensions.ToDescription(VideoWriter.Encoding.Uncompressed); }

        public bool IsMovieProcessor
            { get { return true; } }
        /// <summary>
        /// Names carry no scan time; the image-set factory differs by returning true.
        /// </summary>
        public bool IncludesTimesInFilenames
            { get { return false; } }
    }  // AviUncompressedSequenceProcessorFactory
}  // Solletra.IncuCyte.Win.Exports.Sequences
