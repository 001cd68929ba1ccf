using System.Globalization;
using Solletra.IncuCyte.Models.Domain.Jobs;

namespace Solletra.IncuCyte.Client.Mvvm.ViewModels.Search
{
    /// <summary>
    /// The search page's analysis properties panel, from the selected analysis's details (null
    /// when nothing is selected or they failed to load).
    /// </summary>
    public class SearchJobProperties
    {
        public SearchJobProperties(JobDetails jobDetails)
        {
            JobDetails = jobDetails;
            if (jobDetails == null)
                return;
            ID = jobDetails.JobID?.ToString(CultureInfo.InvariantCulture);
            JobType = jobDetails.Type?.DisplayName;
            ProcDefName = jobDetails.ProcDef?.Name;
            Notes = jobDetails.Notes;
        }

        public JobDetails JobDetails { get; }
        public string ID { get; }
        public string JobType { get; }
        public string ProcDefName { get; }
        public string Notes { get; }
    }
}
