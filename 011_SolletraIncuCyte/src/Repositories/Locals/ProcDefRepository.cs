/*
 * Routes stored procedure-definition work to a handler chosen by job type, and answers a few
 * queries directly against the main database. A dictionary, built on first use under a lock, maps
 * each JobTypeCode to a JobTypeProcDefRepository instance created by reflection. Save, import,
 * get, delete and compatibility lookups all resolve their handler through it, using either the
 * state's job type or the job type stored for a procedure-definition ID. Saving first clears
 * bottom-plane color engine definitions for job types that are not dual-plane. The donor-vessel
 * search filters scanned vessels by optics, channels, scale, size and acquisition type, and yields
 * them most recently scanned first.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Solletra.IncuCyte.Models.Data;
using Solletra.IncuCyte.Models.Data.EntityFramework;
using Solletra.IncuCyte.Models.Data.EntityFramework.TableWraps;
using Solletra.IncuCyte.Models.Domain.Analysis;
using Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs.Colors;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.Channels.Ons;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Repositories.Locals.JobTypeProcDefs;
using Solletra.IncuCyte.Models.Devices.Optics;
using ProcDef = Solletra.IncuCyte.Models.Data.EntityFramework.ProcDef;
using Vessel = Solletra.IncuCyte.Models.Data.EntityFramework.Vessel;

namespace Solletra.IncuCyte.Repositories.Locals
{
	public class ProcDefRepository : LocalRepository
	{
		/// <summary>
		/// Guards both the one-time filling of JobTypeProcDefRepoDict and later lookups, so
		/// concurrent first calls cannot build the dictionary twice.
		/// </summary>
		private object dictLock = new object();
		public ProcDefRepository(LocalRepositorySet aRepository)
			: base(aRepository)
		{
		}

		public ProcDefsTableWrap TableWrap { get { return this.IcDbTableWraps.ProcDefs; } }

		/// <summary>
		/// Stays null until the first GetJobTypeProcDefRepository call fills it.
		/// </summary>
		private Dictionary<JobTypeCode, JobTypeProcDefRepository> JobTypeProcDefRepoDict { get; set; }
		public JobTypeProcDefRepository GetJobTypeProcDefRepository(JobType val)
		{
			lock (dictLock)
			{
				if (JobTypeProcDefRepoDict == null)
				{
					JobTypeProcDefRepoDict = new Dictionary<JobTypeCode, JobTypeProcDefRepository>();
					List<Type> childTypes = TypeHelper.GetConcreteChildTypes(typeof(JobTypeProcDefRepository));
					foreach (Type t in childTypes)
					{
						// Each type needs a constructor taking the repository set, or Activator
						// throws. If two types report the same TypeCode, the later one replaces
						// the earlier.
						JobTypeProcDefRepository jobTypeRepo = (JobTypeProcDefRepository)Activator.CreateInstance(t, this.RepositorySet);

						JobTypeProcDefRepoDict[jobTypeRepo.JobType.TypeCode] = jobTypeRepo;
					}
				}
				// An unknown code fails with a message naming the code, instead of the
				// dictionary's generic error.
				if (!JobTypeProcDefRepoDict.ContainsKey(val.TypeCode))
				{
					throw new KeyNotFoundException(
						string.Format("JobTypeCode '{0}' does not have a corresponding JobTypeProcDefRepository", val.TypeCode));
				}
				return JobTypeProcDefRepoDict[val.TypeCode];
			}
		}

		/// <summary>
		/// Any job type in JobType.All that has no handler makes this throw. Results from all
		/// handlers are merged and returned with the highest ID first.
		/// </summary>
		public IEnumerable<SearchProcDef> AllSearchProcDefs()
		{
			List<SearchProcDef> procDefs = new List<SearchProcDef>();
			var jobTypes = JobType.All;
			foreach (JobType jobType in jobTypes)
			{
				IEnumerable<SearchProcDef> procDefsForType = GetJobTypeProcDefRepository(jobType).GetSearchProcDefs();
				procDefs.AddRange(procDefsForType);
			}
			return procDefs.OrderByDescending(p => p.ID);
		}

		public IEnumerable<string> AllProcDefNames()
		{
			// A null name stays null because of ?., and the sequence is evaluated lazily when
			// enumerated.
			var procDefNames = this.IcDbTableWraps.ProcDefs.GetAllNonJobProcDefs().Select(s => s.Name?.FilterOutCharsInvalidForXml());
			return procDefNames;
		}

		/// <summary>
		/// This is an iterator, so none of the filtering runs until the result is enumerated. A
		/// false channel flag adds no condition, while a true one requires the vessel to have that
		/// channel on.
		/// </summary>
		public IEnumerable<SearchVessel> GetImageStackDonorVessels(int cubeID, int objectiveID, JobTypeCode jtc,
			bool analyzeC1, bool analyzeC2, bool analyzeC3, bool analyzePh, ImageSizeState imageSz, bool previewsChips, bool isAllWell)
		{
			IEnumerable<Vessel> vessels;
			if (previewsChips)
			{
				var chipImgSz = this.RepositorySet.ReferenceData.GetStandardChipSize(objectiveID);
				// Chip previews are only offered when the requested size equals the objective's
				// standard chip size. Otherwise the sequence is empty.
				if (chipImgSz.Width_pixels != imageSz.Width_pixels) yield break;
				if (chipImgSz.Height_pixels != imageSz.Height_pixels) yield break;
			}
			// Keeps the acquisition types that can feed this job type and match the all-well
			// setting, as bytes comparable with AcquisitionTypeID.
			byte[] possibleAcqT = jtc.ToJobType().GetPossibleSourceAcquisitionTypes().Where(at => at.AllWell == isAllWell).Select(at => (byte)at.TypeCode).ToArray();

			vessels = this.RepositorySet.Vessels.TableWrap.GetAllScannedVesselNotDeleted().Select(v => v);
			vessels = vessels.Where(v => v.ObjectiveID == objectiveID);
			vessels = vessels.Where(v => v.ScanOpticsConfig.CubeID == cubeID);

			vessels = vessels.Where(v => !analyzeC1 || (analyzeC1 && v.Color1On));
			vessels = vessels.Where(v => !analyzeC2 || (analyzeC2 && v.Color2On));
			vessels = vessels.Where(v => !analyzeC3 || (analyzeC3 && v.Color3On));
			vessels = vessels.Where(v => !analyzePh || (analyzePh && v.PhaseOn));

			// Floats are compared within a tolerance rather than with ==.
			vessels = vessels.Where(v => Math.Abs(v.MicronsPerPixel - imageSz.MicronsPerPixel) < 0.000001f);
			// For chip previews, the vessel image area (height times width) must reach this
			// threshold. Otherwise the size must match exactly.
			if (previewsChips) vessels = vessels.Where(v => (v.Height_pixels * v.Width_pixels) >= 6291456);
			else vessels = vessels.Where(v => v.Height_pixels == imageSz.Height_pixels && v.Width_pixels == imageSz.Width_pixels);

			vessels = vessels.Where(v => possibleAcqT.Contains(v.AcquisitionTypeID));

			vessels = vessels.OrderByDescending(v => v.LastScanDateTime);
			foreach (var q in vessels)
			{
				yield return this.IcDbTypeConverter.ConvertSearchVessel(q);
			}
		}

		public bool AnySearchProcDefs()
		{
			// Returns true if any procedure definition is not flagged as an analysis-job copy.
			return MainEntityDB.ProcDefs.Where(p => !p.AlysJobCopy).Any();
		}

		public bool ScheduleJobPendingLaunchUsingProcDef(int procDefID)
		{
		    // A scheduled job counts as pending while its AlysJobID is still 0.
		    ScheduleAlysJob pendingJob = (from job in MainEntityDB.ScheduleAlysJobs
				where job.ProcDefID == procDefID && job.AlysJobID == 0
				select job).FirstOrDefault();
		    return pendingJob != null;
		}

		public bool SetProcDefUsageType(int[] procDefIds, ProcDefUsageTypeCode usageTypeCode)
		{
			IQueryable<ProcDef> procDefs = from p in this.MainEntityDB.ProcDefs where procDefIds.Contains(p.ProcDefID) select p;
			return this.SetProcDefUsageTypeID(usageTypeCode, procDefs);
		}

		/// <summary>
		/// This only changes the loaded entities, and no save happens here. Count() and the foreach
		/// each query the database. Returns false when nothing matched, including when the ID array
		/// is empty.
		/// </summary>
		private bool SetProcDefUsageTypeID(ProcDefUsageTypeCode usageTypeCode, IQueryable<ProcDef> procDefs)
		{
			bool anySets = false;
			if (procDefs.Count() > 0)
			{
				foreach (ProcDef procDef in procDefs)
				{
					procDef.ProcDefUsageTypeID = (int)usageTypeCode;
				}
				anySets = true;
			}
			return anySets;
		}

		protected JobType GetJobTypeByProcDefID(int procDefID)
		{
			// Reads the stored job type ID for the procedure definition and converts it to a
			// JobType.
			return this.TableWrap.GetJobTypeIdFromProcDefID(procDefID).ToJobTypeCode().ToJobType();
		}

		public JobTypeProcDefRepository GetJobTypeProcDefRepoByProcDefID(int procDefID)
		{
			JobType jobType = GetJobTypeByProcDefID(procDefID);
			return GetJobTypeProcDefRepository(jobType);
		}

		private JobTypeProcDefRepository GetJobTypeProcDefRepo(ProcDefState procDefState)
		{
			return GetJobTypeProcDefRepository(procDefState.JobType.ToJobType());
		}

		/// <summary>
		/// Mutates the passed state. When the job type is not dual-plane, bottom-channel entries
		/// remain but their ColorEngDef becomes null.
		/// </summary>
		private void EnsureColorEngDefs(ProcDefState state)
		{
			ColorEngDefStateSet colorEngDefStateSet = state.GetColorEngDefs();
			bool isDualPlane = state.JobType.ToJobType().IsDualPlaneAnalysis;
			foreach (var colorEngDef in colorEngDefStateSet.All)
			{
				var chnlType = colorEngDef.ChannelType.ToColorAlysChannelType();
				if (chnlType.IsBottom && !isDualPlane)
				{
					colorEngDef.ColorEngDef = null;
				}
			}
		}

		public int SaveProcDef(ProcDefState procDefState, bool isSaveAs, bool alysJobCopy)
		{
			// Runs before delegating, so the handler receives the already-cleaned state.
			this.EnsureColorEngDefs(procDefState);
			int savedId = this.GetJobTypeProcDefRepo(procDefState).SaveProcDef(procDefState, isSaveAs, alysJobCopy);
			return savedId;
		}

		public IEnumerable<ProcDefState> GetCompatibleProcDefs(JobTypeCode jobTypeCode, int cubeId, ObjectiveMagnificationCode omc,
			ImageChannelOnStateSet channels, float mpp)
		{
			IEnumerable<ProcDefState> ret = this.GetJobTypeProcDefRepository(jobTypeCode.ToJobType()).GetCompatibleProcDefs(cubeId,
				omc, channels, mpp);
			return ret;
		}

		public ProcDefState GetProcDef(int procDefID)
		{
			// Takes two steps: a job-type lookup by ID, then the handler's own read.
			return this.GetJobTypeProcDefRepoByProcDefID(procDefID).GetProcDef(procDefID);
		}

		public void DeleteProcDef(int procDefID)
		{
			this.GetJobTypeProcDefRepoByProcDefID(procDefID).DeleteProcDef(procDefID);

		}

		public int ImportProcDef(ProcDefState procDefState, int importingUserId, FileInfo importFile)
		{
			// The handler is chosen from the imported state's job type, not from any stored
			// record.
			int importedProcDefId = this.GetJobTypeProcDefRepo(procDefState).ImportProcDef(procDefState, importingUserId, importFile);
			return importedProcDefId;
		}
	}
}
