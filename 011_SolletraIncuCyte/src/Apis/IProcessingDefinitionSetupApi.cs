/*
 * Acts as the hub for ProcDef setup. Most of its members hand out other API or service interfaces.
 * The rest cover ProcDef lookup, saving and copying, valid image stack sets and job types, scan
 * vessel lookup and an editability check. Several of the returned APIs lead back here; for
 * example, IProcDefGridApi exposes ProcessingDefinitionSetupApi. The interfaces therefore form a
 * graph a caller can walk in several directions.
 */
using System;
using System.Collections.Generic;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Images.ImageStackSets;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks;
using Solletra.IncuCyte.Models.Domain.Scans;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Models.Domain.Images;

namespace Solletra.IncuCyte.Apis
{
    public interface IProcessingDefinitionSetupApi
    {
        IImageStackGridApi ImageStackGridApi();
        IImageStackSelectionApi ImageStackSelectionApi();
        IImageStackSetSelectionApi ImageStackSetSelectionApi();
        IImportExportProcDefFormApi ImportExportProcDefFormApi();
        INewProcessingDefinitionApi NewProcDefApi();
        IProcDefGridApi ProcDefGridApi();
        IUnmixEditorApi UnmixEditorApi();
        IVesselViewApi VesselViewApi();
        IAddProcDefImageStackWizardApi AddProcDefImageStackWizardApi();
        IJobImageServices JobImageServices();
        IPreviewerServices PreviewerServices();
        
       
        IScanVesselImageServices ScanVesselImageServices();
        IViewSupportedVesselTypesApi ViewSupportedVesselTypesApi();
        IDvImageProviderApi DeepViewImageProviderApi();
        List<String> AllProcDefNames();
        IEnumerable<SearchProcDef> AllSearchProcDefs();
        User CurrentUser();
        ProcDef GetProcDefFromSearchProcDef(SearchProcDef spd);
        void SaveProcDef(ProcDef procDefBase);
        /// <summary>
        /// SaveProcDef returns nothing, while SaveProcDefCopy also takes a name, a user and a
        /// read-only flag and returns a ProcDef.
        /// </summary>
        ProcDef SaveProcDefCopy(ProcDef procDef, String name, User user, Boolean asReadOnly);
        /// <summary>
        /// Declared directly here, because this interface does not extend
        /// ISessionIdentifierProvider.
        /// </summary>
        String SessionIdentifier();
        IncuCyteUserPreferences UserPrefs();
        
        
        /// <summary>
        /// Valid image stack sets are computed per ProcDef. GetValidJobTypes here takes no
        /// argument, unlike the ILaunchAnalysisJobApi and IScheduleJobControlApi versions, which
        /// take a vessel.
        /// </summary>
        IEnumerable<ProcDefImageStackSet> ValidImageStackSets(ProcDef procDef);
        IEnumerable<JobType> GetValidJobTypes();
        ScanVessel GetScanVessel(int vesselID, ScanDateTime scanDateTime);
        /// <summary>
        /// Asks about editability by ProcDef ID rather than by ProcDef object.
        /// </summary>
        Boolean IsProcDefEditable(int procDefID);
        IDeepViewDemoApi DeepViewDemoApi();

        IGraphExportApi GraphExportApi();

        ILoadedJobServices LoadedJobServices();
    }
}
