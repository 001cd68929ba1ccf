/*
 * Backs the ProcDef grid: it lists SearchProcDef rows, resolves a row to a ProcDef, and removes a
 * ProcDef. It also supplies user, preferences, name list and IcModel context, plus accessors to
 * the import/export, new-definition, setup and wizard APIs.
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
using Solletra.IncuCyte.Models.Devices.Models;

namespace Solletra.IncuCyte.Apis
{
    public interface IProcDefGridApi
    {
        IImportExportProcDefFormApi ImportExportProcDefFormApi();
        INewProcessingDefinitionApi NewProcDefApi();
        IProcessingDefinitionSetupApi ProcessingDefinitionSetupApi();
        INewProcDefWizardApi NewProcDefWizardApi();
        IEnumerable<SearchProcDef> AllSearchProcDefs();
        User CurrentUser();
        /// <summary>
        /// Grid rows are SearchProcDef values. This call turns one into the ProcDef type that
        /// RemoveProcDef requires, so removing a row means resolving it first.
        /// </summary>
        ProcDef GetProcDefFromSearchProcDef(SearchProcDef spd);
        void RemoveProcDef(ProcDef procDef);
        IncuCyteUserPreferences UserPrefs();
        List<String> AllProcDefNames();
        IcModel GetIcModel();
    }
}
