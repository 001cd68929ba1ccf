using VelveVo.Processing;
using System;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using Solletra.IncuCyte.Models.Domain.Analysis;
using Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.Images;
using Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.ImageTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.Metrics;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.Unmixing;
using Solletra.IncuCyte.Models.Domain.Images.DeepView;
using Solletra.IncuCyte.Models.Domain.Jobs.JobImages.Backgrounds;
using Solletra.IncuCyte.Models.Domain.Jobs.Metrics;
using Solletra.IncuCyte.Models.Domain.Metrics;
using Solletra.IncuCyte.Models.Domain.Scans;
using Solletra.IncuCyte.Models.Domain.VesselWares;
using Solletra.IncuCyte.Models.Domain.Vessels;

namespace Solletra.IncuCyte.Models.Domain.Jobs
{
	/// <summary>
	/// This is the top-level class that outside clients work with. It holds a loaded job, 
	/// and calculates metrics.
	/// </summary>
	public abstract class Job : IDvJob
	{
		/// <summary>
		/// Builds the domain job from its saved state. aState and its collections must be non-null,
		/// only aJobServices is asserted.
		/// </summary>
		protected Job(ILoadedJobServices aJobServices, 
					  JobState aState,
					  ScanVessel aScanVessel,
					  JobState parentJob = null)
		{
			SnAssert.NotNull(aJobServices);

			// Each saved unmix state becomes a VesselUnmixPair in the same order, and an empty
			// array gives an empty list.
			var ls = new List<VesselUnmixPair>();
			foreach (var state in aState.ColorUnmixes)
			{
				ls.Add(new VesselUnmixPair(state));
			}
			ColorUnmixes = ls;

			ID = aState.ID;
			IsOpenEnded = aState.IsOpenEnded;
			JobStatus = aState.JobStatus.ToJobStatus();
			JobType = aState.JobType.ToJobType();
			Name = aState.Name;
			// A state with no procedure leaves ProcDef null, and the members that read ProcDef
			// directly then fail for such a job.
			_ProcDef = aState.ProcDef == null ? null : aState.ProcDef.ToProcDef(aJobServices.ScanVesselImageFactory);
			Scope = new ImageStackTimeSpaceScope(aState.Scope);

			// Keyed by scan time, so two saved pairs with the same time keep only the later
			// pattern instead of throwing.
			_scanPatternsByScanDateTime = new Dictionary<ScanDateTime, UserScanPattern>(aState.ScanDateTimeScanPatterns.Count);

			foreach (var pair in aState.ScanDateTimeScanPatterns)
			{
				_scanPatternsByScanDateTime[new ScanDateTime(pair.Time)] = new UserScanPattern(pair.State);
			}

			JobServices = aJobServices;
			Version = aState.Version;
			Vessel = aScanVessel;

			C1BackgroundImageSize = ImageSizePixels.Create(aState.C1BackgroundImageSize);
			C2BackgroundImageSize = ImageSizePixels.Create(aState.C2BackgroundImageSize);
			C3BackgroundImageSize = ImageSizePixels.Create(aState.C3BackgroundImageSize);

			// The parent is built with no grandparent state, so the chain is at most one level
			// deep whatever the parent's own ParentJobID says.
			ParentJob = parentJob != null ? parentJob.ToJob(aJobServices, aScanVessel, null) : null;

			// Metric caches are created lazily, one per analysis channel code, by GetMetrics.
			_metricsDict = new Dictionary<AlysChannelTypeCode, JobMetricCacheBase>();
		}

		public abstract JobState ToJobState();

		/// <summary>
		/// The parent job.
		/// </summary>
		public Job ParentJob { get; private set; }

		protected ILoadedJobServices JobServices { get; private set; }

		public int ID { get; private set; }

		public int ParentID { get { return GetID(ParentJob); } }

		public bool IsOpenEnded { get; private set; }

		public JobStatus JobStatus { get; private set; }

		public JobType JobType { get; private set; }

		public string Name { get; private set; }

		public IEnumerable<VesselUnmixPair> ColorUnmixes { get; }

		/// <summary>The job's colour 1 unmixing (colour 2's signal taken out), from its unmix pairs.</summary>
		public Color1SpectralUnmixingCoefficient Color1Unmix => new Color1SpectralUnmixingCoefficient(VesselUnmixPair.RatioOf(ColorUnmixes, Images.ChannelTypes.ImageChannelTypeCode.C1, Images.ChannelTypes.ImageChannelTypeCode.C2));

		/// <summary>The job's colour 2 unmixing (colour 1's signal taken out), from its unmix pairs.</summary>
		public Color2SpectralUnmixingCoefficient Color2Unmix => new Color2SpectralUnmixingCoefficient(VesselUnmixPair.RatioOf(ColorUnmixes, Images.ChannelTypes.ImageChannelTypeCode.C2, Images.ChannelTypes.ImageChannelTypeCode.C1));

		/// <summary>
		/// The ranges, in space and time, that the job is scoped to, in all dimensions.
		/// </summary>
		public ImageStackTimeSpaceScope Scope { get; private set; }

		/// <summary>
		/// The scopd scan pattern.
		/// </summary>
		public FauxScanPattern ScopeScanPattern
		{
			get
			{
				if (_ScopeScanPattern == null)
				{
					// The factor is the highest zero-based site index plus one. For example, sites
					// 0 to 3 in scope give a factor of 4.
					int decimationFactor = Scope.SwellSites.GetMax().ValueZeroBased + 1;
					// Built once on first read and reused, so later changes to the scope or
					// procedure are not reflected.
					_ScopeScanPattern = new FauxScanPattern(Vessel.VesselType().ID,
															decimationFactor,
															new SwellList(Scope.Swells),
															ProcDef?.Magnification);
				}

				return _ScopeScanPattern;
			}
		}

		/// <summary>
		/// The scan vessel that the job was calculated on.
		/// </summary>
		public ScanVessel Vessel { get; private set; }

		private FauxScanPattern _ScopeScanPattern;
		private ProcDef _ProcDef;

		/// <summary>
		/// The procedure definition, runtime parameters & optional preset, that the job was 
		/// scoped to, and was run under. A procedure is exactly like a user created 
		/// image analysis macro, except that it has more features to improve its performance
		/// in the software, and to make it more usable for end users, and support wizards.
		/// </summary>
		public ProcDef ProcDef { get { return _ProcDef; } }

		/// <summary>
		/// The job version of the job.
		/// </summary>
		public IJobVersion Version { get; private set; }

		/// <summary>
		/// The scan date times that are in scope for this job.
		/// </summary>
		public IEnumerable<ScanDateTime> ScanDateTimes { get { return _scanPatternsByScanDateTime.Keys;} }

		/// <summary>
		/// Returns the user scan pattern for a given scan date time, or null if the job isn't 
		/// scoped to the given scan date time.
		/// </summary>
		public ScanPattern ScanPattern(ScanDateTime sdt)
		{
			// Returns null for times outside the job, where the indexer would throw.
			if (ScanDateTimes.Contains(sdt) == false) { return null; }
			return _scanPatternsByScanDateTime[sdt];
		}

		public void AddScanTimeAndPattern(ScanDateTime sdt, UserScanPattern sp)
		{
			// An already known scan time keeps its first pattern, and the new one is ignored
			// without error.
			if (ScanDateTimes.Contains(sdt)) { return; }
			_scanPatternsByScanDateTime.Add(sdt, sp);
		}

		/// <summary>
		/// Use to create (and then iterate) all ChemoColorProcImageTypes in a job. This will 
		/// vary per proc, magnification and vessel dimensions.
		/// </summary>
		public IEnumerable<JobImageType> CreateJobImageTypes()
		{
			return JobType.CreateJobImageTypes(ProcDef, this);
		}

		/// <summary>
		/// True if this job has backsub for C1 objects.
		/// </summary>
		public bool AnalyzesC1WithBackSub { get { return ProcDef.AnalyzesC1WithBackSub; } }

		/// <summary>
		/// True if this job has backsub for C2 objects.
		/// </summary>
		public bool AnalyzesC2WithBackSub { get { return ProcDef.AnalyzesC2WithBackSub; } }

		/// <summary>
		/// True if this job has backsub for C3 objects.
		/// </summary>
		public bool AnalyzesC3WithBackSub { get { return ProcDef.AnalyzesC3WithBackSub; } }

		/// <summary>
		/// True if this job offers scaled/biased/denoised images for display.
		/// </summary>
		public bool OffersImprovedImages
		{
			get
			{
				// Either background subtraction or any pre-processed image type qualifies. The
				// image types are rebuilt on every read.
				return ProcDef.AnalyzesWithBackSub || CreateJobImageTypes().OfType<ChemoColorPreProcImageType>().Any();
			}
		}

		public virtual IMetricProvider CreateMetricProvider(IncuCyteUserPreferences userPrefs)
		{
			return new AlysJobMetricProvider(userPrefs, this);
		}

		public CustomMetricProvider CreateCustomMetricProvider(IncuCyteUserPreferences userPrefs)
		{
			return new CustomMetricProvider(this, ProcDef, userPrefs);
		}

		/// <summary>
		/// The dimensions of the backsub images, if any.
		/// </summary>
		public ImageSizePixels C1BackgroundImageSize { get; private set; }

		/// <summary>
		/// The dimensions of the backsub images, if any.
		/// </summary>
		public ImageSizePixels C2BackgroundImageSize { get; private set; }

		/// <summary>
		/// The dimensions of the backsub images, if any.
		/// </summary>
		public ImageSizePixels C3BackgroundImageSize { get; private set; }

		/// <summary>
		/// Creates a new set of deep view img types to create DvProcessImages for KeyValues.
		/// </summary>
		public IEnumerable<IDvKeyValueMaskImageType> CreateKeyValMaskTypes()
		{
			return JobType.CreateKeyValMaskTypes(ProcDef, Vessel);
		}

		/// <summary>
		/// Use to create (and then iterate) all the backsub image types for a job.
		/// </summary>
		public IEnumerable<ColorBackgroundImageType> CreateBsImageTypes()
		{
			return JobType.CreateBsImageTypes(this, ProcDef);
		}

		/// <summary>
		/// A missing job maps to ID 0, which JobState.HasParentJob treats as no parent.
		/// </summary>
		public static int GetID(Job j) { return j == null ? 0 : j.ID; }

		private Dictionary<ScanDateTime, UserScanPattern> _scanPatternsByScanDateTime;
		private Dictionary<AlysChannelTypeCode, JobMetricCacheBase> _metricsDict;

		public int GetPassingObjectCount(JobImageType type, ScanVesselImageStackIdentifier ident)
		{
			return type.GetPassingObjectCount(this, ident);
		}

		public List<TObject> GetObjects<TObject>(IScanVesselImageStackIdentifier i, AlysChannelType act) where TObject : IAlysObject
		{
			var fullId = new ImageStackIdentifier(i, ID);
			var pairs = JobServices.GetPassFilterObjects<TObject>(fullId, act);
			var swell = fullId.ScanVesselIdentifier.ToSwellSitePair();

			// Returns null, not an empty list, when the well and site have no passing objects.
			if (pairs.ContainsKey(swell) == false) { return null; }
			return pairs[swell];
		}

		public virtual TMetrics GetMetrics<TMetrics>(IScanVesselImageStackIdentifier i, AlysChannelType act) 
			where TMetrics : IChannelMetrics
		{
			// Unanalyzed channels give the default value, null for reference metric types, without
			// touching the cache.
			if (IsChannelAnalyzed(act) == false) { return default(TMetrics); }

			// We are creating cache objects, since we don't want to re-query the data files from the DB 
			// for each request for stats of a single (swell, site) combination.
			if (_metricsDict.ContainsKey(act.Code) == false)
			{
				// The cache is keyed only by channel code, so it must always be read with the same
				// TMetrics for a given code, or the cast below throws.
				_metricsDict[act.Code] = new JobMetricCache<TMetrics>(ID, (jobId,dt) => JobServices.GetMetrics<TMetrics>(jobId, dt, act));
			}

			var jobMetricCache = (JobMetricCache<TMetrics>)_metricsDict[act.Code];
			var metricsDict = jobMetricCache.GetMetrics(i.ScanDateTime);
			// No data for this scan time, or no entry for this well and site, both give the
			// default value.
			if (metricsDict == null) { return default(TMetrics); }

			var swell = new SwellSitePair(i.Swell, i.SwellSite);
			if (metricsDict.ContainsKey(swell) == false) { return default(TMetrics); }
			return metricsDict[swell];
		}

		/// <summary>
		/// Derived job types can override which channels count as analyzed.
		/// </summary>
		protected virtual bool IsChannelAnalyzed(AlysChannelType act) { return act.IsAnalyzed(ProcDef); }

		/// <summary>
		/// Gathers one site's metrics across the given wells. Wells without metrics are left out,
		/// so the result can be shorter than swells and its positions do not line up with them.
		/// </summary>
		public List<TMetrics> GetMetrics<TMetrics>(int vesselID,
												   AlysChannelType act,
												   ScanDateTime sdt,
												   List<Swell> swells,
												   SwellSite swellSite) where TMetrics : IChannelMetrics
		{
			var metrics = new List<TMetrics>();
			foreach (var s in swells)
			{
				var i = new ScanVesselImageStackIdentifier(vesselID, sdt, s, swellSite);
				var e = GetMetrics<TMetrics>(i, act);
				// For value-type metrics the default is never null, so missing wells are added as
				// default values.
				if (e != null) { metrics.Add(e); }
			}
			return metrics;
		}
	}

	public abstract class JobSinglePlaneAnalysis : Job
	{
		protected JobSinglePlaneAnalysis(ILoadedJobServices aJobServices,
										 JobState aState,
										 ScanVessel aScanVessel,
										 JobState parentJob = null) : base(aJobServices, aState, aScanVessel, parentJob) { }
	}

	public class JobReference
	{
		public JobTypeCode JobTypeCode { get; private set; }

		private Job _job;

		/// <summary>
		/// Wrapping a null job leaves JobID at 0 and JobTypeCode at its default.
		/// </summary>
		public JobReference(Job j) { Job = j; }

		/// <summary>
		/// Refers to a job by ID and type without loading it; IsLoaded stays false until Job is
		/// set.
		/// </summary>
		public JobReference(int aJobID, JobTypeCode aJobTypeCode)
		{
			this.JobID = aJobID;
			JobTypeCode = aJobTypeCode;
		}

		public bool IsLoaded { get { return Job != null; } }

		public Job Job
		{
			get { return _job; }
			// Assigning a job copies its ID and type code. Clearing it resets JobID to 0 but keeps
			// the last type code.
			set
			{
				_job = value;
				if (Job != null)
				{
					JobID = Job.ID;
					JobTypeCode = Job.JobType.TypeCode;
				}
				else
					JobID = 0;
			}
		}

		public int JobID { get; private set; }
	}

	public abstract class JobState
	{
		public int ID;
		public bool IsOpenEnded;
		public JobStatusTypeCode JobStatus;
		public JobTypeCode JobType;
		public string Name;
		public ImageStackTimeSpaceScopeState Scope;
		public List<DateTimeScanPatternPair> ScanDateTimeScanPatterns;
		public JobVersion Version;
		public ImageSizePixelsState C1BackgroundImageSize;
		public ImageSizePixelsState C2BackgroundImageSize;
		public ImageSizePixelsState C3BackgroundImageSize;
		public VesselUnmixPairState[] ColorUnmixes;

		public int ParentJobID;
		public JobTypeCode? ParentJobType;

		/// <summary>
		/// Starts with an empty unmix array so a state that never sets it still converts without a
		/// null.
		/// </summary>
		protected JobState() { ColorUnmixes = new VesselUnmixPairState[0]; }

		/// <summary>
		/// Snapshots a live job for saving. The job's ProcDef must be non-null, since it is
		/// converted unconditionally.
		/// </summary>
		protected JobState(Job j)
		{
			var ls = new List<VesselUnmixPairState>();
			foreach (var unmix in j.ColorUnmixes)
			{
				var state = new VesselUnmixPairState(unmix);
				ls.Add(state);
			}
			ColorUnmixes = ls.ToArray();
			ID = j.ID;
			IsOpenEnded = j.IsOpenEnded;
			JobStatus = j.JobStatus.TypeCode;
			JobType = j.JobType.TypeCode;
			Name = j.Name;
			Scope = new ImageStackTimeSpaceScopeState(j.Scope);
			ScanDateTimeScanPatterns = new List<DateTimeScanPatternPair>();
			foreach (var sdt in j.ScanDateTimes)
			{
				// Each scan time is saved with its pattern, which is found because the times come
				// from the same job.
				ScanDateTimeScanPatterns.Add(new DateTimeScanPatternPair(sdt.ToDateTime(),
																		 new ScanPatternState(j.ScanPattern(sdt))));
			}
			Version = new JobVersion(j.Version);
			C1BackgroundImageSize = ImageSizePixelsState.Create(j.C1BackgroundImageSize);
			C2BackgroundImageSize = ImageSizePixelsState.Create(j.C2BackgroundImageSize);
			C3BackgroundImageSize = ImageSizePixelsState.Create(j.C3BackgroundImageSize);
			// With no parent, ParentJobID stays 0 and ParentJobType stays null.
			if (j.ParentJob != null)
			{
				ParentJobID = j.ParentJob.ID;
				ParentJobType = j.ParentJob.JobType.TypeCode;
			}
			ProcDef = j.ProcDef.ToProcDefState();
		}

		/// <summary>
		/// IDs of 0 or below mean no parent.
		/// </summary>
		public bool HasParentJob { get { return ParentJobID > 0; } }

		public ProcDefState ProcDef { get; set; }

		public abstract Job ToJob(ILoadedJobServices services, ScanVessel scanVessel, JobState parentJobState);
	}

	/// <summary>
	/// Job details that are common across both reports and analysis jobs.
	/// </summary>
	public class JobDetails
	{
		public JobDetails(JobDetailsState aState, IScanVesselImageFactory factory)
		{
			Creator = aState.Creator;
			CreatorID = aState.CreatorID;
			CreatedAt = aState.CreatedAt;
			CompletedAt = aState.CompletedAt;
			Status = aState.Status.ToJobStatus();
			Notes = aState.Notes;
			IsOpenEnded = aState.IsOpenEnded;
			Name = aState.Name;
			JobID = aState.JobID;
			ParentJobID = aState.ParentJobID;
			VesselID = aState.VesselID;
			Type = aState.Type.ToJobType();
			TasksCount = aState.TasksCount;
			// aState.JobErrors must be non-null, or Select throws.
			var errors = aState.JobErrors.Select(j => new JobTaskError(j)).ToList();
			_JobErrors = new List<IJobError>();
			// A job-wide error status is listed first, ahead of the per-task errors.
			if (Status.IsJobWideError)
			{
				_JobErrors.Add(new JobError(Status));
			}
			_JobErrors.AddRange(errors);
			Version = aState.Version;
			// Unlike Job, a null procedure state is not guarded here.
			ProcDef = aState.ProcDef.ToProcDef(factory);
			JobDetailsVesselSpec = JobDetailsVesselSpec.Create(aState.JobDetailsVesselSpec);
		}

		public string Creator { get; private set; }
		public int CreatorID { get; private set; }
		public DateTime CreatedAt { get; private set; }
		public DateTime? CompletedAt { get; private set; }
		public JobStatus Status { get; private set; }
		public string Notes { get; private set; }
		public bool IsOpenEnded { get; private set; }
		public string Name { get; private set; }
		public int? JobID { get; private set; }
		public int? ParentJobID { get; private set; }
		public int VesselID { get; private set; }
		public JobType Type
		{
			get; private set;
		}
		public int TasksCount { get; private set; }
		public IJobVersion Version { get; private set; }

		private List<IJobError> _JobErrors;
		public IEnumerable<IJobError> JobErrors
		{
			get { return _JobErrors; }
		}
		public ProcDef ProcDef { get; private set; }
		public JobDetailsVesselSpec JobDetailsVesselSpec { get; private set; }
		/// <summary>
		/// Never set in this class, so it is always null.
		/// </summary>
		public Job ParentJob { get; private set; }
	}

	/// <summary>
	/// Job details that are common across both reports and analysis jobs.
	/// </summary>
	public class JobDetailsState
	{
		public virtual JobDetails ToJobDetails(IScanVesselImageFactory factory)
		{
			return new JobDetails(this, factory);
		}

		public string Creator { get; set; }
		public int CreatorID { get; set; }
		public DateTime CreatedAt { get; set; }
		public DateTime? CompletedAt { get; set; }
		public JobStatusTypeCode Status { get; set; }
		public string Notes { get; set; }
		public bool IsOpenEnded { get; set; }
		public string Name { get; set; }
		public int? JobID { get; set; }
		public int? ParentJobID { get; set; }
		public int VesselID { get; set; }
		public JobTypeCode Type { get; set; }
		public int TasksCount { get; set; }
		public List<JobTaskErrorState> JobErrors { get; set; }
		public JobVersion Version { get; set; }
		public JobDetailsVesselSpecState JobDetailsVesselSpec { get; set; }
		public ProcDefState ProcDef { get; set; }
	}
}
