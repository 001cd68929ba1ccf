/*
 * Defines the JSON-serializable request specs that carry the identifiers needed to fetch DeepView
 * data: a cal-test site, an object in an image stack, or the channel, vessel, scan time and image
 * type of a color image. The color spec resolves Bias, NoiseStd and Scale itself, from the main
 * database or, for ratio images, from the job database. DvDataRequestType subclasses decide where
 * image and histogram files live: standard scan-vessel paths, a proc-def image-stacks directory
 * that keeps only the scan-vessel file name, or one fixed cal-test path. DvAsyncDataFetcher runs a
 * supplied action on a BackgroundWorker thread.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using Solletra.IncuCyte.Drawing.DeepView;
using Solletra.IncuCyte.IO;
using Solletra.IncuCyte.Models.Data;
using Solletra.IncuCyte.Models.Data.EntityFramework;
using Solletra.IncuCyte.Models.Data.JobEntityFramework;
using Solletra.IncuCyte.Models.Domain.Diagnostics;
using Solletra.IncuCyte.Models.Domain.Images.CalTests;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.Specialties.CalVals;
using Solletra.IncuCyte.Models.Domain.Images.ImageStacks;
using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks;
using ProcDefImageStackChip = Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks.ProcDefImageStackChip;
using Solletra.IncuCyte.Models.Domain.Scans;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Newtonsoft.Json;


namespace Solletra.IncuCyte.Models.Domain.Images.DeepView
{
	public class CalTestMetaDataRequest
	{
		/// <summary>
		/// Newtonsoft.Json uses this private constructor to create the object and then fills the
		/// private setters from the JSON. Code that builds a request directly goes through the
		/// public constructor.
		/// </summary>
		[JsonConstructor]
		private CalTestMetaDataRequest()
		{
		}

		public CalTestMetaDataRequest(int calTestID, string calTestImageSiteID)
		{
			CalTestID = calTestID;
			CalTestImageSiteID = calTestImageSiteID;
		}

		[JsonProperty]
		public int CalTestID { get; private set; }

		[JsonProperty]
		public string CalTestImageSiteID { get; private set; }
	}


	/// <summary>
	/// Serialized with both members so the identifier and the object number inside that stack
	/// travel together; the annotated constructor is also the one the deserializer calls.
	/// </summary>
	[JsonObject]
	public class DvSsaCompleteObjectDataRequestSpec
	{
		[JsonConstructor]
		public DvSsaCompleteObjectDataRequestSpec( ImageStackIdentifierState identifier, int objectId )
		{
			Identifier = identifier;
			ObjectId = objectId;
		}

		[JsonProperty]
		public ImageStackIdentifierState Identifier { get; private set; }
		[JsonProperty]
		public int ObjectId { get; private set; }
	} 



	/// <summary>
	/// _fetch holds the action from the moment FetchDataAsync stores it until the worker's DoWork
	/// callback runs it. Each call creates its own BackgroundWorker.
	/// </summary>
	public class DvAsyncDataFetcher
	{
		private Action _fetch;

		public void FetchDataAsync(Action fetch)
		{
			// The null check runs on the calling thread, before any work is queued.
			SnAssert.NotNull(fetch);
			_fetch = fetch;
			var bg = new BackgroundWorker();
			bg.DoWork += new DoWorkEventHandler(bg_DoWork);
			bg.RunWorkerAsync();
		}

		private void bg_DoWork(object sender, DoWorkEventArgs e)
		{
			_fetch();
		}
	}


	/// <summary>
	/// OptIn means only the [JsonProperty] fields below are written and read; other state is not
	/// serialized.
	/// </summary>
	[JsonObject( MemberSerialization = MemberSerialization.OptIn )]
	public class DvColorMetaDataRequestSpec
	{
		[JsonProperty]
		public int ChannelID;
		[JsonProperty]
		public int VesselID;
		[JsonProperty]
		public int? JobID;
		[JsonProperty]
		public ScanDateTimeState ScanDateTime;
		[JsonProperty]
		public ScanVesselColorImageTypeCode ImageTypeCode;

		[JsonConstructor]
		public DvColorMetaDataRequestSpec()
			
		{}

		/// <summary>
		/// Convert.ToInt32 throws OverflowException for channel values above int.MaxValue. The scan
		/// time is wrapped in ScanDateTimeState so it can be serialized, and ToDateTime turns it
		/// back into a DateTime when querying.
		/// </summary>
		public DvColorMetaDataRequestSpec( UInt32 channelID, ScanVessel sv, IDvColorImageImageType imageType, int? jobID = null )
		{
			ChannelID = Convert.ToInt32( channelID );
			VesselID = sv.ID();
			ScanDateTime = new ScanDateTimeState( sv.ScanTime() );
			ImageTypeCode = imageType.ColorTypeCode;
			JobID = jobID;
		}

		/// <summary>
		/// Finds the VesselScan row whose vessel ID and scan time match this spec. It converts that
		/// row's calibration value sets, and the color image type picks the set whose Bias,
		/// NoiseStd and Scale are returned. jobDbContext is not used here; the ratio override uses
		/// it instead.
		/// </summary>
		public virtual DvColorMetadata GetColorMetadata(IncuCyteDbTypeConverter icDbTypeConverter, IncuCyteDbDataContext mainEntityDB, JobDbContext jobDbContext)
		{
			ColorImageType cIT = ImageTypeCode.ToColorImageType();
			icDbTypeConverter.Convert( cIT.TypeCode );
			VesselScan vsEntity =
				mainEntityDB.VesselScans.Where(
					vs => vs.VesselID == VesselID && vs.ScanDateTime == ScanDateTime.ToDateTime() ).FirstOrDefault();
			// Null means no scan row matched, so callers must handle a null result rather than an
			// empty metadata object.
			if (vsEntity == null)
			{
				return null;
			}

			var colorCals = new ColorCalValSets(icDbTypeConverter.ConvertColorCalValSets(vsEntity));

			ColorCalValSet set = cIT.PickColorCalValSet(colorCals);
			return new DvColorMetadata()
			{Bias = set.Bias, NoiseStd = set.NoiseStd, Scale = set.Scale};
		}
	}

	/// <summary>
	/// Unlike the base class, the job ID here is a required int, and its metadata comes from the
	/// job database rather than the vessel-scan calibration values.
	/// </summary>
	public class DvRatioImageMetaDataRequestSpec : DvColorMetaDataRequestSpec
	{
		[JsonConstructor]
		public DvRatioImageMetaDataRequestSpec()
		{}

		public DvRatioImageMetaDataRequestSpec( UInt32 channelID, ScanVessel sv, IDvColorImageImageType imageType, int jobID )
			: base( channelID, sv, imageType, jobID )
			
		{}

		public override DvColorMetadata GetColorMetadata(IncuCyteDbTypeConverter icDbTypeConverter, IncuCyteDbDataContext mainEntityDB, JobDbContext jobDbContext)
		{
			var jobTasks = jobDbContext.DB.JobTasks;
			var jobScaleAndBiases = jobDbContext.DB.JobTaskScaleAndBiases;

			// Joins job tasks to their scale-and-bias rows on JobTaskID and filters on scan time
			// only; FirstOrDefault takes the first joined row.
			var query = from t in jobTasks
						join j in jobScaleAndBiases on t.JobTaskID equals j.JobTaskID
						where t.ScanDateTime == ScanDateTime.ToDateTime()
						select j;

			JobTaskScaleAndBiases jobScaleAndBias = query.FirstOrDefault();
			if (jobScaleAndBias == null)
			{
				return null;
			}
			// NoiseStd is fixed at 0 because the job rows provide only Bias and Scale.
			return new DvColorMetadata()
			{ Bias = jobScaleAndBias.Bias, NoiseStd = 0.0f, Scale = jobScaleAndBias.Scale };
		}
	}


	/// <summary>
	/// Strategy for turning a request into resource URIs. Each subclass is chosen by where the data
	/// lives, and the same call sites work unchanged for scanned vessels, proc-def image stacks and
	/// cal tests.
	/// </summary>
	public abstract class DvDataRequestType
	{
		public abstract Uri CreateHistogramUri( IcResUriMakerExtended resUriMaker, HistogramDimensionality dimensionality, 
			HistogramType type, int vesselID, ScanDateTime sdt, 
			string scanVesselImageTypeFileNameComponentOrNothing, string topOrBottomOrNothing );
		public abstract Uri CreateImageUri( IcResUriMakerExtended resUriMaker, ScanVesselImageType iType,
			ImageStackIdentifierState identifier );


		/// <summary>
		/// Defaults to true; among the subclasses shown, only the cal-test type returns false.
		/// </summary>
		public virtual bool IsScannedVesselRequest
		{
			get { return true; }
		}
	}

	public class ScanVesselDvDataRequestType : DvDataRequestType
	{
		public override Uri CreateImageUri( IcResUriMakerExtended resUriMaker, ScanVesselImageType iType,
			ImageStackIdentifierState identifier )
		{
			return resUriMaker.ScanVesselImage( new ScanVesselImageStackIdentifier( identifier.ScanVesselIdentifier ), iType,
				iType.FileTypeOnDisk );
		}

		public override Uri CreateHistogramUri( IcResUriMakerExtended resUriMaker, HistogramDimensionality dimensionality, 
			HistogramType type, int vesselID, ScanDateTime sdt, 
			string fileNameComponentOrNothing, string topOrBottomOrNothing )
		{
			return resUriMaker.ScanVesselHistogram( sdt, vesselID,  fileNameComponentOrNothing,
				topOrBottomOrNothing, dimensionality, type  );
		}
	}

	[JsonObject]
	public class ProcDefImageStackDvDataRequestType : DvDataRequestType
	{
		[JsonProperty]
		private ProcDefImageStackChip ChipInfo { get; set; }

		[JsonConstructor]
		public ProcDefImageStackDvDataRequestType(ProcDefImageStackChip chipInfo)
		{
			ChipInfo = chipInfo;
		}

		/// <summary>
		/// Asks for the normal scan-vessel histogram URI only to take its file name, then places
		/// that name under the image-stacks directory. new Uri(base, relative) follows relative-URI
		/// resolution, so pre must end with a path separator or its last segment is replaced.
		/// </summary>
		public override Uri CreateHistogramUri( IcResUriMakerExtended resUriMaker, HistogramDimensionality dimensionality, 
			HistogramType type, int vesselID, ScanDateTime sdt, 
			string scanVesselImageTypeFileNameComponentOrNothing, string topOrBottomOrNothing )
		{
			Uri pre = resUriMaker.Pather.ImageStacks( sdt, vesselID );
			string lPath = Path.GetFileName( resUriMaker.ScanVesselHistogram( sdt, vesselID, scanVesselImageTypeFileNameComponentOrNothing,
				topOrBottomOrNothing, dimensionality, type ).LocalPath );
			return new Uri( pre, lPath );
		}

		public override Uri CreateImageUri( IcResUriMakerExtended resUriMaker, ScanVesselImageType iType, ImageStackIdentifierState identifier )
		{
			// Builds the image-stacks directory from the identifier's scan time and vessel ID. The
			// ChipInfo is passed to ScanVesselImage inside a ProcDefImageUseConfig, and only the
			// file name of that result is kept under this directory.
			var svis = new ImageStackIdentifier( identifier );
			Uri dir = resUriMaker.Pather.ImageStacks( svis.ScanVesselIdentifier.ScanDateTime, svis.ScanVesselIdentifier.VesselID );
			var useConfig = new ProcDefImageUseConfig(true, ChipInfo);
			string lPath = Path.GetFileName( resUriMaker.ScanVesselImage( svis.ScanVesselIdentifier, iType, iType.FileTypeOnDisk, useConfig ).LocalPath );
			return new Uri( dir, lPath ); ;
		}
	}

	/// <summary>
	/// Describes a single cal-test file. All five properties are serialized so the request can be
	/// rebuilt from JSON through the constructor below.
	/// </summary>
	[JsonObject]
	public class CalTestDvDataRequestType : DvDataRequestType
	{
		[JsonProperty]
		private int CalTestId { get; set; }
		[JsonProperty]
		private string CalTestIdentifier { get; set; }
		[JsonProperty]
		private CalTestTypeCode CalTestType { get; set; }
		[JsonProperty]
		private CalTestImageTypeCode CalTestImageType { get; set; }
		[JsonProperty]
		private ImageFileTypeCode ImageFileType { get; set; }

		[JsonConstructor]
		public CalTestDvDataRequestType( int calTestId, CalTestTypeCode calTestType, string calTestIdentifier,
			CalTestImageTypeCode calTestImageType, ImageFileTypeCode imageFileType  )
		{
			CalTestId = calTestId;
			CalTestType = calTestType;
			CalTestIdentifier = calTestIdentifier;
			CalTestImageType = calTestImageType;
			ImageFileType = imageFileType;
		}

		/// <summary>
		/// Ignores every argument except resUriMaker; the URI depends only on the stored cal-test
		/// fields.
		/// </summary>
		public override Uri CreateImageUri( IcResUriMakerExtended resUriMaker, ScanVesselImageType iType,
			ImageStackIdentifierState identifier )
		{
			return resUriMaker.Pather.CalTest( CalTestId, CalTestType, CalTestImageType, ImageFileType, CalTestIdentifier );
		}

		public override Uri CreateHistogramUri( IcResUriMakerExtended resUriMaker, HistogramDimensionality dimensionality, 
			HistogramType type, int vesselID, ScanDateTime sdt,  
			string scanVesselImageTypeFileNameComponentOrNothing, string topOrBottomOrNothing )
		{
			// Returns the same URI as CreateImageUri, because a cal test has no separate histogram
			// path here.
			return resUriMaker.Pather.CalTest( CalTestId, CalTestType, CalTestImageType, ImageFileType, CalTestIdentifier );
		}

		public override bool IsScannedVesselRequest
		{
			get { return false; }
		}
	}


}
