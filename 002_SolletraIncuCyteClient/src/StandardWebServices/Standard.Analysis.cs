/*
 * Adds the analysis-definition and analysis-job operations to the Standard SOAP client and
 * declares the response and request classes they exchange. Each method is one synchronous call.
 * Its arguments go into an object array in parameter order, Invoke sends them under the operation
 * name, and the first returned element is cast to that method's own response type. Every response
 * type derives from WebServicesResponse: those with data hold it in a single Value, and the rest
 * carry only what the base provides. NewJob and its nested state classes form the request body of
 * AddNewJob.
 */
using System;
using Solletra.IncuCyte.Models.Domain.Analysis.Jobs.Tasks;

namespace Solletra.IncuCyte.Client.StandardWebServices
{
    /// <summary>
    /// The Standard service's analysis definition and analysis job methods.
    /// </summary>
    public partial class Standard
    {
        /// <summary>
        /// Wrapped literal style turns each parameter name into a child element of the request
        /// wrapper, in declaration order. Renaming or reordering a parameter here therefore changes
        /// the message the device receives, and this holds for every method in the file.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/AllSearchProcDefs", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public AllSearchProcDefsResp AllSearchProcDefs()
        {
            // The method's return type tells the serializer which class to build from the reply,
            // so the cast matches the object Invoke returns.
            return (AllSearchProcDefsResp)this.Invoke("AllSearchProcDefs", new object[] {  })[0];
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/AllProcDefNames", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public AllProcDefNamesResp AllProcDefNames()
        {
            // Value holds only names as strings, unlike AllSearchProcDefs, which returns whole
            // SearchProcDef objects.
            return (AllProcDefNamesResp)this.Invoke("AllProcDefNames", new object[] {  })[0];
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/AnySearchProcDefs", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public AnySearchProcDefsResp AnySearchProcDefs()
        {
            // Value is a single bool rather than the array AllSearchProcDefs returns.
            return (AnySearchProcDefsResp)this.Invoke("AnySearchProcDefs", new object[] {  })[0];
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/CanEditProcDef", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public CanEditProcDefResp CanEditProcDef(int procDefID)
        {
            // Only procDefID is sent, with no user, and the device's answer comes back as a bool
            // in Value.
            return (CanEditProcDefResp)this.Invoke("CanEditProcDef", new object[] { procDefID })[0];
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/SaveProcDefMetrics", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SaveProcDefMetricsResp SaveProcDefMetrics(int procDefID, ProcDefMetricState[] vals)
        {
            // Sends the whole metric array for one definition and receives an array of the same
            // state type in Value. This method does not compare the two.
            return (SaveProcDefMetricsResp)this.Invoke("SaveProcDefMetrics", new object[] { procDefID, vals })[0];
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/AddNewJob", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public AddNewJobResp AddNewJob(NewJob newJob)
        {
            // The whole NewJob graph, including its scope and colour unmix pairs, is serialized
            // into the request; Value in the reply is a single int.
            return (AddNewJobResp)this.Invoke("AddNewJob", new object[] { newJob })[0];
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/AllSearchJobs", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public AllSearchJobResp AllSearchJobs()
        {
            // Sends no filter and receives every search job in one array.
            return (AllSearchJobResp)this.Invoke("AllSearchJobs", new object[] {  })[0];
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/AllSearchJobsForVesselID", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public AllSearchJobsForVesselIDResp AllSearchJobsForVesselID(int vesselID)
        {
            // Returns the same element type as AllSearchJobs, filtered on the device by vesselID.
            // The reply has its own response class so that the cast matches this method.
            return (AllSearchJobsForVesselIDResp)this.Invoke("AllSearchJobsForVesselID", new object[] { vesselID })[0];
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/AllJobScanDateTimes", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public AllJobScanDateTimesResp AllJobScanDateTimes(int alysJobId)
        {
            // The job ID travels under the element name alysJobId, unlike the jobID of the other
            // job methods, so this parameter name must stay as it is.
            return (AllJobScanDateTimesResp)this.Invoke("AllJobScanDateTimes", new object[] { alysJobId })[0];
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/DeleteAlysJob", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public DeleteAlysJobResp DeleteAlysJob(int jobID, int deletingUserID)
        {
            // The ID of the deleting user is sent alongside the job. The reply carries no Value,
            // so the outcome shows only in the response base.
            return (DeleteAlysJobResp)this.Invoke("DeleteAlysJob", new object[] { jobID, deletingUserID })[0];
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetAlysJobStatuses", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetAlysJobStatusesResp GetAlysJobStatuses()
        {
            // Takes no argument and returns a StatusAlysJob array in Value.
            return (GetAlysJobStatusesResp)this.Invoke("GetAlysJobStatuses", new object[] {  })[0];
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetAlysJobTaskType", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetAlysJobTaskTypeResp GetAlysJobTaskType(int jobID, int jobTaskID)
        {
            // Returns only the task's type code. GetHistogramTask and
            // GetSwImageAnalysisJobTaskByTaskID take the same jobID and jobTaskID pair, and each
            // returns its own state class.
            return (GetAlysJobTaskTypeResp)this.Invoke("GetAlysJobTaskType", new object[] { jobID, jobTaskID })[0];
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetHistogramTask", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetHistogramTaskResp GetHistogramTask(int jobID, int jobTaskID)
        {
            // Value is deserialized straight into HistogramTaskSpecState from the tasks model
            // namespace imported above.
            return (GetHistogramTaskResp)this.Invoke("GetHistogramTask", new object[] { jobID, jobTaskID })[0];
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetSearchJobByID", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetSearchJobByIdResp GetSearchJobByID(int jobID)
        {
            return (GetSearchJobByIdResp)this.Invoke("GetSearchJobByID", new object[] { jobID })[0];
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetSwImageAnalysisJobTaskByTaskID", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetSwImageAnalysisJobTaskByTaskIdResp GetSwImageAnalysisJobTaskByTaskID(int jobID, int jobTaskID)
        {
            // Takes the same pair of IDs as GetHistogramTask, but Value is a SwJobTaskSpecState.
            return (GetSwImageAnalysisJobTaskByTaskIdResp)this.Invoke("GetSwImageAnalysisJobTaskByTaskID", new object[] { jobID, jobTaskID })[0];
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/IsJobDeleted", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public IsJobDeletedResp IsJobDeleted(int jobID)
        {
            // Only the job ID is sent, with no user or time, and Value is a bool.
            return (IsJobDeletedResp)this.Invoke("IsJobDeleted", new object[] { jobID })[0];
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/IsJobSomeCompleteForNow", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public IsJobSomeCompleteForNowResp IsJobSomeCompleteForNow(int jobID)
        {
            // Value is a bool for the job named by jobID. The device works out the answer, and the
            // client only passes it on.
            return (IsJobSomeCompleteForNowResp)this.Invoke("IsJobSomeCompleteForNow", new object[] { jobID })[0];
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/MarkJobAsCatastrophicFailure", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public MarkJobAsCatastrophicFailureResp MarkJobAsCatastrophicFailure(int jobID)
        {
            // The reply has no Value, so the result is only what the response base reports.
            return (MarkJobAsCatastrophicFailureResp)this.Invoke("MarkJobAsCatastrophicFailure", new object[] { jobID })[0];
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/RenameJob", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RenameJobResp RenameJob(int jobID, string name)
        {
            // The new name is sent as given; this method neither trims nor checks it.
            return (RenameJobResp)this.Invoke("RenameJob", new object[] { jobID, name })[0];
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/UpdateJobNotes", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public UpdateJobNotesResp UpdateJobNotes(int jobID, string notes)
        {
            // The notes are sent whole as one string, and the reply has no Value.
            return (UpdateJobNotesResp)this.Invoke("UpdateJobNotes", new object[] { jobID, notes })[0];
        }
    }

    public class AllSearchProcDefsResp : WebServicesResponse
    {
        public SearchProcDef[] Value { get; set; }
    }

    public class AllProcDefNamesResp : WebServicesResponse
    {
        public string[] Value { get; set; }
    }

    public class AnySearchProcDefsResp : WebServicesResponse
    {
        public bool Value { get; set; }
    }

    public class CanEditProcDefResp : WebServicesResponse
    {
        public bool Value { get; set; }
    }

    public class SaveProcDefMetricsResp : WebServicesResponse
    {
        public ProcDefMetricState[] Value { get; set; }
    }

    public class AddNewJobResp : WebServicesResponse
    {
        public int Value { get; set; }
    }

    /// <summary>
    /// AllSearchJobResp and AllSearchJobsForVesselIDResp have the same shape but stay separate,
    /// because each method casts its result to its own class.
    /// </summary>
    public class AllSearchJobResp : WebServicesResponse
    {
        public SearchJob[] Value { get; set; }
    }

    public class AllSearchJobsForVesselIDResp : WebServicesResponse
    {
        public SearchJob[] Value { get; set; }
    }

    public class AllJobScanDateTimesResp : WebServicesResponse
    {
        public DateTime[] Value { get; set; }
    }

    /// <summary>
    /// Has nothing beyond the base, like MarkJobAsCatastrophicFailureResp, RenameJobResp and
    /// UpdateJobNotesResp, because those operations return no data.
    /// </summary>
    public class DeleteAlysJobResp : WebServicesResponse
    {
    }

    public class GetAlysJobStatusesResp : WebServicesResponse
    {
        public StatusAlysJob[] Value { get; set; }
    }

    public class GetAlysJobTaskTypeResp : WebServicesResponse
    {
        public AlysJobTaskTypeCode Value { get; set; }
    }

    public class GetHistogramTaskResp : WebServicesResponse
    {
        public HistogramTaskSpecState Value { get; set; }
    }

    public class GetSearchJobByIdResp : WebServicesResponse
    {
        public SearchJob Value { get; set; }
    }

    public class GetSwImageAnalysisJobTaskByTaskIdResp : WebServicesResponse
    {
        public SwJobTaskSpecState Value { get; set; }
    }

    public class IsJobDeletedResp : WebServicesResponse
    {
        public bool Value { get; set; }
    }

    public class IsJobSomeCompleteForNowResp : WebServicesResponse
    {
        public bool Value { get; set; }
    }

    public class MarkJobAsCatastrophicFailureResp : WebServicesResponse
    {
    }

    public class RenameJobResp : WebServicesResponse
    {
    }

    public class UpdateJobNotesResp : WebServicesResponse
    {
    }

    /// <summary>
    /// A job to launch, as the device's AddNewJob takes it.
    /// </summary>
    public partial class NewJob
    {
        public JobTypeCode JobType { get; set; }
        public JobVersion JobVersion { get; set; }
        public string Name { get; set; }
        public string Notes { get; set; }
        /// <summary>
        /// ProcDefID and VesselID are plain ints and are always serialized, so one left unset goes
        /// out as 0.
        /// </summary>
        public int ProcDefID { get; set; }
        public JobScopeState Scope { get; set; }
        public int UserId { get; set; }
        public int VesselID { get; set; }
        /// <summary>
        /// This is the only nullable member, so unlike the int IDs it can be sent without a value.
        /// </summary>
        public int? ParentJobID { get; set; }
        /// <summary>
        /// DateTime is a value type, so LastOfferedTime is always sent, and one left unset carries
        /// DateTime.MinValue.
        /// </summary>
        public DateTime LastOfferedTime { get; set; }
        public VesselUnmixPairState[] ColorUnmixes { get; set; }
    }

    public partial class JobVersion
    {
        /// <summary>
        /// Both ID and Name are serialized, so the device receives whatever pair the caller sets.
        /// </summary>
        public int ID { get; set; }
        public string Name { get; set; }
    }

    public partial class JobScopeState
    {
        /// <summary>
        /// The scope pairs a time part with a space part given as SwellState items.
        /// </summary>
        public JobTimeScopeState TimeScope { get; set; }
        public SwellState[] SpaceScope { get; set; }
    }

    public partial class JobTimeScopeState
    {
        /// <summary>
        /// ScanTimes lists explicit times and IsOpenEnded is a separate flag; nothing in this class
        /// ties one to the other.
        /// </summary>
        public DateTime[] ScanTimes { get; set; }
        public bool IsOpenEnded { get; set; }
    }
}
