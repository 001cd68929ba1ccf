/*
 * Actions on analysis jobs: view details, rename, export the analysis definition, and delete. Each
 * action takes the API it works through. RenameJob returns a bool, while DeleteJob returns nothing
 * and takes an onJobDeleted callback instead.
 */
using Solletra.IncuCyte.Apis;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Jobs;
using System;
using System.ComponentModel;

namespace Solletra.IncuCyte.Client.Mvvm.Services.Jobs
{
    public interface IAnalysisJobService
    {
        void ViewJobDetails(IAlysJobDetailsApi api, JobDetails jobDetails);
        bool RenameJob(IAlysJobGridApi api, SearchJob searchJob);
        void ExportAnalysisDefinition(
            [Description("The owner of this dialog.")]
            object owner, 
            IImportExportProcDefFormApi api, ProcDef analysisDefinition);
        void DeleteJob(
            [Description("The owner of this dialog.")]
            object owner,
            IAlysJobGridApi api, 
            int jobId, 
            Action onJobDeleted);
    }
}
