/*
 * Builds the exporter for image-set exports made through the image designer. Create checks its
 * required arguments and hands a new CroppedImageExportProcessor the spec, the filename context
 * and the timestamp, legend, POI, crop, size and color-map choices. AcceptsExportFormat limits it
 * to generic image formats that the processor itself accepts. The preview filename and file-count
 * queries are answered by ImageSetProcessorBase helpers from the same filename context. The
 * properties ask the designer for color and cropping controls and describe separate files with
 * times in their names, not a movie.
 */
#region Using Directives
using Solletra.Drawing;
using Solletra.IncuCyte.Exports;
using Solletra.IncuCyte.Exports.Sequences;
using Solletra.IncuCyte.Models.Domain.Images.ImageMarking;
using Solletra.IncuCyte.Models.Domain.Images.Exports.FormatProviders;
using System.Drawing;
#endregion

namespace Solletra.IncuCyte.Win.Exports.Sequences
{
	public class CroppedImageSequenceProcessorFactory : IGenericImageSetProcessorFactory
	{
		#region Public Methods
		public ISequenceProcessor Create( SequenceSpec spec, ExportFilenameContext exportFilenameContext, bool showTimestamp, bool showLegend, bool showPois, System.Drawing.RectangleF cropPercent, System.Drawing.Size destinationSize, int quality, double framesPerSecond, string referenceFormatTypeCode, PoiExportServices poiServices, ColorMapCode colorMap, bool showColorMap, bool? colorMapAutoScale, string colorMapMax, string colorMapMin )
		{
			// Fails fast when the spec, filename context or format code is null; the other
			// arguments are forwarded as given.
			SnAssert.NotNull( spec, exportFilenameContext, referenceFormatTypeCode );

			// OverriddenDotlessExtension is empty here, so the context keeps whatever extension it
			// already carries.
			if ( !string.IsNullOrEmpty( OverriddenDotlessExtension ) )
			{
				exportFilenameContext.DotlessExtension = OverriddenDotlessExtension;
			}

			return new CroppedImageExportProcessor( spec, referenceFormatTypeCode, exportFilenameContext, showTimestamp, showLegend, showPois, cropPercent, destinationSize, poiServices, colorMap, showColorMap, colorMapAutoScale, colorMapMax, colorMapMin );
		}

		public bool AcceptsExportFormat( IExportFormatProviderDescription provider )
		{
			// The type test runs first and && short-circuits, so the cast cannot fail; any other
			// provider type is rejected without asking the processor.
			return provider is GenericImageFormatProviderDescription && CroppedImageExportProcessor.AcceptsExportFormat( (GenericImageFormatProviderDescription)provider );
		}
		#endregion
		#region Public Properties
		public bool ShowOutputFormatDescriptionShort => true;

		public bool ShowOutputFormatDescriptionLong => false;

		public ExportDesignerShowSettings SettingsToShow => ExportDesignerShowSettings.Color;

		public string ExportDesignerName => "Image";

		public ExportSizeLimits SizeLimits => null;

		/// <summary>
		/// Tells the export designer to offer crop controls, whose result reaches Create as
		/// cropPercent.
		/// </summary>
		public bool RequiresCroppingControls => true;

		public bool RequiresMultipleDates => false;

		public string OverriddenDotlessExtension => string.Empty;
		#endregion
		#region Public Methods
		public string GetPreviewFilename( ExportFilenameContext exportFilenameContext, bool withoutDirectory ) => ImageSetProcessorBase.GetFilename( exportFilenameContext, withoutDirectory );

		public int GetFileCount( ExportFilenameContext exportFilenameContext ) => ImageSetProcessorBase.GetFileCount( exportFilenameContext );

		public bool IsFileCountEstimated( ExportFilenameContext exportFilenameContext ) => ImageSetProcessorBase.IsFileCountEstimated( exportFilenameContext );
		#endregion
		#region Object Methods
		public override string ToString() => "Image Set via Image Designer";
		#endregion
		#region IExportProcessorFactory Members
		public bool IsMovieProcessor => false;

		public bool IncludesTimesInFilenames => true;
		#endregion
	}
}
