/*
 * Builds the exporter for MetaMorph multi-dimensional files. Create checks its required arguments
 * and applies the processor's fixed extension to the caller's filename context. It then passes the
 * spec, format code and context to a new MetaMorphMultiDimensionalFileExportProcessor.
 * AcceptsExportFormat admits MetaMorph format descriptions that the processor accepts. The preview
 * shows the overall ND filename and the file count comes from the processor, but the estimate flag
 * is taken from ImageSetProcessorBase. The properties request scale settings only, with no
 * cropping and no times in filenames.
 */
#region Using Directives
using Solletra.Drawing;
using Solletra.IncuCyte.Exports;
using Solletra.IncuCyte.Exports.Sequences;
using Solletra.IncuCyte.Models.Domain.Images.ImageMarking;
using Solletra.IncuCyte.Models.Domain.Images.Exports.FormatProviders;
#endregion

namespace Solletra.IncuCyte.Win.Exports.Sequences
{
	public class MetaMorphMultiDimensionalFileSequenceProcessorFactory : IMetaMorphSequenceProcessorFactory
	{
		#region Public Methods
		public ISequenceProcessor Create( SequenceSpec spec, ExportFilenameContext exportFilenameContext, bool showTimestamp, bool showLegend, bool showPois, System.Drawing.RectangleF cropPercent, System.Drawing.Size destinationSize, int quality, double framesPerSecond, string referenceFormatTypeCode, PoiExportServices poiServices, ColorMapCode colorMap, bool showColorMap, bool? colorMapAutoScale, string colorMapMax, string colorMapMin )
		{
			SnAssert.NotNull( spec, exportFilenameContext, referenceFormatTypeCode );

			// Writing the processor's DotlessExtension into the context changes the caller's
			// object, so filenames built from it afterwards carry this extension; an empty value
			// leaves the context as it was.
			if ( !string.IsNullOrEmpty( OverriddenDotlessExtension ) )
			{
				exportFilenameContext.DotlessExtension = OverriddenDotlessExtension;
			}

			return new MetaMorphMultiDimensionalFileExportProcessor( spec, referenceFormatTypeCode, exportFilenameContext );
		}

		public bool AcceptsExportFormat( IExportFormatProviderDescription provider )
		{
			// A provider that is not a MetaMorph description is rejected by the type test before
			// the cast is attempted.
			return provider is MetaMorphExportFormatDescription && MetaMorphMultiDimensionalFileExportProcessor.AcceptsExportFormat( (MetaMorphExportFormatDescription)provider );
		}
		#endregion
		#region Public Properties
		public bool ShowOutputFormatDescriptionShort => false;

		public bool ShowOutputFormatDescriptionLong => false;

		public ExportDesignerShowSettings SettingsToShow => ExportDesignerShowSettings.Scale;

		public string ExportDesignerName => string.Empty;

		public ExportSizeLimits SizeLimits => null;

		public bool RequiresCroppingControls => false;

		public bool RequiresMultipleDates => false;

		public string OverriddenDotlessExtension => MetaMorphMultiDimensionalFileExportProcessor.DotlessExtension;
		#endregion
		#region Public Methods
		/// <summary>
		/// Previews the overall ND filename from GetOverallNdFilename, not the per-image
		/// GetFilename used by the image-set factory.
		/// </summary>
		public string GetPreviewFilename( ExportFilenameContext exportFilenameContext, bool withoutDirectory ) => MetaMorphMultiDimensionalFileExportProcessor.GetOverallNdFilename( exportFilenameContext, withoutDirectory );

		public int GetFileCount( ExportFilenameContext exportFilenameContext ) => MetaMorphMultiDimensionalFileExportProcessor.GetFileCount( exportFilenameContext );

		public bool IsFileCountEstimated( ExportFilenameContext exportFilenameContext ) => ImageSetProcessorBase.IsFileCountEstimated( exportFilenameContext );
		#endregion
		#region Object Methods
		public override string ToString() => MetaMorphMultiDimensionalFileExportProcessor.DisplayName;
		#endregion
		#region Public Properties
		public bool IsMovieProcessor => false;

		public bool IncludesTimesInFilenames => false;
		#endregion
	}
}
