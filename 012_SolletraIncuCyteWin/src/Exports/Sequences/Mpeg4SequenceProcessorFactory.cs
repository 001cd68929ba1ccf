/*
 * Creates the processor for the MPEG-4 movie export handled by Mpeg4MovieProcessor, and answers
 * the export designer's questions about that format. Create checks its required inputs, writes the
 * processor's extension into the caller's filename context, then passes every rendering option,
 * including quality and frame rate, to the processor. Filename previews and file counts come from
 * the static helpers on MovieProcessorBase. The remaining members are fixed answers about designer
 * controls, output size, cropping, multiple dates and names that carry no scan time.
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
    public class Mpeg4SequenceProcessorFactory : IMovieSequenceProcessorFactory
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
            // Only these three arguments are checked; display options, colour-map strings and
            // poiServices pass through unchecked.
            SnAssert.NotNull(spec, exportFilenameContext, referenceFormatTypeCode);

            // The caller's context is changed here, so later previews from the same context use
            // the MPEG-4 extension.
            if (!string.IsNullOrEmpty(OverriddenDotlessExtension))
                exportFilenameContext.DotlessExtension = OverriddenDotlessExtension;

            // framesPerSecond comes before quality in this call, which reverses Create's parameter
            // order; keep both lists in step if either changes.
            return new Mpeg4MovieProcessor
                (spec, referenceFormatTypeCode, framesPerSecond, quality, exportFilenameContext, showTimestamp,
                showLegend, showPois, cropPercent, destinationSize, poiServices, colorMap, showColorMap,
                colorMapAutoScale, colorMapMax, colorMapMin);
        }

        public bool AcceptsExportFormat(IExportFormatProviderDescription provider)
        {
            // Acceptance depends only on whether the provider's format group supports movie
            // export.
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
                // The quality control is shown because Create passes quality to the processor.
                return ExportDesignerShowSettings.ShowSourceCropping |
                    ExportDesignerShowSettings.ShowScale |
                    ExportDesignerShowSettings.ShowMovieQuality |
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
                // Each read returns a new object. The suggested size is the high-definition limit,
                // which can be below the maximum.
                return new ExportSizeLimits
                    (maximumWidth: IncuCyteConstants.Exports.Sequences.Movies.SizeLimits.MaxWidth, maximumHeight: IncuCyteConstants.Exports.Sequences.Movies.SizeLimits.MaxHeight, defaultWidth: IncuCyteConstants.Exports.Sequences.Movies.SizeLimits.HighDefinitionLimitWidth, defaultHeight: IncuCyteConstants.Exports.Sequences.Movies.SizeLimits.HighDefinitionLimitHeight);
            }
        }

        public bool RequiresCroppingControls
            { get { return true; } }
        public bool RequiresMultipleDates
            { get { return true; } }

        /// <summary>
        /// Create reads this value and writes it into the context.
        /// </summary>
        public string OverriddenDotlessExtension
            { get { return Mpeg4MovieProcessor.DotlessExtension; } }

        public string GetPreviewFilename(ExportFilenameContext exportFilenameContext, bool withoutDirectory)
        {
            // Shares MovieProcessorBase's naming rule with the other movie factories.
            return MovieProcessorBase.GetFilename(exportFilenameContext, withoutDirectory);
        }

        public int GetFileCount(ExportFilenameContext exportFilenameContext)
            { return MovieProcessorBase.GetFileCount(exportFilenameContext); }

        public bool IsFileCountEstimated(ExportFilenameContext exportFilenameContext)
            { return MovieProcessorBase.IsFileCountEstimated(exportFilenameContext); }

        /// <summary>
        /// The display text is the Mpeg4 encoding's description.
        /// </summary>
        public override string ToString()
            { return VideoExtensions.ToDescription(VideoWriter.Encoding.Mpeg4); }

        public bool IsMovieProcessor
            { get { return true; } }
        /// <summary>
        /// Names carry no scan time, unlike the image-set factory, which returns true.
        /// </summary>
        public bool IncludesTimesInFilenames
            { get { return false; } }
    }  // Mpeg4SequenceProcessorFactory
}  // Solletra.IncuCyte.Win.Exports.Sequences
