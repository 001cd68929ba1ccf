/*
 * DeepView contract for a colour image type. It gives its channel and type codes and says whether
 * it is scaled and whether it supports unmixing. It builds the request specs the engine uses for
 * images, 1-D histograms and colour metadata. It also supplies a colour map and auto-scale limits
 * from user preferences, and formats mouse-over text for a cube, acquisition type and tooltip
 * channel.
 */
using System.Threading.Tasks;
using Solletra.Drawing;
using Solletra.IncuCyte.Drawing.DeepView;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Acquisition;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.ChannelTypes;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Scans;

namespace Solletra.IncuCyte.Models.Domain.Images.DeepView
{
	public interface IDvColorImageImageType : IImageType
	{
		ColorChannelType ChannelType { get; }
		ScanVesselColorImageTypeCode ColorTypeCode { get; }
		string TopBottomOrNoneHistogramChar { get; }
		DvColorChannelTypeCode ColorChannelTypeCode { get; }
		bool IsScaledImageType { get; }
		bool SupportsUnmix { get; }

		ColorMapCode ColorMap (IncuCyteUserPreferences userPrefs);
		/// <summary>
		/// The histogram spec depends on how many colour channels there are and on the current
		/// colour config list.
		/// </summary>
		TempDvColorHistogramSpecPlaceHolder CreateHistogramSpec (int colorChannelCount, DvEngineColorChannelConfigList dvEngineColorChannelConfigList);
		DvImageRequestSpec CreateImageRequestSpec (DvSourceDataSpec dataSpec, ImageStackIdentifier imageStackIdentifier, int jobID, DvDataRequestType dataRequestType);
		Dv1DHistogramRequestSpec Create1DHistogramRequestSpec (int vesselID, int jobID, Vessels.ScanDateTime scanDateTime, DvDataRequestType dataRequestType);
		float GetAutoScaleMin (IncuCyteUserPreferences prefs);
		float GetAutoScaleMax (IncuCyteUserPreferences prefs);
		string FormatColorMouseOver (Cube cube, AcquisitionType at, DvObjectToolTipInfo tts, int ttChannelID, bool isCalTest);
		/// <summary>
		/// Asynchronous: metadata comes back through the returned task, using the given fetcher,
		/// request spec and job task result.
		/// </summary>
		Task<DvColorMetadata> FetchColorMetaData (DvDataFetcher fetcher, DvColorMetaDataRequestSpec spec, JobTaskResult result);
		/// <summary>
		/// jobID is nullable, so a metadata spec can be built for a scan vessel with no job.
		/// </summary>
		DvColorMetaDataRequestSpec CreateColorMetaDataRequestSpec (uint channelID, ScanVessel scanVessel, int? jobID);
	}
}
