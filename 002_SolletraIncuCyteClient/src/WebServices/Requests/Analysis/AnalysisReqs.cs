
/*
 * Describes the analysis-job endpoints of the web service as request types, one class per
 * endpoint. Each concrete class derives from JobReq, which fixes the route prefix, and overrides
 * only RouteSuffix, so that string is all that tells one request from another; none of the classes
 * adds fields or behaviour. The first twelve suffixes are written as literals here. The rest are
 * read from the shared IncuCyteConstants route names, so those routes change wherever the
 * constants change.
 */
namespace Solletra.IncuCyte.Client.WebServices.Requests.Analysis {
	public class AllJobScanDateTimesReq : JobReq {
		public override string RouteSuffix => "AllJobScanDateTimes"; 
	}


	public class AllSearchJobsReq : JobReq  {
		public override string RouteSuffix => "AllSearchJobs";
	}


	/// <summary>
	/// The suffix ends in upper-case "ID" although the class name ends in "Id". The route is taken
	/// from this string, not from the class name, so renaming the class leaves the route unchanged.
	/// </summary>
	public class AllSearchJobsForVesselIdReq : JobReq  {
		public override string RouteSuffix => "AllSearchJobsForVesselID"; 
	}


	public class DeleteAlysJobReq : JobReq  {
		public override string RouteSuffix => "DeleteAlysJob"; 
	}


	/// <summary>
	/// This class and the next one have Fetch names for routes that begin with Get. Callers pick
	/// the class, but only the suffix string reaches the route.
	/// </summary>
	public class FetchAlysJobObjectInfoDataReq : JobReq {
		public override string RouteSuffix => "GetAlysJobObjectInfo";
	}


	public class FetchCompleteSsaObjectDataReq : JobReq {
		public override string RouteSuffix => "GetSsaCompleteObjectData";
	}


	public class GetAlysJobStatusesReq : JobReq  {
		public override string RouteSuffix => "GetAlysJobStatuses";
	}


	/// <summary>
	/// As with AllSearchJobsForVesselIdReq, the suffix spells "ID" in capitals while the class name
	/// does not.
	/// </summary>
	public class GetSearchJobByIdReq : JobReq  {
		public override string RouteSuffix => "GetSearchJobByID";
	}


	public class IsJobDeletedReq : JobReq {
		public override string RouteSuffix => "IsJobDeleted";
	}


	public class IsJobSomeCompleteForNowReq : JobReq  {
		public override string RouteSuffix => "IsJobSomeCompleteForNow"; 
	}


	public class RenameJobReq : JobReq  {
		public override string RouteSuffix => "RenameJob";
	}


	public class UpdateJobNotesReq : JobReq  {
		public override string RouteSuffix => "UpdateJobNotes";                
	}


	/// <summary>
	/// The routes of a job as it is opened and processed; their suffixes are the shared route names.
	/// </summary>
	public class GetJobReq : JobReq {
		public override string RouteSuffix => IncuCyteConstants.Analysis.WebRequests.RouteSuffixes.GetJob;
	}


	public class GetJobDetailsReq : JobReq {
		public override string RouteSuffix => IncuCyteConstants.Analysis.WebRequests.RouteSuffixes.GetJobDetails;
	}


	public class GetJobDetailsWithScanReq : JobReq {
		public override string RouteSuffix => IncuCyteConstants.Analysis.WebRequests.RouteSuffixes.GetJobDetailsWithScan;
	}


	public class GetJobWideSpecReq : JobReq {
		public override string RouteSuffix => IncuCyteConstants.Analysis.WebRequests.RouteSuffixes.GetJobWideSpec;
	}


	public class GetTaskByTaskIDReq : JobReq {
		public override string RouteSuffix => IncuCyteConstants.Analysis.WebRequests.RouteSuffixes.GetTaskByTaskID;
	}


	public class SaveTaskResultReq : JobReq {
		public override string RouteSuffix => IncuCyteConstants.Analysis.WebRequests.RouteSuffixes.SaveTaskResult;
	}


	public class SaveTaskResultDurationAndUpdateProcessingModelReq : JobReq {
		public override string RouteSuffix => IncuCyteConstants.Analysis.WebRequests.RouteSuffixes.SaveTaskResultDurationAndUpdateProcessingModel;
	}


	public class GetProcessingModelReq : JobReq {
		public override string RouteSuffix => IncuCyteConstants.Analysis.WebRequests.RouteSuffixes.GetProcessingModel;
	}


	public class SaveHistogramTaskResultReq : JobReq {
		public override string RouteSuffix => IncuCyteConstants.Analysis.WebRequests.RouteSuffixes.SaveHistogramTaskResult;
	}


	public class UpdateJobProcDefObjectNamesReq : JobReq {
		public override string RouteSuffix => IncuCyteConstants.Analysis.WebRequests.RouteSuffixes.UpdateJobProcDefObjectNames;
	}


	public class GetMetricsReq : JobReq {
		public override string RouteSuffix => IncuCyteConstants.Analysis.WebRequests.RouteSuffixes.GetMetrics;
	}


	public class GetObjectsReq : JobReq {
		public override string RouteSuffix => IncuCyteConstants.Analysis.WebRequests.RouteSuffixes.GetObjects;
	}


	public class GetSsaColor1MetricsWithMeanIntensitiesReq : JobReq {
		/// <summary>
		/// The Ssa, SubPop and SubPopGating suffixes come from nested groups of the route-name
		/// constants, not from the top level used by the requests above.
		/// </summary>
		public override string RouteSuffix => IncuCyteConstants.Analysis.WebRequests.RouteSuffixes.Ssa.GetColor1MetricsWithMeanIntensities;
	}


	public class GetSsaColor1ObjectsReq : JobReq {
		public override string RouteSuffix => IncuCyteConstants.Analysis.WebRequests.RouteSuffixes.Ssa.GetColor1Objects;
	}


	public class GetSubPopCompleteObjectDataReq : JobReq {
		public override string RouteSuffix => IncuCyteConstants.Analysis.WebRequests.RouteSuffixes.SubPop.GetCompleteObjectData;
	}


	public class GetSubPopGatingParentTaskInfoReq : JobReq {
		public override string RouteSuffix => IncuCyteConstants.Analysis.WebRequests.RouteSuffixes.SubPopGating.GetSubPopGatingParentTaskInfo;
	}


	public class GetSubPopObjectsCompleteForGatingReq : JobReq {
		public override string RouteSuffix => IncuCyteConstants.Analysis.WebRequests.RouteSuffixes.SubPopGating.GetSubPopObjectsCompleteForGating;
	}


	/// <summary>
	/// Base for the analysis-job routes; every suffix in this file is joined to the "Jobs" prefix.
	/// </summary>
	public abstract class JobReq : WebApiRequest {
		/// <summary>
		/// Being abstract, JobReq cannot be created itself; only the concrete subclasses, each with
		/// its own suffix, can be instantiated and sent.
		/// </summary>
		public override string RoutePrefix => "Jobs";
	}

}
