/*
 * Supports the archive job launch form in several steps: listing candidate target drives, checking
 * device directories, comparing sizes against hard and soft limits and against free drive space,
 * and reading a vessel's scan times and scan patterns. It also hands out the browser and estimate
 * dialog APIs.
 */
using System;
using System.Collections.Generic;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Archiving.IO;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.IncuCyte.Models.Domain.Scans;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Models.Domain.VesselWares;
using Solletra.IncuCyte.Models.Domain.Archiving;


namespace Solletra.IncuCyte.Apis
{
    public interface ILaunchArchiveJobFormApi
    {
        IEnumerable<IArchDriveInfo> GetViaDeviceOrAutoArchiveTargetDriveCandidates();
        User CurrentUser();
        String SessionDescriptor();

        IncuCyteUserPreferences UserPrefs();

        Boolean DoesDeviceDirExist(String dir);

        Boolean IsDirInArchive(String archiveDirCandidate);

        /// <summary>
        /// The hard and soft limits are separate Int64 calls, so a caller can react differently to
        /// crossing each one.
        /// </summary>
        Int64 ArchiveHardSizeLimit();

        Int64 ArchiveSoftSizeLimit();

        /// <summary>
        /// Takes the free drive space and the archive size, both in bytes according to the
        /// parameter names, and returns whether the first is large enough for the second.
        /// </summary>
        Boolean VirtualDriveAvailableBytesGreatEnough(Int64 freeDriveSpaceBytes, Int64 archiveSizeBytes);

        IEnumerable<DateTime> ScanVesselTimes(Int32 vesselID);

        /// <summary>
        /// Needs both a vessel ID and a ScanDateTime. A caller can take a time from ScanVesselTimes
        /// for the same ID before calling this.
        /// </summary>
        ScanVessel GetScanVessel(Int32 vesselID, ScanDateTime sdt);
        TimeRangeScanPatternSet GetTimeRangeScanPatterns(ScanVessel v);

        IDeviceArchiveDirBrowserDialogApi DeviceArchiveDirBrowserDialogApi();

        IEstimateArchiveFormApi EstimateArchiveFormApi();
    }
}
