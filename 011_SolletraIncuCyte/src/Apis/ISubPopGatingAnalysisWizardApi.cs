/*
 * Supplies the sub-population gating wizard with object data for a job, scan time, list of Swell
 * and JobType, and with the gating definitions compatible with a parent job and cube. It also
 * offers vessel and job lookups, definition saving with a name check, job creation, and accessors
 * to the demo, image, launch, grid and wizard APIs.
 */
using System;
using System.Collections.Generic;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Gating;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Scans;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.SegmentPhase;
using Solletra.IncuCyte.Models.Domain.VesselWares;
using Solletra.IncuCyte.Models.Domain.PlateMaps;
using System.Threading.Tasks;
using Solletra.IncuCyte.Models.Domain.Analysis.ArchiveDemos;

namespace Solletra.IncuCyte.Apis
{
    public interface ISubPopGatingAnalysisWizardApi
    {
        IncuCyteUserPreferences UserPrefs();

        List<ImageSiteSubPopObjects> GetSubPopObjectData(int jobID, Solletra.IncuCyte.Models.Domain.Vessels.ScanDateTime sdt, List<Swell> swells, JobType jt);

        /// <summary>
        /// Async twin of GetSubPopObjectData that takes the same four arguments and returns a Task
        /// of the same list type.
        /// </summary>
        Task<List<ImageSiteSubPopObjects>> GetSubPopObjectDataAsync(int jobID, Solletra.IncuCyte.Models.Domain.Vessels.ScanDateTime sdt, List<Swell> swells, JobType jt);

        IEnumerable<SubPopGatingProcDef> GetAllCompatibleGatingDefs(int parentJobID, int cubeID);
        /// <summary>
        /// Takes a vessel ID, unlike the IMoviePlayerApi version, which takes a ScanVessel.
        /// </summary>
        ScanDateTime VesselFirstScannedAt(int vesselID);
        ScanVessel GetScanVessel(Int32 vesselID, ScanDateTime sdt);
        SearchJob GetSearchJob(Int32 jobID);

        TimeRangeScanPatternSet GetScannedScanPatterns(Int32 vesselID);

        SessionType SessionType();

        void SaveProcDef(ProcDef gatingDef);
        IPlateMapServices PlateMapServices();
        /// <summary>
        /// Checks a name string, so a caller can test a save name before passing a definition to
        /// SaveProcDef.
        /// </summary>
        Boolean IsGatingDefNameInUse(String saveDefName);

        IDeepViewDemoApi DeepViewDemoApi();

        IDvImageProviderApi DeepViewImageProviderApi();

        User User();

        /// <summary>
        /// Takes a NewJob and returns an Int32.
        /// </summary>
        Int32 AddNewJob(NewJob j);

        IArchiveDemoAlysJobProcessor GetArchiveDemoAlysJobProcessor();
        ILaunchAnalysisJobApi LaunchAnalysisJobsApi();
        


        IImageStackGridApi ImageStackGridApi();
        IProcDefGridApi ProcDefGridApi();
        ILaunchAnalysisJobWizardApi LaunchAnalysisJobWizardApi();
    }
}
