using System.Collections.Generic;
using Solletra.IncuCyte.Apis;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;

namespace Solletra.IncuCyte.Client.Mvvm.Services.Scheduling
{
    /// <summary>
    /// The add-vessel wizard's analysis page: lists the analysis definitions, and lets the user
    /// search for one (null when none is chosen).
    /// </summary>
    public interface IAddVesselAnalysisJobService
    {
        void UpdateProcessingDefinitions(IEnumerable<ProcDef> procDefs);

        ProcDef SearchProcDefs(IProcDefGridApi api, IEnumerable<ProcDef> procDefs, bool allWell);
    }

    /// <summary>The add-vessel wizard's scan settings page: lists the objectives.</summary>
    public interface IAddVesselScanSettingsService
    {
        void UpdateObjectives(IEnumerable<Objective> objectives);
    }

    /// <summary>The add-vessel wizard's scan type page: fills the scan types.</summary>
    public interface IAddVesselScanTypeService
    {
        void InitializeScanTypes();
    }

    /// <summary>The add-vessel wizard's notebook page: redraws the plate map.</summary>
    public interface IAddVesselVesselNotebookService
    {
        void UpdatePlateMap();
    }

    /// <summary>The add-vessel wizard's scan pattern page: refreshes the well selector.</summary>
    public interface IScanPatternEditorService
    {
        void UpdateSwellSelector();
    }
}
