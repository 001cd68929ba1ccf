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
    /// Display and Original keep explicit values 0 and 1, so neither should be renumbered;
    /// DisplayLayers and Images are other names of the same two groups.
    /// </summary>
    public enum ImageExportFormatGroup
    {
        Display = 0,
        Original = 1,
        DisplayLayers = Display,
        Images = Original,
        _15Bit_TIFF = 4,
        _24bColor_JPEG = 5,
        FixedOutputSizeFullFieldStaticImage = 6
    }

    /// <summary>
    /// Movie containers: frames are rendered from the display images.
    /// </summary>
    public interface IMovieSequenceProcessorFactory : ISequenceProcessorFactory
    { }

    /// <summary>
    /// Plain or designer-cropped image sets written through a generic image format provider.
    /// </summary>
    public interface IGenericImageSetProcessorFactory : ISequenceProcessorFactory
    { }

    /// <summary>
    /// Multi-image files (stacks) for image analysis programs.
    /// </summary>
    public interface IMetaMorphSequenceProcessorFactory : ISequenceProcessorFactory
    { }

    public static class ImageExportFormatGroupExtensions
    {
        /// <summary>
        /// Only rendered (display) images can be framed into a movie; original data can't.
        /// </summary>
        public static bool SupportsMovieExport(this ImageExportFormatGroup group)
        {
            return group == ImageExportFormatGroup.Display || group == ImageExportFormatGroup.DisplayLayers ||
                group == ImageExportFormatGroup._24bColor_JPEG;
        }

        /// <summary>
        /// Rendered images are cropped, scaled and labelled in the export designer.
        /// </summary>
        public static bool RequiresExportDesigner(this ImageExportFormatGroup group)
        {
            return group.SupportsMovieExport() || group == ImageExportFormatGroup.FixedOutputSizeFullFieldStaticImage;
        }
    }
}
