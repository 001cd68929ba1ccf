/*
 * Response types for image marking. They cover getting, saving, updating and deleting counting and
 * printing marks, the template and vessel mark groups, printing-mark time estimates and jobs, and
 * per-vessel mark metrics. Save responses return an int. Delete and update responses return
 * nothing beyond the base status.
 */
using Solletra.IncuCyte.Models.Domain.Images.ImageMarking;
using Solletra.IncuCyte.Models.Domain.Metrics.MetricTypes;

namespace Solletra.IncuCyte.Server.WebServices.Responses
{
    public class GetPrintingMarksResp : WebServicesResponse
    {
        public PrintingMarkState[] Value = null;
    }

    public class GetCountingMarksResp : WebServicesResponse
    {
        /// <summary>
        /// Counting marks come back as VesselImageMarkState, while printing marks use
        /// PrintingMarkState.
        /// </summary>
        public VesselImageMarkState[] Value = null;
    }

    public class SaveCountingMarkResp : WebServicesResponse
    {
        /// <summary>
        /// The int the save produces, 0 if the handler never sets it.
        /// </summary>
        public int Value = 0;
    }

    public class SavePrintingMarkResp : WebServicesResponse
    {
        public int Value = 0;
    }

    public class SaveTemplateImageMarkGroupResp : WebServicesResponse
    {
        public int Value = 0;
    }

    public class SaveVesselImageMarkGroupResp : WebServicesResponse
    {
        public int Value = 0;
    }

    /// <summary>
    /// Delete and Update responses carry no payload. Success or failure is read from Status.
    /// </summary>
    public class DeleteCountingMarkResp : WebServicesResponse
    {
    }

    public class DeletePrintingMarkResp : WebServicesResponse
    {
    }

    public class DeleteTemplateImageMarkGroupResp : WebServicesResponse
    {
    }

    public class DeleteVesselImageMarkGroupResp : WebServicesResponse
    {
    }

    public class UpdateCountingMarkResp : WebServicesResponse
    {
    }

    public class UpdatePrintingMarkResp : WebServicesResponse
    {
    }

    public class GetTemplateImageMarkGroupsResp : WebServicesResponse
    {
        public TemplateImageMarkGroup[] Value = null;
    }

    public class GetVesselImageMarkGroupsResp : WebServicesResponse
    {
        public VesselImageMarkGroup[] Value = null;
    }

    public class GetVesselPrintingMarksTimeEstimationResp : WebServicesResponse
    {
        public PrintingMarkEstimationInfo Value = null;
    }

    public class AddPrintingMarkJobResp : WebServicesResponse
    {
        /// <summary>
        /// Adding a printing-mark job returns the same estimation type as the time-estimation
        /// query.
        /// </summary>
        public PrintingMarkEstimationInfo Value = null;
    }

    public class VesselHasAnyPrintingMarksResp : WebServicesResponse
    {
        /// <summary>
        /// False by default, so an unset response reads the same as a vessel with no printing
        /// marks.
        /// </summary>
        public bool Value = false;
    }

    public class GetVesselImageMarkMetricsResp : WebServicesResponse
    {
        public ImageMarkMetricState Value = null;
    }
}
