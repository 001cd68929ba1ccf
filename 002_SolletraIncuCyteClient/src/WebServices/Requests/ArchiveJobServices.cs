/*
 * Wraps each archive-job operation of the ArchiveJobServices web service in its own request class;
 * callers create the class and call Do with that operation's arguments. Every Do method packs
 * exactly one service call into a lambda, hands it to RetryableDo inherited from
 * WebServicesRequest, and returns whatever response object that helper yields. The classes hold no
 * fields and share no state. The GetNext and Complete classes come in pairs per task kind, but
 * nothing here enforces an order between them, so any sequence is left to the caller.
 */
using Solletra.IO;
using Solletra.Messaging.WebServices;

namespace Solletra.IncuCyte.Client.WebServices.Requests
{
	public class GetNextCopyPlateMapTaskReq : WebServicesRequest
	{
		/// <summary>
		/// The lambda delays the service call until RetryableDo runs it; because it captures
		/// archiveJobID, every run of it sends the same ID.
		/// </summary>
		public Solletra.IncuCyte.Client.ArchiveJobWebServices.GetNextCopyPlateMapTaskResp Do( int archiveJobID )
		{
			return RetryableDo<Solletra.IncuCyte.Client.ArchiveJobWebServices.GetNextCopyPlateMapTaskResp
			>( ()=>{ return ArchiveJobServices.GetNextCopyPlateMapTask( archiveJobID );} );
		}
	}

	public class CompleteCopyPlateMapTaskReq : WebServicesRequest
	{
		/// <summary>
		/// vesselID, plateMapID and error go to the service unchanged; this wrapper does no check
		/// of its own on a null or empty error, so how those values are read is up to the service.
		/// </summary>
		public Solletra.IncuCyte.Client.ArchiveJobWebServices.CompleteCopyPlateMapTaskResp Do( int archiveJobID, int vesselID, int plateMapID, string error )
		{
			return RetryableDo<Solletra.IncuCyte.Client.ArchiveJobWebServices.CompleteCopyPlateMapTaskResp
			>( ()=>{ return ArchiveJobServices.CompleteCopyPlateMapTask( archiveJobID, vesselID, plateMapID, error );} );
		}
	}

	public class GetNextCopyJobScanDirTaskReq : WebServicesRequest
	{
		public Solletra.IncuCyte.Client.ArchiveJobWebServices.GetNextCopyJobScanDirTaskResp Do( int archiveJobID )
		{
			return RetryableDo<Solletra.IncuCyte.Client.ArchiveJobWebServices.GetNextCopyJobScanDirTaskResp
			>( ()=>{ return ArchiveJobServices.GetNextCopyJobScanDirTask( archiveJobID );} );
		}
	}

	public class CompleteCopyJobScanDirTaskReq : WebServicesRequest
	{
		/// <summary>
		/// sdt and errors are forwarded as given; since the lambda captures the errors array
		/// itself, changes the caller makes to its contents before RetryableDo runs the lambda are
		/// seen by the call.
		/// </summary>
		public Solletra.IncuCyte.Client.ArchiveJobWebServices.CompleteCopyJobScanDirTaskResp Do( int archiveJobID, int jobID, Solletra.IncuCyte.Client.ArchiveJobWebServices.ScanDateTimeState sdt, string[] errors )
		{
			return RetryableDo<Solletra.IncuCyte.Client.ArchiveJobWebServices.CompleteCopyJobScanDirTaskResp
			>( ()=>{ return ArchiveJobServices.CompleteCopyJobScanDirTask( archiveJobID, jobID, sdt, errors );} );
		}
	}

	public class GetNextCopySwimDirTaskReq : WebServicesRequest
	{
		public Solletra.IncuCyte.Client.ArchiveJobWebServices.GetNextCopySwimDirTaskResp Do( int archiveJobID )
		{
			return RetryableDo<Solletra.IncuCyte.Client.ArchiveJobWebServices.GetNextCopySwimDirTaskResp
			>( ()=>{ return ArchiveJobServices.GetNextCopySwimDirTask( archiveJobID );} );
		}
	}

	public class CompleteCopySwimDirTaskReq : WebServicesRequest
	{
		/// <summary>
		/// Same shape as the scan-dir completion but without a scan date-time state, so only the
		/// job ID and the error list are reported.
		/// </summary>
		public Solletra.IncuCyte.Client.ArchiveJobWebServices.CompleteCopySwimDirTaskResp Do( int archiveJobID, int jobID, string[] errors )
		{
			return RetryableDo<Solletra.IncuCyte.Client.ArchiveJobWebServices.CompleteCopySwimDirTaskResp
			>( ()=>{ return ArchiveJobServices.CompleteCopySwimDirTask( archiveJobID, jobID, errors );} );
		}
	}

	public class GetNextCopyJobDbTaskReq : WebServicesRequest
	{
		public Solletra.IncuCyte.Client.ArchiveJobWebServices.GetNextCopyJobDbTaskResp Do( int archiveJobID )
		{
			return RetryableDo<Solletra.IncuCyte.Client.ArchiveJobWebServices.GetNextCopyJobDbTaskResp
			>( ()=>{ return ArchiveJobServices.GetNextCopyJobDbTask( archiveJobID );} );
		}
	}

	public class CompleteCopyJobDbTaskReq : WebServicesRequest
	{
		/// <summary>
		/// Reports a single error string rather than an array, unlike the scan-dir and swim-dir
		/// completions.
		/// </summary>
		public Solletra.IncuCyte.Client.ArchiveJobWebServices.CompleteCopyJobDbTaskResp Do( int archiveJobID, int jobID, string error )
		{
			return RetryableDo<Solletra.IncuCyte.Client.ArchiveJobWebServices.CompleteCopyJobDbTaskResp
			>( ()=>{ return ArchiveJobServices.CompleteCopyJobDbTask( archiveJobID, jobID, error );} );
		}
	}

	public class SetStatusArchivingVesselsReq : WebServicesRequest
	{
		/// <summary>
		/// Takes only the archive job ID; the response object is returned to the caller as is, with
		/// nothing read from it here.
		/// </summary>
		public Solletra.IncuCyte.Client.ArchiveJobWebServices.SetStatusArchivingVesselsResp Do( int archiveJobID )
		{
			return RetryableDo<Solletra.IncuCyte.Client.ArchiveJobWebServices.SetStatusArchivingVesselsResp
			>( ()=>{ return ArchiveJobServices.SetStatusArchivingVessels( archiveJobID );} );
		}
	}

	public class SetStatusArchivingAnalysisJobsReq : WebServicesRequest
	{
		/// <summary>
		/// Same shape as SetStatusArchivingVesselsReq, differing only in the service method it
		/// calls and the response type it returns.
		/// </summary>
		public Solletra.IncuCyte.Client.ArchiveJobWebServices.SetStatusArchivingAnalysisJobsResp Do( int archiveJobID )
		{
			return RetryableDo<Solletra.IncuCyte.Client.ArchiveJobWebServices.SetStatusArchivingAnalysisJobsResp
			>( ()=>{ return ArchiveJobServices.SetStatusArchivingAnalysisJobs( archiveJobID );} );
		}
	}

	public class FinalizeArchiveJobReq : WebServicesRequest
	{
		/// <summary>
		/// archiveDirSize_bytes is nullable and passed through untouched, so a caller without a
		/// measured size can send null; insufficientDriveSpace is a separate flag forwarded
		/// alongside it rather than derived from the size.
		/// </summary>
		public Solletra.IncuCyte.Client.ArchiveJobWebServices.FinalizeArchiveJobResp Do( int archiveJobID, long? archiveDirSize_bytes, bool insufficientDriveSpace )
		{
			return RetryableDo<Solletra.IncuCyte.Client.ArchiveJobWebServices.FinalizeArchiveJobResp
			>( ()=>{ return ArchiveJobServices.FinalizeArchiveJob( archiveJobID, archiveDirSize_bytes, insufficientDriveSpace );} );
		}
	}

	public class DeleteViaClientArchiveJobForClosedProcessorReq : WebServicesRequest
	{
		/// <summary>
		/// archJobName is sent together with the ID; this wrapper does not check that the two refer
		/// to the same job.
		/// </summary>
		public Solletra.IncuCyte.Client.ArchiveJobWebServices.DeleteViaClientArchiveJobForClosedProcessorResp Do( int archiveJobID, string archJobName )
		{
			return RetryableDo<Solletra.IncuCyte.Client.ArchiveJobWebServices.DeleteViaClientArchiveJobForClosedProcessorResp
			>( ()=>{ return ArchiveJobServices.DeleteViaClientArchiveJobForClosedProcessor( archiveJobID, archJobName );} );
		}
	}

	public class GetArchiveJobReportReq : WebServicesRequest
	{
		public Solletra.IncuCyte.Client.ArchiveJobWebServices.GetArchiveJobReportResp Do( int archiveJobID )
		{
			return RetryableDo<Solletra.IncuCyte.Client.ArchiveJobWebServices.GetArchiveJobReportResp
			>( ()=>{ return ArchiveJobServices.GetArchiveJobReport( archiveJobID );} );
		}
	}

	public class GetViaDeviceOrAutoArchiveTargetDriveCandidatesReq : WebServicesRequest
	{
		/// <summary>
		/// Takes no arguments, so the lambda captures nothing and every invocation issues the
		/// identical call.
		/// </summary>
		public Solletra.IncuCyte.Client.ArchiveJobWebServices.GetViaDeviceOrAutoArchiveTargetDriveCandidatesResp Do(  )
		{
			return RetryableDo<Solletra.IncuCyte.Client.ArchiveJobWebServices.GetViaDeviceOrAutoArchiveTargetDriveCandidatesResp
			>( ()=>{ return ArchiveJobServices.GetViaDeviceOrAutoArchiveTargetDriveCandidates();} );
		}
	}

	public class GetArchiveJobTypeReq : WebServicesRequest
	{
		public Solletra.IncuCyte.Client.ArchiveJobWebServices.GetArchiveJobTypeResp Do( int archiveJobID )
		{
			return RetryableDo<Solletra.IncuCyte.Client.ArchiveJobWebServices.GetArchiveJobTypeResp
			>( ()=>{ return ArchiveJobServices.GetArchiveJobType( archiveJobID );} );
		}
	}

	/// <summary>
	/// Takes a directory path string instead of an archive job ID; the path is sent to the service
	/// exactly as the caller gives it.
	/// </summary>
	public class DoesDeviceDirExistReq : WebServicesRequest
	{
		public Solletra.IncuCyte.Client.ArchiveJobWebServices.DoesDeviceDirExistResp Do( string dir )
		{
			return RetryableDo<Solletra.IncuCyte.Client.ArchiveJobWebServices.DoesDeviceDirExistResp
			>( ()=>{ return ArchiveJobServices.DoesDeviceDirExist( dir );} );
		}
	}

	public class DoCreateCopyCreationLogTaskReq : WebServicesRequest
	{
		/// <summary>
		/// Takes only the archive job ID, like the GetNext requests of the other task kinds, while
		/// CompleteCreateCopyCreationLogTaskReq below reports this task's outcome with a single
		/// error string.
		/// </summary>
		public Solletra.IncuCyte.Client.ArchiveJobWebServices.DoCreateCopyCreationLogTaskResp Do( int archiveJobID )
		{
			return RetryableDo<Solletra.IncuCyte.Client.ArchiveJobWebServices.DoCreateCopyCreationLogTaskResp
			>( ()=>{ return ArchiveJobServices.DoCreateCopyCreationLogTask( archiveJobID );} );
		}
	}

	public class CompleteCreateCopyCreationLogTaskReq : WebServicesRequest
	{
		public Solletra.IncuCyte.Client.ArchiveJobWebServices.CompleteCreateCopyCreationLogTaskResp Do( int archiveJobID, string error )
		{
			return RetryableDo<Solletra.IncuCyte.Client.ArchiveJobWebServices.CompleteCreateCopyCreationLogTaskResp
			>( ()=>{ return ArchiveJobServices.CompleteCreateCopyCreationLogTask( archiveJobID, error );} );
		}
	}

	public class GetArchJobStatusesReq : WebServicesRequest
	{
		/// <summary>
		/// Like the drive-candidate request, takes no arguments and so sends the same call every
		/// time it runs.
		/// </summary>
		public Solletra.IncuCyte.Client.ArchiveJobWebServices.GetArchJobStatusesResp Do(  )
		{
			return RetryableDo<Solletra.IncuCyte.Client.ArchiveJobWebServices.GetArchJobStatusesResp
			>( ()=>{ return ArchiveJobServices.GetArchJobStatuses();} );
		}
	}

	public class DeleteViaDeviceArchiveJobReq : WebServicesRequest
	{
		/// <summary>
		/// The class and response are named DeleteViaDevice, yet the lambda calls
		/// ArchiveJobServices.UserInitiatedDeleteArchiveJob, which is the name to search for on the
		/// service side; userID is sent with the job ID.
		/// </summary>
		public Solletra.IncuCyte.Client.ArchiveJobWebServices.DeleteViaDeviceArchiveJobResp Do( int archiveJobID, int userID )
		{
			return RetryableDo<Solletra.IncuCyte.Client.ArchiveJobWebServices.DeleteViaDeviceArchiveJobResp
			>( ()=>{ return ArchiveJobServices.UserInitiatedDeleteArchiveJob( archiveJobID, userID );} );
		}
	}

	public class ShouldCleanupAfterArchiveJobReq : WebServicesRequest
	{
		/// <summary>
		/// Returns the service's response directly; deciding what to do with its answer is left to
		/// the caller.
		/// </summary>
		public Solletra.IncuCyte.Client.ArchiveJobWebServices.ShouldCleanupAfterArchiveJobResp Do( int archiveJobID )
		{
			return RetryableDo<Solletra.IncuCyte.Client.ArchiveJobWebServices.ShouldCleanupAfterArchiveJobResp
			>( ()=>{ return ArchiveJobServices.ShouldCleanupAfterArchiveJob( archiveJobID );} );
		}
	}

}
