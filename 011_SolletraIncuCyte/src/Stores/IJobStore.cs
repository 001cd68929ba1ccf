using System.Collections.Generic;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.ScanVesselImages;
using System;
using Solletra.IncuCyte.Models.Domain.Graphing;
using copyFromPlateMaps = Solletra.IncuCyte.Models.Domain.PlateMaps;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound.Jobs;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.IncuCyte.Models.Domain.Analysis.Jobs.Processing;
using Solletra.IncuCyte.Models.Domain.Analysis.SSA.Jobs;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Gating.Jobs;
using System.Threading.Tasks;
using Solletra.IncuCyte.Models.Domain.Images.DeepView;
using Solletra.IncuCyte.Drawing.DeepView;

namespace Solletra.IncuCyte.Stores {
	/// <summary>
	/// Responsible for retrieving image jobs and supporting methods to aid 
	/// the IncuCyte analysis pipeline
	/// </summary>
	public interface IJobStore : IAllJobProcessorServices, ISwJobProcessorServices,
		IJobProcessorServices,
		ISubPopGatingJobProcessorServices,
		ILoadedJobServices,
		IScanVesselImageFactoryProvider,
		IJobImageFactoryProvider,
		ILoadedSsaJobServices,
		ILoadedSubPopGatingJobServices
		{
		/// <summary>
		/// Get an enumeration of processing analysis jobs
		/// </summary>
		/// <returns></returns>
		IEnumerable<ProcessPendingAlysJob> GetProcessPendingAlysJobs();

		/// <summary>
		/// Get the pending jobs for an analysis job
		/// </summary>
		/// <param name="alysJobID"></param>
		/// <returns></returns>
		IEnumerable<ProcessPendingAlysJobTask> GetProcessPendingAlysJobTasks(int alysJobID);

		/// <summary>
		/// Query the IncuCyte device for all search jobs
		/// </summary>
		/// <returns></returns>
		IEnumerable<SearchJob> AllSearchJobs();

		/// <summary>
		/// Get all the search jobs for a given vessel ID 
		/// </summary>
		/// <param name="vesselID"></param>
		/// <returns></returns>
		IEnumerable<SearchJob> AllSearchJobsForVesselID(int vesselID);

		/// <summary>
		/// Get all the job scans scheduled/processed for this job
		/// </summary>
		/// <param name="alysJobId"></param>
		/// <returns></returns>
		IEnumerable<DateTime> AllJobScanDateTimes(int alysJobId);

		/// <summary>
		/// Does the database consider this job to be more-than-currently run now?
		/// </summary>
		/// <param name="jobID"></param>
		/// <returns></returns>
		bool IsSomeCompleteForNow(int jobID);

		/// <summary>
		/// Rename a job
		/// </summary>
		/// <param name="jobID"></param>
		/// <param name="name"></param>
		void Rename(int jobID, string name);

		/// <summary>
		/// Update notes
		/// </summary>
		/// <param name="jobID"></param>
		/// <param name="notes"></param>
		void UpdateNotes(int jobID, string notes);

		/// <summary>
		/// Is this a deleted job?
		/// </summary>
		/// <param name="jobID"></param>
		/// <returns></returns>
		bool IsDeleted(int jobID);

		/// <summary>
		/// Delete job
		/// </summary>
		/// <param name="jobID"></param>
		/// <param name="deletingUser"></param>
		void Delete(int jobID, User deletingUser);

		/// <summary>
		/// Adds a new job to the jobs table
		/// </summary>
		/// <param name="j">Job to be added</param>
		/// <returns></returns>
		int AddNewJob(NewJob j);

		/// <summary>
		/// Get a complete job for a search job
		/// </summary>
		/// <param name="jobID"></param>
		/// <param name="v"></param>
		Job GetJob(int jobID, Models.Domain.Scans.ScanVessel v);

		/// <summary>
		/// Gets job details from a job id
		/// </summary>
		/// <param name="jobID"></param>
		JobDetails GetJobDetails(int jobID);

		/// <summary>
		/// Gets job details with a scan inside based a given <see cref="SearchJob"/>
		/// with a given scan ID
		/// </summary>
		/// <param name="sj"></param>
		/// <returns></returns>
		Task< ScanVesselJobDetailPair> GetJobDetailsWithScan(SearchJob sj);

		///<summary>
		/// Get analysis job statuses that should be equivalent to those
		/// reported by a <see cref="Models.Devices.DeviceStatusUpdate"/> object
		/// </summary>
		/// <returns></returns>
		IEnumerable<StatusAlysJob> GetAlysJobStatuses();

		/// <summary>
		/// Gets a scan vessel job pair for a given search job and the user vessel permissions
		/// </summary>
		/// <param name="sj"></param>
		/// <param name="pl"></param>
		/// <returns></returns>
		IScanVesselJobPair GetScanVesselJobPair(SearchJob sj, UserPermissionLevel pl);

		/// <summary>
		/// Gets a search job from a given job ID
		/// </summary>
		/// <param name="jobID"></param>
		/// <returns></returns>
		SearchJob GetSearchJob(int jobID);
		
		/// <summary>
		/// Gets the alys job tooltip object info for the given search
		/// </summary>
		/// <param name="spec"></param>
		/// <returns></returns>
		Task<DvAlysJobObjectToolTipInfo> FetchAlysJobObjectInfo(DvMaskObjectDataRequestSpec spec);

		/// <summary>
		/// Gets the complete Ssa object from the server with respect to the given request spec
		/// </summary>
		/// <param name="spec"></param>
		/// <returns></returns>
		Task<Solletra.IncuCyte.Models.Domain.Analysis.SSA.SegmentColor.SsaObject> FetchCompleteSsaObjectData(DvSsaCompleteObjectDataRequestSpec spec);
		/// <summary>
		/// Update the object names on the given Job
		/// </summary>
		/// <param name="jobID"></param>
		/// <param name="pd"></param>
		void UpdateJobProcDefObjectNames(int jobID, ProcDef pd);
		}
	}
