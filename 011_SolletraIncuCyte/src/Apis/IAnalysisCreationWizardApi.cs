/*
 * Gathers what the analysis creation wizard needs from its session behind one interface. It covers
 * the session type and descriptor, the current user and preferences, per-vessel scan times and
 * scan patterns, the proc defs compatible with a scanned vessel, and a way to add a new job. The
 * remaining members return further API interfaces, so a caller holding this one can reach device
 * status, image stack grid, job launch, graph export and other views without separate wiring.
 */
using System;
using System.Collections.Generic;
using Solletra.IncuCyte.Models.Domain.Analysis.ArchiveDemos;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks;
using Solletra.IncuCyte.Models.Domain.Scans;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.IncuCyte.Models.Domain.VesselWares;
using Solletra.IncuCyte.Models.Data.TableRows;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Vessels;
namespace Solletra.IncuCyte.Apis
{
    public interface IAnalysisCreationWizardApi
    {
        SessionType SessionType();
        string SessionDescriptor();
        IEnumerable<JobType> GetValidJobTypes();
        /// <summary>
        /// There are two scan-time lookups: this one takes a vessel ID and yields plain DateTime
        /// values, while GetVesselScanTimes takes a ScanVessel and yields ScanDateTime values.
        /// </summary>
        IEnumerable<DateTime> ScanVesselTimes(int vesselID);
        ScanVessel GetScanVessel(int vesselID, ScanDateTime sdt);
        User CurrentUser();
        IncuCyteUserPreferences UserPrefs();
        ImageSize GetStandardChipSize(Objective objective);
        VesselDataRow GetVesselDataRow(int vesselID);
        void SaveProcDefImageStackImageCopies(ProcDefImageStack stack);
        IEnumerable<ScanDateTime> GetVesselScanTimes(ScanVessel v);
        TimeRangeScanPatternSet GetTimeRangeScanPatterns(ScanVessel v);
        IEnumerable<ProcDef> GetAllCompatibleProcDefs(ScanVessel v);
        int AddNewJob(NewJob nj);
        IArchiveDemoAlysJobProcessor GetArchiveDemoAlysJobProcessor();
        IDeviceStatusApi DeviceStatusApi(); 

        IScanVesselImageFactory ScanVesselImageFactory(); 

        ISelectProcDefImageStackDonorVesselBaseApi SelectProcDefImageStackDonorVesselBaseApi();

        IDeepViewDemoApi DeepViewDemoApi();
        IVesselViewApi VesselViewApi();
        IProcessingDefinitionSetupApi ProcessingDefinitionSetupApi();
        IImageStackGridApi ImageStackGridApi();
        IAlysJobStatusApi AlysJobStatusApi();
        ILaunchAnalysisJobApi LaunchAnalysisJobsApi();
        IGraphExportApi GraphExportApi();
        ILoadedJobServices LoadedJobServices();
        bool IsSolletraOwnedDevice();
    }
}
