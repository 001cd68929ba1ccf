/*
 * Gathers what launching an analysis job needs: the job types and ProcDefs that are valid for a
 * ScanVessel, that vessel's scan times and scan patterns, and session, user and preference
 * context. It also hands out the grid, status and archive demo processor APIs.
 */
using System;
using System.Collections.Generic;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Models.Domain.VesselWares;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Schedules;

using Solletra.IncuCyte.Models.Domain.Scans;
using Solletra.IncuCyte.Models.Domain.Analysis.ArchiveDemos;

namespace Solletra.IncuCyte.Apis
{
    public interface ILaunchAnalysisJobApi
    {
        IEnumerable<JobType> GetValidJobTypes(ScanVessel scanVessel);
        /// <summary>
        /// Scan times are looked up by vessel ID, while job types, patterns and compatible ProcDefs
        /// take a ScanVessel. A caller that holds only an ID therefore has two different lookup
        /// paths.
        /// </summary>
        IEnumerable<DateTime> VesselScanTimes(Int32 vesselID);
        TimeRangeScanPatternSet GetTimeRangeScanPatterns(ScanVessel v);
        IEnumerable<SearchProcDef> AllSearchProcDefs();
        User CurrentUser();
        IEnumerable<ProcDef> GetAllCompatibleProcDefs(ScanVessel v);
        SessionType SessionType();
        IncuCyteUserPreferences UserPrefs();
        String SessionDescriptor();

        /// <summary>
        /// Takes three FileInfo paths, for the job, job scan and jobject databases, and returns
        /// nothing.
        /// </summary>
        void EnsureAnalysisTemplateDBs(System.IO.FileInfo jobDB, System.IO.FileInfo jobScanDB, System.IO.FileInfo jobjectDB);

        IArchiveDemoAlysJobProcessor GetArchiveDemoAlysJobProcessor();

        IProcDefGridApi ProcDefGridApi();
        IImageStackGridApi ImageStackGridApi();

        IAlysJobStatusApi AlysJobStatusApi();
    }
}
