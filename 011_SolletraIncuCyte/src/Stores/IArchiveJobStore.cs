using Solletra.IncuCyte.Models.Domain.Archiving.Jobs;
using Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing;
using System.Collections.Generic;
using Solletra.IncuCyte.Models.Domain.Archiving;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Estimating;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Models.Domain.Archiving.IO;

namespace Solletra.IncuCyte.Stores
{
	/// <summary>
	/// Service for retrieving information about archive jobs
	/// </summary>
	public interface IArchiveJobStore :
		IArchiveJobProcessorServices
		{			
		/// <summary>
		/// Get an archive size estimate plan for vessels
		/// </summary>
		/// <param name="vesselIDs"></param>
		/// <returns></returns>
		ArchEstPlan GetArchSizeEstPlan(IEnumerable<int> vesselIDs);

		/// <summary>
		/// Get an archive size estimate plan for one vessel
		/// </summary>
		/// <param name="vesselID"></param>
		/// <param name="filterScanTimes"></param>
		/// <returns></returns>
		ArchEstPlan GetArchSizeEstPlan(int vesselID, IEnumerable<ScanDateTime> filterScanTimes);

		/// <summary>
		/// Estimate the size of an archive from the database
		/// </summary>
		/// <param name="vesselIDs"></param>
		/// <returns></returns>
		IcDbArchEst EstimateIncuCyteDbArchSize(IEnumerable<int> vesselIDs);

		/// <summary>
		/// Estimate the size of an archive from the database
		/// </summary>
		/// <param name="vesselID"></param>
		/// <param name="filterScanTimes"></param>
		/// <returns></returns>
		IcDbArchEst EstimateIncuCyteDbArchSize(int vesselID, IEnumerable<ScanDateTime> filterScanTimes);

		/// <summary>
		/// Estimate for all scan directories
		/// </summary>
		/// <param name="allScanDirs"></param>
		/// <returns></returns>
		IEnumerable<ScanDirArchEst> EstimateAllScanDirArchSize(IEnumerable<ScanDateTime> allScanDirs);

		/// <summary>
		/// Estimate for a particular vessel
		/// </summary>
		/// <param name="vplan"></param>
		/// <param name="selectedSwells"></param>
		/// <returns></returns>
		ScanVesselAllDirsArchEst EstimateScanVesselArchSize(VesselArchEstPlan vplan, IEnumerable<Swell> selectedSwells = null);

		/// <summary>
		/// Estimate archive job size
		/// </summary>
		/// <param name="alysJobID"></param>
		/// <param name="selectedScans"></param>
		/// <param name="selectedSwells"></param>
		/// <returns></returns>
		AlysJobDirArchEst EstimateAlysJobArchSize(int alysJobID, IEnumerable<ScanDateTime> selectedScans, IEnumerable<Swell> selectedSwells = null);		

		/// <summary>
		/// Is this archive directory in the archive database?
		/// </summary>
		/// <param name="archiveDirCandidate"></param>
		/// <returns></returns>
		bool IsDirInArchive(string archiveDirCandidate);

		/// <summary>
		/// Are archive demo jobs allowed?
		/// </summary>
		/// <returns></returns>
		bool AllowsDemoArchiveCreation();

		/// <summary>
		/// Launch a new all-vessel archive job
		/// </summary>
		/// <param name="archiveDir"></param>
		/// <param name="driveTypeID"></param>
		/// <param name="volumeSerialNumber"></param>
		/// <param name="jobType"></param>
		/// <param name="u"></param>
		/// <param name="vesselIDs"></param>
		/// <param name="sizeEstimate_bytes"></param>
		/// <param name="volumeName"></param>
		/// <param name="isDemo"></param>
		void LaunchNewArchiveJob(
			string archiveDir,
			int driveTypeID,
			string volumeSerialNumber,
			ArchiveJobType jobType,
			User u,
			IEnumerable<int> vesselIDs,
			long? sizeEstimate_bytes,
			string volumeName,
			bool isDemo);

		/// <summary>
		/// Launch a new single -vessel archive job
		/// </summary>
		/// <param name="archiveDir"></param>
		/// <param name="driveTypeID"></param>
		/// <param name="volumeSerialNumber"></param>
		/// <param name="jobType"></param>
		/// <param name="u"></param>
		/// <param name="vesselID"></param>
		/// <param name="sizeEstimate_bytes"></param>
		/// <param name="volumeName"></param>
		/// <param name="isDemo"></param>
		/// <param name="selectedScans"></param>
		/// <param name="selectedSwells"></param>
		void LaunchNewArchiveJob(
			string archiveDir,
			int driveTypeID,
			string volumeSerialNumber,
			ArchiveJobType jobType,
			User u,
			int vesselID,
			long? sizeEstimate_bytes,
			string volumeName,
			bool isDemo,
			IEnumerable<ScanDateTime> selectedScans,
			IEnumerable<Swell> selectedSwells);

		/// <summary>
		/// Find the currently attached USB drives
		/// </summary>
		/// <returns></returns>
		IEnumerable<IArchDriveInfo> GetViaDeviceOrAutoArchiveTargetDriveCandidates();

		
		/// <summary>
		/// Does the directory exist on the IncuCyte device filesystem?
		/// </summary>
		/// <param name="dir"></param>
		/// <returns></returns>
		bool DoesDeviceDirExist(string dir);

		/// <summary>
		/// Get the archive job status states
		/// </summary>
		/// <returns></returns>
		IEnumerable<StatusArchJob> GetArchJobStatuses();

		/// <summary>
		/// Delete one archive job
		/// </summary>
		/// <param name="archJobId"></param>
		/// <param name="deletingUserID"></param>
		void DeleteArchiveJob(int archJobId, int deletingUserID);

		/// <summary>
		/// Checks whether any archives running on uploaded via device style
		/// </summary>
		/// <returns></returns>
		bool AnyCurrentViaClientJobsRunning();

		/// <summary>
		/// Is there enough virtual drive available space to complete the archives
		/// </summary>
		/// <param name="freeDriveSpaceBytes"></param>
		/// <param name="archiveSizeBytes"></param>
		/// <returns></returns>
		bool VirtualDriveAvailableBytesGreatEnough(long freeDriveSpaceBytes, long archiveSizeBytes);
		}
	}
