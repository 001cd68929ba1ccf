using System.Drawing;
using Solletra.Drawing;
using Solletra.IncuCyte.Exports;
using Solletra.IncuCyte.Exports.Sequences;
using Solletra.IncuCyte.Models.Domain.Images.ImageMarking;

namespace Solletra.IncuCyte.Models.Domain.Images.Exports.FormatProviders
{
    /// <summary>
    /// Raised as each frame of a sequence export is handled; frameSkipped marks a frame counted in
    /// currentFrame but not written, so progress can still reach totalFrames.
    /// </summary>
    public delegate void SequenceItemAddedHandler(object sender, System.DateTime scan, int currentFrame, int totalFrames,
        int numberOfImagesPerFrame, bool frameSkipped);

    /// <summary>
    /// Builds sequence and movie exporters and tells the export designer which controls, limits and
    /// filename rules apply to one export format.
    /// </summary>
    public interface ISequenceProcessorFactory
    {
        /// <summary>
        /// colorMapAutoScale is nullable, and colorMapMax and colorMapMin are passed as strings, so
        /// callers must not assume they are already parsed numbers.
        /// </summary>
        ISequenceProcessor Create(SequenceSpec spec, ExportFilenameContext exportFilenameContext, bool showTimestamp,
            bool showLegend, bool showPois, RectangleF cropPercent, Size destinationSize, int quality,
            double framesPerSecond,
            string referenceFormatTypeCode, PoiExportServices poiServices,
            ColorMapCode colorMap, bool showColorMap, bool? colorMapAutoScale, string colorMapMax,
            string colorMapMin);

        bool AcceptsExportFormat(IExportFormatProviderDescription provider);

        bool ShowOutputFormatDescriptionShort { get; }
        bool ShowOutputFormatDescriptionLong { get; }
        ExportDesignerShowSettings SettingsToShow { get; }
        string ExportDesignerName { get; }
        ExportSizeLimits SizeLimits { get; }
        bool RequiresCroppingControls { get; }
        bool RequiresMultipleDates { get; }
        string OverriddenDotlessExtension { get; }
        string GetPreviewFilename(ExportFilenameContext exportFilenameContext, bool withoutDirectory);
        /// <summary>
        /// When IsFileCountEstimated returns true for the same context, this count is only an
        /// estimate.
        /// </summary>
        int GetFileCount(ExportFilenameContext exportFilenameContext);
        bool IsFileCountEstimated(ExportFilenameContext exportFilenameContext);
        bool IsMovieProcessor { get; }
        bool IncludesTimesInFilenames { get; }
    }

    /// <summary>
    /// Display and Original keep explicit values 0 and 1, so neither should be renumbered.
    /// </summary>
    public enum ImageExportFormatGroup
    {
        Display = 0,
        Original = 1
    }
}
