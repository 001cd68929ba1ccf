/*
 * Response types for job endpoints. They cover job searches and scan times, scan patterns over a
 * time range, completion and deletion checks, renaming and notes, analysis job statuses and task
 * types, histogram and scratch-wound task specs, and the valid acquisition and job types. Results
 * are carried in Value, and action responses carry no payload.
 */
using System;
using System.Collections.Generic;
using Solletra.IncuCyte.Models.Domain.Acquisition;
using Solletra.IncuCyte.Models.Domain.Analysis.Histograms.Jobs.Tasks;
using Solletra.IncuCyte.Models.Domain.Analysis.Jobs.Tasks;
using Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.VesselWares;

namespace Solletra.IncuCyte.Server.WebServices.Responses
{
    public class AllSearchJobResp : WebServicesResponse
    {
        public List<SearchJob> Value = null;
    }

    public class AllJobScanDateTimesResp : WebServicesResponse
    {
        /// <summary>
        /// Scan times are returned as plain DateTime values in a list, null if not assigned.
        /// </summary>
        public List<DateTime> Value = null;
    }

    public class AllSearchJobsForVesselIDResp : WebServicesResponse
    {
        /// <summary>
        /// Search for jobs filtered by vessel ID. Uses the same SearchJob element type as the
        /// unfiltered search.
        /// </summary>
        public List<SearchJob> Value = null;
    }

    public class GetSelectedScanPatternsForTimeRangeResp : WebServicesResponse
    {
        /// <summary>
        /// Each entry pairs a date and time with a scan pattern.
        /// </summary>
        public List<DateTimeScanPatternPair> Value = null;
    }

    public class IsJobSomeCompleteForNowResp : WebServicesResponse
    {
        public bool Value = false;
    }

    public class RenameJobResp : WebServicesResponse
    {
    }

    public class UpdateJobNotesResp : WebServicesResponse
    {
    }

    public class IsJobDeletedResp : WebServicesResponse
    {
        public bool Value = false;
    }

    public class DeleteAlysJobResp : WebServicesResponse
    {
    }

    public class MarkJobAsCatastrophicFailureResp : WebServicesResponse
    {
    }

    public class GetAlysJobStatusesResp : WebServicesResponse
    {
        public List<StatusAlysJob> Value = null;
    }

    public class GetAlysJobTaskTypeResp : WebServicesResponse
    {
        /// <summary>
        /// Enum with no initializer, so it defaults to the member whose value is zero.
        /// </summary>
        public AlysJobTaskTypeCode Value;
    }

    public class GetHistogramTaskResp : WebServicesResponse
    {
        public HistogramTaskSpecState Value = null;
    }

    public class SaveHistogramTaskResultResp : WebServicesResponse
    {
        /// <summary>
        /// Saving a histogram result returns a histogram task spec state, the same type as the get
        /// response.
        /// </summary>
        public HistogramTaskSpecState Value = null;
    }

    /// <summary>
    /// Abstract, so it cannot be created directly. Only subclasses such as the by-task-ID response
    /// below can be returned.
    /// </summary>
    public abstract class GetSwTaskResp : WebServicesResponse
    {
        public SwJobTaskSpecState Value = null;
    }

    public class GetSwImageAnalysisJobTaskByTaskIdResp : GetSwTaskResp
    {
    }

    public class GetSearchJobByIdResp : WebServicesResponse
    {
        public SearchJob Value = null;
    }

    public class GetValidAcquisitionTypesResp : WebServicesResponse
    {
        /// <summary>
        /// Arrays of enum codes listing the acquisition types and job types the server accepts.
        /// Both are null when unset.
        /// </summary>
        public AcquisitionTypeCode[] Value = null;
    }

    public class GetValidJobTypesResp : WebServicesResponse
    {
        public JobTypeCode[] Value = null;
    }
}
