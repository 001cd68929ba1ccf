/*
 * Backs the image collection editor. It reaches the grid, selection, unmix, vessel view and
 * add-stack wizard APIs, and manages proc def image stack sets: listing set names, adding, loading
 * by ID, applying edits, and saving a named copy under a user and job type.
 */
using System;
using System.Collections.Generic;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks;
using Solletra.IncuCyte.Models.Domain.Scans;
using Solletra.IncuCyte.Models.Domain.Users;
namespace Solletra.IncuCyte.Apis
{
    public interface IImageCollectionEditorApi
    {
        //View Connections
        IImageStackGridApi ImageStackGridApi();
        IImageStackSelectionApi ImageStackSelectionApi();
        IUnmixEditorApi UnmixEditorApi();
        IVesselViewApi VesselViewApi();
        IAddProcDefImageStackWizardApi AddProcDefImageStackWizardApi(); 

        IEnumerable<JobType> GetValidJobTypes();
        List<String> AllSetNames();

        void ApplyEditToImageStackSet(ProcDefImageStackSet _currentProcDefStackSet);
        ProcDefImageStackSet AddSet(NewProcDefImageStackSet n);
        User CurrentUser();
        ProcDefImageStackSet GetProcDefImageStackSet(int id);
        ProcDefImageStackSet SaveProcDefImageStackSetCopy(ProcDefImageStackSet pdiss, string name, User user, JobType jt);

        IncuCyteUserPreferences UserPrefs(); 
    }
}
