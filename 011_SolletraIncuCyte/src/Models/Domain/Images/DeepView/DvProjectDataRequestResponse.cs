/*
 * Request specs, serialized to JSON, that say which histogram a DeepView view needs. The base type
 * holds the vessel, the scan time and the request type. The multi-dimensional layer adds
 * top/bottom and a file-name component, and builds its URI by handing its dimensionality to
 * DataRequestType. The 3D, 2D and 1D specs fix the dimensionality and ask the fetcher for swell
 * histograms. The pre-processing 1D spec instead builds job-based URIs and, when the fetcher
 * allows, computes the swell histogram from a job result. Two extension classes turn the
 * dimensionality and histogram-type enums into path segments.
 */
using Solletra.Diagnostics;
using Solletra.Drawing;
using Solletra.IncuCyte.Drawing.DeepView;
using Solletra.IncuCyte.Models;
using Solletra.IncuCyte.Models.Domain.Analysis.Histograms;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.PhaseImages.SinglePlanes;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.JobImages.Backgrounds;
using Solletra.IncuCyte.Models.Domain.Jobs.ImageTypes;
using Solletra.IncuCyte.Models.Domain.Scans;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Newtonsoft.Json;
using System;
using System.Threading.Tasks;
using Solletra.IncuCyte.Models.Domain.Analysis.OrganoidQC;
using Solletra.IncuCyte.IO;
using Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.ImageTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Gating.ImageTypes;

namespace Solletra.IncuCyte.Models.Domain.Images.DeepView
{
	/// <summary>
	/// Opt-in serialization: only members marked JsonProperty are written or read, so a new field
	/// needs the attribute to persist.
	/// </summary>
	[JsonObject(MemberSerialization.OptIn)] public abstract class DvHistogramRequestSpec
	{
		[JsonProperty] public int VesselID;
		/// <summary>
		/// Stored as a ScanDateTimeState. Methods below rebuild a ScanDateTime from it when they
		/// make a URI or a clone.
		/// </summary>
		[JsonProperty] public ScanDateTimeState ScanDateTime;
		[JsonProperty] public DvDataRequestType DataRequestType;

		public abstract Uri CreateHistogramUri( IcResUriMakerExtended resUriMaker, HistogramType type );

		[JsonConstructor] protected DvHistogramRequestSpec() { }

		protected DvHistogramRequestSpec( int vesselID, ScanDateTime dt, DvDataRequestType dataRequestType )
		{
			VesselID = vesselID;
			ScanDateTime = new ScanDateTimeState(dt);
			DataRequestType = dataRequestType;
		}
	}
	
	[JsonObject(MemberSerialization.OptIn)] 
	public abstract class DvMultiDHistogramRequestSpec : DvHistogramRequestSpec
	{
		/// <summary>
		/// Empty for scan-vessel 1D specs. The pre-processing spec takes it from the job image
		/// type's histogram char.
		/// </summary>
		[JsonProperty]
		public string TopOrBottom;
		/// <summary>
		/// Empty for 3D and 2D specs, whatever the caller passed.
		/// </summary>
		[JsonProperty]
		public string FileNameImageTypeComponentOrNone;

		public abstract HistogramDimensionality Dimensionality { get; }
		/// <summary>
		/// Returns a new spec of the same concrete type carrying the same field values.
		/// </summary>
		public abstract DvMultiDHistogramRequestSpec Clone();

		/// <summary>
		/// Each concrete spec decides whether to ask the fetcher or build the data itself. The job
		/// result, aggregator and id are used only by the pre-processing spec.
		/// </summary>
		public abstract Task<LockingByteArray> FetchSwellHistogram(DvDataFetcher fetcher, 
			JobTaskResult result, IPreviewHistogramAggregator aggregator, IScanVesselImageStackIdentifier id);

		[JsonConstructor] protected DvMultiDHistogramRequestSpec() { }

		public DvMultiDHistogramRequestSpec(
			int vesselID, ScanDateTime dt, string fileNameImageTypeComponentOrNone, string topOrBottom, DvDataRequestType dataRequestType
		) : base(vesselID, dt, dataRequestType)
		{
			TopOrBottom = topOrBottom;
			FileNameImageTypeComponentOrNone = fileNameImageTypeComponentOrNone;
		}

		public override Uri CreateHistogramUri(IcResUriMakerExtended resUriMaker, HistogramType type)
		{
			// The URI builder gets the dimensionality from the concrete type and a scan time
			// rebuilt from the stored state.
			return DataRequestType.CreateHistogramUri(resUriMaker, Dimensionality, type,
				VesselID, new ScanDateTime(ScanDateTime), FileNameImageTypeComponentOrNone, TopOrBottom);
		}
	}
	
	[JsonObject(MemberSerialization.OptIn)]
	public class Dv3DHistogramRequestSpec : DvMultiDHistogramRequestSpec
	{
		[JsonConstructor]
		public Dv3DHistogramRequestSpec() {}

		/// <summary>
		/// The file-name component argument is not stored. The base receives string.Empty, so these
		/// specs always carry an empty component.
		/// </summary>
		public Dv3DHistogramRequestSpec(int vesselID, ScanDateTime dt, string fileNameImageTypeComponentOrNone, string topOrBottom, DvDataRequestType dataRequestType) 
			: base(vesselID, dt, string.Empty, topOrBottom, dataRequestType) { }

		public override HistogramDimensionality Dimensionality { get { return HistogramDimensionality.D3; } }
		/// <summary>
		/// Clone goes back through the constructor, which stores an empty component again and wraps
		/// the scan time in a new state object.
		/// </summary>
		public override DvMultiDHistogramRequestSpec Clone() { return new Dv3DHistogramRequestSpec(VesselID, new ScanDateTime( ScanDateTime ), FileNameImageTypeComponentOrNone, TopOrBottom, DataRequestType); }
		public override Task<LockingByteArray> FetchSwellHistogram(DvDataFetcher fetcher, JobTaskResult result, IPreviewHistogramAggregator aggregator, IScanVesselImageStackIdentifier id) 
			=> fetcher.DoBaseFetchSwellHistogram(this);
	}

	[JsonObject(MemberSerialization.OptIn)]
	public class Dv2DHistogramRequestSpec : DvMultiDHistogramRequestSpec
	{
		[JsonConstructor]
		public Dv2DHistogramRequestSpec() {}

		/// <summary>
		/// As with the 3D spec, string.Empty is stored as the component regardless of the argument.
		/// </summary>
		public Dv2DHistogramRequestSpec(int vesselID, ScanDateTime dt, string fileNameImageTypeComponentOrNone, string topOrBottom, DvDataRequestType dataRequestType) 
			: base(vesselID, dt, string.Empty, topOrBottom, dataRequestType) { }

		public override HistogramDimensionality Dimensionality { get { return HistogramDimensionality.D2; } }
		public override DvMultiDHistogramRequestSpec Clone() { return new Dv2DHistogramRequestSpec(VesselID, new ScanDateTime( ScanDateTime ), FileNameImageTypeComponentOrNone, TopOrBottom, DataRequestType); }
		public override Task<LockingByteArray> FetchSwellHistogram(DvDataFetcher fetcher, JobTaskResult result, IPreviewHistogramAggregator aggregator, IScanVesselImageStackIdentifier id) 
			=> fetcher.DoBaseFetchSwellHistogram(this);
	}
	
	[JsonObject(MemberSerialization.OptIn)] 
	public abstract class Dv1DHistogramRequestSpec : DvMultiDHistogramRequestSpec
	{
		[JsonConstructor] protected Dv1DHistogramRequestSpec() { }

		protected Dv1DHistogramRequestSpec(int vesselID, ScanDateTime dt, string fileNameImageTypeComponentOrNone, string topOrBottomOrNothing, DvDataRequestType dataRequestType) 
			: base(vesselID, dt, fileNameImageTypeComponentOrNone, topOrBottomOrNothing, dataRequestType) {}

		public override HistogramDimensionality Dimensionality { get { return HistogramDimensionality.D1; } }
		/// <summary>
		/// Default 1D fetch asks the fetcher with this spec. The pre-processing spec reaches it
		/// through base when it does not use the job result.
		/// </summary>
		public override Task<LockingByteArray> FetchSwellHistogram(DvDataFetcher fetcher, JobTaskResult result, IPreviewHistogramAggregator aggregator, IScanVesselImageStackIdentifier id) 
			=> fetcher.DoBaseFetchSwellHistogram(this);
	}
	
	[JsonObject(MemberSerialization.OptIn)]
	public class Dv1DScanVesselHistogramRequestSpec : Dv1DHistogramRequestSpec
	{
		[JsonProperty]
		public ScanVesselColorImageTypeCode ImageTypeCode;

		[JsonConstructor] public Dv1DScanVesselHistogramRequestSpec() {}

		/// <summary>
		/// Top/bottom is empty, and the file-name component comes from the color image type for the
		/// given code.
		/// </summary>
		public Dv1DScanVesselHistogramRequestSpec(int vesselID, ScanDateTime dt, ScanVesselColorImageTypeCode imageTypeCode, DvDataRequestType dataRequestType)
			: base(vesselID, dt, imageTypeCode.ToColorImageType().FileNameImageTypeComponent, string.Empty, dataRequestType)
		{ ImageTypeCode = imageTypeCode; }

		/// <summary>
		/// Copies every field through an object initializer rather than the constructor, so values
		/// changed after construction carry over unchanged.
		/// </summary>
		public override DvMultiDHistogramRequestSpec Clone() { return new Dv1DScanVesselHistogramRequestSpec {
			DataRequestType = DataRequestType,
			ImageTypeCode = ImageTypeCode,
			ScanDateTime = ScanDateTime,
			VesselID =  VesselID,
			FileNameImageTypeComponentOrNone =  FileNameImageTypeComponentOrNone,
			TopOrBottom = TopOrBottom
		}; }
	}

	[JsonObject(MemberSerialization.OptIn)] 
	public class Dv1DPreProcHistogramRequestSpec : Dv1DHistogramRequestSpec
	{
		[JsonProperty]
		public JobImageTypeCode ImageTypeCode;
		[JsonProperty]
		public int JobID;

		[JsonConstructor] public Dv1DPreProcHistogramRequestSpec() {}

		
		/// <summary>
		/// Both the file-name component and the top/bottom char come from the job image type for
		/// the code.
		/// </summary>
		public Dv1DPreProcHistogramRequestSpec(int vesselID, int jobID, ScanDateTime dt, JobImageTypeCode imageTypeCode, DvDataRequestType dataRequestType)
			: base(vesselID, dt, imageTypeCode.ToJobImageType().FileNameImageTypeComponent, imageTypeCode.ToJobImageType().TopBottomOrNoneHistogramChar, dataRequestType)
		{ ImageTypeCode = imageTypeCode; JobID = jobID; }


		/// <summary>
		/// Ignores DataRequestType and VesselID: the URI is keyed by job, scan time and image-type
		/// component. HistogramType.Vessel gives the job vessel histogram. Every other value, Swell
		/// included, gives the job swell histogram.
		/// </summary>
		public override Uri CreateHistogramUri(IcResUriMakerExtended resUriMaker, HistogramType type)
		{
			if (type == HistogramType.Vessel)
			{
				return
					resUriMaker.JobVesselHistogram(JobID, new ScanDateTime(ScanDateTime),
						ImageTypeCode.ToJobImageType().FileNameImageTypeComponent);
			}
			return
				resUriMaker.JobSwellHistogram(JobID, new ScanDateTime(ScanDateTime),
					ImageTypeCode.ToJobImageType().FileNameImageTypeComponent);
		}

		public override Task<LockingByteArray> FetchSwellHistogram(DvDataFetcher fetcher, JobTaskResult result,
			IPreviewHistogramAggregator aggregator, IScanVesselImageStackIdentifier id
		)
		{
			// When the fetcher reads pre-processing histograms from results, the work runs on the
			// thread pool. Otherwise the 1D default asks the fetcher.
			return fetcher.FetchesPreProcHistogramsFromResult
				? Task.Run(() =>
				{
					var chemoColorPreProcImageType = ImageTypeCode.ToJobImageType() as ChemoColorPreProcImageType;
					// Thrown inside the task, so it surfaces as a faulted task when awaited, not
					// from this call.
					if (chemoColorPreProcImageType == null)
						throw new UnexpectedCaseException("should only be preproc image types");
					var swellHistogram = chemoColorPreProcImageType.GetSwellHistogramFromResult(result);
					// A result with no swell histogram yields a task whose value is null.
					// Otherwise the histogram and stack id go to the aggregator, and its output is
					// wrapped in a LockingByteArray.
					return swellHistogram == null
						? null
						: new LockingByteArray(aggregator.AggregatePreviewHistogramData(swellHistogram, id));
                })
				: base.FetchSwellHistogram(fetcher, result, aggregator, id);
		}
		
		public override DvMultiDHistogramRequestSpec Clone() { return new Dv1DPreProcHistogramRequestSpec {
			DataRequestType = DataRequestType,
			ImageTypeCode = ImageTypeCode,
			JobID =  JobID,
			ScanDateTime = ScanDateTime,
			VesselID =  VesselID,
			FileNameImageTypeComponentOrNone = FileNameImageTypeComponentOrNone,
			TopOrBottom = TopOrBottom
		}; }

	}
	
	public static class HistogramDimensionalityExtenions
	{
		/// <summary>
		/// D1 maps to an empty string, so 1D adds no dimension marker, while D2 and D3 map to their
		/// labels. Any other value, such as an undefined cast integer, throws.
		/// </summary>
		public static string IdForPathing(this HistogramDimensionality d)
		{
			switch (d)
			{
				case HistogramDimensionality.D1:
					return string.Empty;
				case HistogramDimensionality.D2:
					return "2D";
				case HistogramDimensionality.D3:
					return "3D";
			}

			throw new UnexpectedCaseException("unknown histogram dimensionality");
		}
	}

	public static class HitogramTypeExtensions
	{
		/// <summary>
		/// Only Vessel and Swell have path names; any other value throws.
		/// </summary>
		public static string IdForPathing(this HistogramType t)
		{
			switch (t)
			{
				case HistogramType.Vessel:
					return "VesselHistogram";
				case HistogramType.Swell:
					return "SwellHistograms";
			}

			throw new UnexpectedCaseException("Unknown histogram type");
		}
	}
}
