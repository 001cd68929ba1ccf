/*
 * Response types for the archiving endpoints. They cover size estimation, the job-wide spec, job
 * reports and statuses, GetNext and Complete pairs for each kind of copy task, status changes,
 * cleanup, and archives attached to the device. Types with no members report only the status and
 * messages from WebServicesResponse. Reference-typed Values stay null, and bools stay false,
 * unless the handler sets them.
 */
using System.Collections.Generic;
using Solletra.IncuCyte.Models.Domain.Archiving;
using Solletra.IncuCyte.Models.Domain.Archiving.IO;
using Solletra.IncuCyte.Models.Domain.Archiving.Jobs;
using Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Estimating;
using Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing;
using Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.Tasks;
using Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Reporting;
using Solletra.IncuCyte.Server.WebServices.Responses;

namespace Solletra.IncuCyte.Server.WebServices.Responses
{
	public class GetArchEstPlanResp : WebServicesResponse
	{
		/// <summary>
		/// Holds the estimation plan as a whole. The Estimate responses below return individual
		/// estimates for the database, scan directories, a vessel or an analysis job.
		/// </summary>
		public ArchEstPlan Value = null;
	}

	public class EstimateIncuCyteDbArchSizeResp : WebServicesResponse
	{
		public IcDbArchEst Value = null;
	}

	public class EstimateAllScanDirArchSizeResp : WebServicesResponse
	{
		/// <summary>
		/// One estimate per scan directory. Null means the array was never assigned, which is
		/// different from an empty array.
		/// </summary>
		public ScanDirArchEst[] Value = null;
	}

	public class EstimateScanVesselArchSizeResp : WebServicesResponse
	{
		public ScanVesselAllDirsArchEst Value = null;
	}

	public class EstimateAlysJobArchSizeResp : WebServicesResponse
	{
		public AlysJobDirArchEst Value = null;
	}

	public class IsDirInArchiveResp : WebServicesResponse
	{
		public bool Value = false;
	}

	public class GetJobWideSpecResp : WebServicesResponse
	{
		public ArchiveJobWideSpec Value = null;
	}

	/// <summary>
	/// Start, Mark, Fail, Do and Complete task calls return no payload. Callers check only Status
	/// and the messages.
	/// </summary>
	public class StartCreateIncuCyteDbTaskResp : WebServicesResponse
	{
	}

	public class GetCreateIncuCyteDbTaskReportResp : WebServicesResponse
	{
		/// <summary>
		/// Report state for the create-database task. It stays null unless the handler fills it.
		/// </summary>
		public CreateIncuCyteDbTaskReportState Value = null;
	}

	public class MarkCopyIncuCyteDbTaskStartedResp : WebServicesResponse
	{
	}

	public class FailCreateIncuCyteDbTaskResp : WebServicesResponse
	{
	}

	public class DoCopyIncuCyteDbTaskResp : WebServicesResponse
	{
	}

	public class CompleteCopyIncuCyteDbTaskResp : WebServicesResponse
	{
	}

	public class DoCopyLicenseFilesTaskResp : WebServicesResponse
	{
	}

	public class CompleteCopyLicenseFilesTaskResp : WebServicesResponse
	{
	}

	/// <summary>
	/// Each GetNext response hands back one task object of its own type. The matching Complete
	/// response below has no payload.
	/// </summary>
	public class GetNextCopyScanDirTaskResp : WebServicesResponse
	{
		public CopyScanDirTask Value = null;
	}

	public class CompleteCopyScanDirTaskResp : WebServicesResponse
	{
	}

	public class GetNextCopyScanVesselDirTaskResp : WebServicesResponse
	{
		public CopyScanVesselDirTask Value = null;
	}

	public class CompleteCopyScanVesselDirTaskResp : WebServicesResponse
	{
	}

	public class GetNextCopyPlateMapTaskResp : WebServicesResponse
	{
		public CopyPlateMapTask Value = null;
	}

	public class CompleteCopyPlateMapTaskResp : WebServicesResponse
	{
	}

	public class GetNextCopyJobScanDirTaskResp : WebServicesResponse
	{
		public CopyJobScanDirTask Value = null;
	}

	public class CompleteCopyJobScanDirTaskResp : WebServicesResponse
	{
	}

	public class GetNextCopySwimDirTaskResp : WebServicesResponse
	{
		public CopySwimDirTask Value = null;
	}

	public class CompleteCopySwimDirTaskResp : WebServicesResponse
	{
	}

	public class GetNextCopyJobDbTaskResp : WebServicesResponse
	{
		public CopyJobDbTask Value = null;
	}

	public class CompleteCopyJobDbTaskResp : WebServicesResponse
	{
	}

	public class SetStatusArchivingVesselsResp : WebServicesResponse
	{
	}

	public class SetStatusArchivingAnalysisJobsResp : WebServicesResponse
	{
	}

	public class FinalizeArchiveJobResp : WebServicesResponse
	{
	}

	public class DeleteViaClientArchiveJobForClosedProcessorResp : WebServicesResponse
	{
	}

	public class DeleteViaDeviceArchiveJobResp : WebServicesResponse
	{
	}

	public class GetArchiveJobReportResp : WebServicesResponse
	{
		/// <summary>
		/// Report state for the archive job as a whole, separate from the per-task report above.
		/// </summary>
		public ArchJobReportState Value = null;
	}

	public class GetViaDeviceOrAutoArchiveTargetDriveCandidatesResp : WebServicesResponse
	{
		/// <summary>
		/// Array of candidate target drives for via-device or automatic archive jobs. Null if not
		/// assigned.
		/// </summary>
		public ArchDriveInfo[] Value = null;
	}

	public class GetArchiveJobTypeResp : WebServicesResponse
	{
		/// <summary>
		/// No initializer, so an unset response carries the enum member whose value is zero.
		/// </summary>
		public ArchiveJobTypeCode Value;
	}

	public class DoesDeviceDirExistResp : WebServicesResponse
	{
		public bool Value = false;
	}

	public class DoCreateCopyCreationLogTaskResp : WebServicesResponse
	{
	}

	public class CompleteCreateCopyCreationLogTaskResp : WebServicesResponse
	{
	}

	public class GetArchJobStatusesResp : WebServicesResponse
	{
		/// <summary>
		/// List of archive job statuses. Null is distinct from an empty list.
		/// </summary>
		public List<StatusArchJob> Value = null;
	}

	public class ShouldCleanupAfterArchiveJobResp : WebServicesResponse
	{
		public bool Value = false;
	}

	public class AreThereCurrentViaClientJobsRunningResp : WebServicesResponse
	{
		public bool Value = false;
	}

	public class CreateProcessorStartedLogResp : WebServicesResponse
	{
	}

	public class CreateProcessorResumedLogResp : WebServicesResponse
	{
	}

	public class VirtualDriveAvailableBytesGreatEnoughResp : WebServicesResponse
	{
		/// <summary>
		/// Yes-or-no answer only. The byte counts behind the check are not returned.
		/// </summary>
		public bool Value = false;
	}

	public class CleanUpStagingDirectoryResp : WebServicesResponse
	{
	}

	public class GetDeviceAttachedArchMapsResp : WebServicesResponse
	{
		/// <summary>
		/// The plural endpoint returns an array of maps. The singular endpoint below returns one
		/// ArchMap.
		/// </summary>
		public ArchMap[] Value = null;
	}

	public class GetDeviceAttachedArchMapResp : WebServicesResponse
	{
		public ArchMap Value = null;
	}

	public class GetDeviceAttachedArchiveSizeInBytesResp : WebServicesResponse
	{
		/// <summary>
		/// Archive size in bytes, held as a long so that sizes above the int range fit. It is 0
		/// when unset.
		/// </summary>
		public long Value = 0;
	}

	public class DeleteDeviceAttachedArchiveResp : WebServicesResponse
	{
	}

	public class GetDeviceAttachedErrorReportResp : WebServicesResponse
	{
		/// <summary>
		/// The error report is returned as one string, null if not set.
		/// </summary>
		public string Value = null;
	}
}
