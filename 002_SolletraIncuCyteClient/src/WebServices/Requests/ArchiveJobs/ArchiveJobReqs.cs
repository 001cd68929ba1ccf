
/*
 * Declares the archive-job endpoints as request types. Every concrete class derives from
 * ArchiveJobReq, which sets the "ArchiveJobs" prefix, and overrides RouteSuffix with a literal
 * equal to the class name minus its trailing "Req"; nothing else differs between them. The names
 * fall into families: Estimate*, GetNext*, Do* and Complete* task steps, status setters and
 * deletions. Any ordering between these calls is not expressed in the types themselves.
 */
namespace Solletra.IncuCyte.Client.WebServices.Requests.ArchiveJobs {
	/// <summary>
	/// Filterable and plain variants are separate classes with separate routes rather than one
	/// class with an option. This holds for job creation, the database estimate and the estimate
	/// plan.
	/// </summary>
	public class AddNewArchiveJobFilterableReq : ArchiveJobReq {
		public override string RouteSuffix => "AddNewArchiveJobFilterable";
	}


	public class AddNewArchiveJobReq : ArchiveJobReq {
		public override string RouteSuffix => "AddNewArchiveJob";
	}


	public class AllowsDemoArchiveCreationReq : ArchiveJobReq {
		public override string RouteSuffix => "AllowsDemoArchiveCreation";
	}


	/// <summary>
	/// ArchiveJobReq is declared between its subclasses. C# resolves base types regardless of
	/// declaration order, so its position has no effect. Being abstract, it is never sent on its
	/// own.
	/// </summary>
	public abstract class ArchiveJobReq : WebApiRequest {
		public override string RoutePrefix => "ArchiveJobs";
	}


	public class AreThereCurrentViaClientJobsRunningReq : ArchiveJobReq {
		public override string RouteSuffix => "AreThereCurrentViaClientJobsRunning";
	}


	public class CleanUpStagingDirectoryReq : ArchiveJobReq {
		public override string RouteSuffix => "CleanUpStagingDirectory";
	}


	/// <summary>
	/// The Complete*Task suffixes name one route per kind of copy step: IncuCyte database, job
	/// database, job scan directory, license files, plate map, scan directory, scan vessel
	/// directory, swim directory and creation log. A new step kind needs its own subclass here,
	/// since each class carries one fixed suffix.
	/// </summary>
	public class CompleteCopyIncuCyteDbTaskReq : ArchiveJobReq {
		public override string RouteSuffix => "CompleteCopyIncuCyteDbTask";
	}


	public class CompleteCopyJobDbTaskReq : ArchiveJobReq {
		public override string RouteSuffix => "CompleteCopyJobDbTask";
	}


	public class CompleteCopyJobScanDirTaskReq : ArchiveJobReq {
		public override string RouteSuffix => "CompleteCopyJobScanDirTask";
	}


	public class CompleteCopyLicenseFilesTaskReq : ArchiveJobReq {
		public override string RouteSuffix => "CompleteCopyLicenseFilesTask";
	}


	public class CompleteCopyPlateMapTaskReq : ArchiveJobReq {
		public override string RouteSuffix => "CompleteCopyPlateMapTask";
	}


	public class CompleteCopyScanDirTaskReq : ArchiveJobReq {
		public override string RouteSuffix => "CompleteCopyScanDirTask";
	}


	public class CompleteCopyScanVesselDirTaskReq : ArchiveJobReq {
		public override string RouteSuffix => "CompleteCopyScanVesselDirTask";
	}


	public class CompleteCopySwimDirTaskReq : ArchiveJobReq {
		public override string RouteSuffix => "CompleteCopySwimDirTask";
	}


	public class CompleteCreateCopyCreationLogTaskReq : ArchiveJobReq {
		public override string RouteSuffix => "CompleteCreateCopyCreationLogTask";
	}


	public class CreateProcessorResumedLogReq : ArchiveJobReq {
		public override string RouteSuffix => "CreateProcessorResumedLog";
	}


	public class CreateProcessorStartedLogReq : ArchiveJobReq {
		public override string RouteSuffix => "CreateProcessorStartedLog";
	}


	public class DeleteViaClientArchiveJobForClosedProcessorReq : ArchiveJobReq {
		public override string RouteSuffix => "DeleteViaClientArchiveJobForClosedProcessor";
	}


	/// <summary>
	/// Do* requests exist for license files, the creation log and, further down, the IncuCyte
	/// database. The six other copy kinds have GetNext* and Complete* requests instead.
	/// </summary>
	public class DoCopyLicenseFilesTaskReq : ArchiveJobReq {
		public override string RouteSuffix => "DoCopyLicenseFilesTask";
	}


	public class DoCreateCopyCreationLogTaskReq : ArchiveJobReq {
		public override string RouteSuffix => "DoCreateCopyCreationLogTask";
	}


	public class DoesDeviceDirExistReq : ArchiveJobReq {
		public override string RouteSuffix => "DoesDeviceDirExist";
	}


	/// <summary>
	/// Each Estimate* suffix names a separate size-estimate route. The filtered database estimate
	/// has its own class rather than a flag on the unfiltered one.
	/// </summary>
	public class EstimateAllScanDirArchSizeReq : ArchiveJobReq {
		public override string RouteSuffix => "EstimateAllScanDirArchSize";
	}


	public class EstimateAlysJobArchSizeReq : ArchiveJobReq {
		public override string RouteSuffix => "EstimateAlysJobArchSize";
	}


	public class EstimateIncuCyteDbArchSizeReq : ArchiveJobReq {
		public override string RouteSuffix => "EstimateIncuCyteDbArchSize";
	}


	public class EstimateIncuCyteDbFilteredArchSizeReq : ArchiveJobReq {
		public override string RouteSuffix => "EstimateIncuCyteDbFilteredArchSize";
	}


	public class EstimateScanVesselArchSizeReq : ArchiveJobReq {
		public override string RouteSuffix => "EstimateScanVesselArchSize";
	}


	/// <summary>
	/// The create-database task has Start, Fail and report routes, but they are spread across this
	/// file rather than kept next to each other.
	/// </summary>
	public class FailCreateIncuCyteDbTaskReq : ArchiveJobReq {
		public override string RouteSuffix => "FailCreateIncuCyteDbTask";
	}


	public class FinalizeArchiveJobReq : ArchiveJobReq {
		public override string RouteSuffix => "FinalizeArchiveJob";
	}


	public class GetArchEstPlanReq : ArchiveJobReq {
		public override string RouteSuffix => "GetArchEstPlan";
	}


	public class GetArtifactReq : ArchiveJobReq {
		public override string RouteSuffix => "GetArtifact";
	}


	public class GetArchiveJobReportReq : ArchiveJobReq {
		public override string RouteSuffix => "GetArchiveJobReport";
	}


	public class GetArchiveJobWideSpecReq : ArchiveJobReq {
		public override string RouteSuffix => "GetArchiveJobWideSpec";
	}


	public class GetArchJobStatusesReq : ArchiveJobReq {
		public override string RouteSuffix => "GetArchJobStatuses";
	}


	public class GetCreateIncuCyteDbTaskReportReq : ArchiveJobReq {
		public override string RouteSuffix => "GetCreateIncuCyteDbTaskReport";
	}


	public class GetFilteredArchEstPlanReq : ArchiveJobReq {
		public override string RouteSuffix => "GetFilteredArchEstPlan";
	}


	public class GetNextCopyJobDbTaskReq : ArchiveJobReq {
		public override string RouteSuffix => "GetNextCopyJobDbTask";
	}


	public class GetNextCopyJobScanDirTaskReq : ArchiveJobReq {
		public override string RouteSuffix => "GetNextCopyJobScanDirTask";
	}


	public class GetNextCopyPlateMapTaskReq : ArchiveJobReq {
		public override string RouteSuffix => "GetNextCopyPlateMapTask";
	}


	public class GetNextCopyScanDirTaskReq : ArchiveJobReq {
		public override string RouteSuffix => "GetNextCopyScanDirTask";
	}


	public class GetNextCopyScanVesselDirTaskReq : ArchiveJobReq {
		public override string RouteSuffix => "GetNextCopyScanVesselDirTask";
	}


	public class GetNextCopySwimDirTaskReq : ArchiveJobReq {
		public override string RouteSuffix => "GetNextCopySwimDirTask";
	}


	public class GetViaDeviceOrAutoArchiveTargetDriveCandidatesReq : ArchiveJobReq {
		public override string RouteSuffix => "GetViaDeviceOrAutoArchiveTargetDriveCandidates";
	}


	public class IsDirInArchiveReq : ArchiveJobReq {
		public override string RouteSuffix => "IsDirInArchive";
	}


	/// <summary>
	/// This Do* request sits outside the otherwise alphabetical order of the file. Declaration
	/// order has no effect on behaviour, so new classes can go anywhere, though alphabetical
	/// placement keeps them easy to find.
	/// </summary>
	public class DoCopyIncuCyteDbTaskReq : ArchiveJobReq {
		public override string RouteSuffix => "DoCopyIncuCyteDbTask";
	}


	/// <summary>
	/// The status setters for the two archiving phases, analysis jobs and vessels, are separate
	/// routes.
	/// </summary>
	public class SetStatusArchivingAnalysisJobsReq : ArchiveJobReq {
		public override string RouteSuffix => "SetStatusArchivingAnalysisJobs";
	}


	public class SetStatusArchivingVesselsReq : ArchiveJobReq {
		public override string RouteSuffix => "SetStatusArchivingVessels";
	}


	public class ShouldCleanupAfterArchiveJobReq : ArchiveJobReq {
		public override string RouteSuffix => "ShouldCleanupAfterArchiveJob";
	}


	public class StartCreateIncuCyteDbTaskReq : ArchiveJobReq {
		public override string RouteSuffix => "StartCreateIncuCyteDbTask";
	}


	public class UserInitiatedDeleteArchiveJobReq : ArchiveJobReq {
		public override string RouteSuffix => "UserInitiatedDeleteArchiveJob";
	}


	public class VirtualDriveAvailableBytesGreatEnoughReq : ArchiveJobReq {
		public override string RouteSuffix => "VirtualDriveAvailableBytesGreatEnough";
	}

}
