/*
 * Everything an analysis job grid needs from the rest of the program. It covers listing jobs
 * overall or per vessel, reading job details, adding, renaming and deleting jobs, and checking
 * deleted or partly complete status. It also gives session, user and preference information, plus
 * the child APIs the grid opens.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Solletra.IncuCyte.Models.Domain.Analysis.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.IncuCyte.Models.Domain.Vessels;

namespace Solletra.IncuCyte.Apis
{
public interface IAlysJobGridApi
    {
        #region functionality
        int                                 AddNewJob(NewJob nj);
        IEnumerable<SearchJob>              AllSearchJobsForVesselID(int vesselID);  
        User                                CurrentUser();
        IAlysJobDetailsApi                  AlysJobDetailsApi();
        IImportExportProcDefFormApi         ImportExportProcDefFormApi();
        void                                DeleteAlysJob(int jobID);
        IAlysJobStatusApi                   AlysJobStatusApi();
        IEnumerable<SearchJob>              GetAllSearchJobs();
        JobDetails                          GetJobDetails(int jobId);
        /// <summary>
        /// The only asynchronous member; callers await a Task that pairs the scan vessel with the
        /// job details.
        /// </summary>
        Task<ScanVesselJobDetailPair>       GetJobDetailsWithScan(SearchJob sj);
        SearchVessel                        GetSearchVessel(int vesselID);
        bool                                IsJobSomeCompleteForNow(int jobID);
        bool                                IsJobDeleted(int jobID);
        void                                RenameJob(int jobID, string name);
        string                              SessionIdentifier();
        SessionType                         SessionType();
        IVesselViewApi                      VesselViewApi();
        IncuCyteUserPreferences             UserPrefs();
        IDeepViewDemoApi                    DeepViewDemoApi();
        #endregion functionality
    }
}
