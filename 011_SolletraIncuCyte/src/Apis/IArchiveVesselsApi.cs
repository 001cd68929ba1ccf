/*
 * Drives archiving of scanned vessels. It lists every scanned vessel, reports device activity and
 * analysis job statuses, gives archival info for a set of vessel IDs, and launches archive jobs.
 * It also inherits session identification and a vessel view accessor from its two base interfaces.
 */
using System.Collections.Generic;
using Solletra.IncuCyte.Models.Devices;
using Solletra.IncuCyte.Models.Devices.Models;
using Solletra.IncuCyte.Models.Domain.Archiving.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.IncuCyte.Models.Domain.Vessels;

namespace Solletra.IncuCyte.Apis
{
    public interface IArchiveVesselsApi : ISessionIdentifierProvider, IVesselViewApiProvider
    {
        void LaunchNewArchiveJob( string archiveDir, int driveTypeID, string volumeSerialNumber, 
                                  ArchiveJobType jobType, User u, IEnumerable<int> vesselIDs, 
                                  long? sizeEstimate_bytes, string volumeName, bool isDemo );

        /// <summary>
        /// This is the single-vessel overload. selectedScans and selectedSwells default to null, so
        /// callers may omit them, and the swell selection is something the multi-vessel overload
        /// does not take.
        /// </summary>
        void LaunchNewArchiveJob( string archiveDir, int driveTypeID, string volumeSerialNumber, 
                                  ArchiveJobType jobType, User u, int vesselID, long? sizeEstimate_bytes, string volumeName, 
                                  bool isDemo, IEnumerable<ScanDateTime> selectedScans = null, IEnumerable<Swell> selectedSwells = null );

        IEnumerable<SearchVessel> GetAllScannedVessels();
        User CurrentUser();
        IcModel GetIcModel();
        IncuCyteUserPreferences UserPrefs();

        string SessionDescriptor();

        DeviceActivity DeviceActivity();
        bool AllowsDemoArchiveCreation();
        IEnumerable<StatusAlysJob> GetAlysJobStatuses();
        ILaunchArchiveJobFormApi LaunchArchiveJobFormApi();
        IInProgressArchJobsApi InProgressArchJobsApi();
        VesselArchivalInfo GetVesselArchivalInfo( IEnumerable<int> deleteVesselIds );
    }
}
