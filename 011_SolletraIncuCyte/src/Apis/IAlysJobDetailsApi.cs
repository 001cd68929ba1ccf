/*
 * Services that an analysis job details view needs: the vessel's first scan time, the current
 * user, child APIs for the image stack grid and proc-def import/export, and updates to a job's
 * proc-def object names and notes.
 */
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Vessels;

namespace Solletra.IncuCyte.Apis
{
/// <summary>
/// Defines functionality expected for obtaining/formatting AlysJob progress information
/// for the UI.
/// </summary>
public interface IAlysJobDetailsApi
    {
        #region functionality
        ScanDateTime            VesselFirstScannedAt(int vesselID);
        Models.Domain.Users.User CurrentUser();
        IImageStackGridApi      ImageStackGridApi();
        IImportExportProcDefFormApi  ImportExportProcDefFormApi();
        void                    UpdateJobProcDefObjectNames(int jobID, ProcDef pd);
        void                    UpdateJobNotes(int jobID, string notes);
        #endregion functionality
    }
}
