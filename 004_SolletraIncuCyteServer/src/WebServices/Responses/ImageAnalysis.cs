/*
 * Response types for image analysis job calls: fetching a job task, saving the task results of
 * each analysis kind, and reading back metric sets and detected objects. Every class derives from
 * WebServicesResponse. The read responses add one public Value field holding either a list of
 * metric set states or an object transport, while the save responses add nothing. Responses with
 * the same payload type differ only by class, and that class ties each one to a single channel or
 * position, such as color 1 versus color 2, or top versus bottom.
 */
using System.Collections.Generic;
using Solletra.IncuCyte.Models.Domain.Analysis.BasicAnalyzer.Images.Payloads;
using Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.Images.Payloads;
using Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.Metrics.Sets;
using Solletra.IncuCyte.Models.Domain.Analysis.NeuroTrack.Images.Payloads;
using Solletra.IncuCyte.Models.Domain.Analysis.NeuroTrack.Metrics.Sets;
using ValidationResult = Solletra.IncuCyte.Models.Domain.Jobs.Processing.ProcessingJobs.Specs.ImageAnalysisJobTaskSpecState;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Analysis;
using Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound.Metrics.Sets;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentPhase;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor;
using Solletra.IncuCyte.Models.Domain.Analysis.Angiogenesis.Metrics.Sets;
using Solletra.IncuCyte.Models.Domain.Analysis.Angiogenesis.SegmentTube;
using Solletra.IncuCyte.Models.Domain.Analysis.Angiogenesis.SegmentNucleus;
using Solletra.IncuCyte.Models.Domain.Images;

namespace Solletra.IncuCyte.Server.WebServices.Responses
{
    public class GetImageAnalysisJobTaskByTaskIdResp : WebServicesResponse
    {
        /// <summary>
        /// ValidationResult is the alias declared in the using directives for
        /// ImageAnalysisJobTaskSpecState, so this field holds that spec state type despite its
        /// alias name.
        /// </summary>
        public ValidationResult Value;
    }

    public class SaveBaTaskResultResp : WebServicesResponse
    {
        /// <summary>
        /// Save responses declare only an empty parameterless constructor and no Value, so a caller
        /// learns the outcome only from what WebServicesResponse itself holds.
        /// </summary>
        public SaveBaTaskResultResp()
        {}
    }
    
    public class GetBaPhaseMetricsResp : WebServicesResponse
    {
        /// <summary>
        /// Metrics come back as a List with one state object per metric set. A null Value, the
        /// default until assigned, is distinct from an empty list, and clients should handle both.
        /// </summary>
        public List<BaPhaseMetricSetState> Value;
    }

    public class GetBaColor1MetricsResp : WebServicesResponse
    {
        public List<BaColor1MetricSetState> Value;
    }

    public class GetBaColor2MetricsResp : WebServicesResponse
    {
        public List<BaColor2MetricSetState> Value;
    }

    public class GetBaCrossChannelMetricsResp : WebServicesResponse
    {
        public List<BaCrossChannelMetricSetState> Value;
    }

    public class GetBaPhaseObjectsResp : WebServicesResponse
    {
        public BaPhaseObjectTransport Value;
    }

    public class GetBaColor1ObjectsResp : WebServicesResponse
    {
        public BaColorObjectTransport Value;
    }

    public class GetBaColor2ObjectsResp : WebServicesResponse
    {
        public BaColorObjectTransport Value;
    }

    /// <summary>
    /// The cross-channel objects response reuses BaColorObjectTransport, the same payload type as
    /// the color 1 and color 2 object responses.
    /// </summary>
    public class GetBaCrossChannelObjectsResp : WebServicesResponse
    {
        public BaColorObjectTransport Value;
    }

    public class SaveSwTaskResultResp : WebServicesResponse
    {
        public SaveSwTaskResultResp()
        { }
    }

    public class GetSwMetricsResp : WebServicesResponse
    {
        public List<SwMetricSetState> Value;
    }

    public class GetSwWoundObjectsResp : WebServicesResponse
    {
        /// <summary>
        /// Scratch wound objects are returned as plain lists of PhaseObject or BasicColorObject,
        /// not as a transport type like the basic analyzer responses. The same element types are
        /// shared with the chemotaxis object responses below.
        /// </summary>
        public List<PhaseObject> Value;
    }

    public class GetSwColor1ObjectsResp : WebServicesResponse
    {
        public List<BasicColorObject> Value;
    }

    public class GetSwColor2ObjectsResp : WebServicesResponse
    {
        public List<BasicColorObject> Value;
    }

    public class SaveAngTaskResultResp : WebServicesResponse
    {
        public SaveAngTaskResultResp()
        { }
    }

    public class GetAngTubeMetricsResp : WebServicesResponse
    {
        public List<AngTubeMetricSetState> Value;
    }

    public class GetAngNucleusMetricsResp : WebServicesResponse
    {
        public List<AngNucleusMetricSetState> Value;
    }

    public class GetAngTubeObjectsResp : WebServicesResponse
    {
        public AngTubeObjectTransport Value;
    }

    public class GetAngNucleusObjectsResp : WebServicesResponse
    {
        public AngNucleusObjectTransport Value;
    }

    public class SaveNtTaskResultResp : WebServicesResponse
    {
        public SaveNtTaskResultResp()
        { }
    }

    public class GetNtMetricsResp : WebServicesResponse
    {
        public List<NtMetricSetState> Value;
    }

    public class GetNtCellObjectsResp : WebServicesResponse
    {
        public NtCellObjectTransport Value;
    }

    public class GetNtColorCellObjectsResp : WebServicesResponse
    {
        public NtColorCellObjectTransport Value;
    }

    public class GetNtNucleusObjectsResp : WebServicesResponse
    {
        public NtNucleusObjectTransport Value;
    }

    public class SaveChemoTaskResultResp : WebServicesResponse
    {
        public SaveChemoTaskResultResp()
        { }
    }

    public class GetChemoMetricsResp : WebServicesResponse
    {
        public List<ChemoMetricSetState> Value;
    }

    /// <summary>
    /// The four chemotaxis color metric responses all use ChemoColorMetricSetState, so the class
    /// name alone selects color 1 or 2 and top or bottom.
    /// </summary>
    public class GetChemoColor1TopMetricsResp : WebServicesResponse
    {
        public List<ChemoColorMetricSetState> Value;
    }

    public class GetChemoColor1BottomMetricsResp : WebServicesResponse
    {
        public List<ChemoColorMetricSetState> Value;
    }

    public class GetChemoColor2TopMetricsResp : WebServicesResponse
    {
        public List<ChemoColorMetricSetState> Value;
    }

    public class GetChemoColor2BottomMetricsResp : WebServicesResponse
    {
        public List<ChemoColorMetricSetState> Value;
    }

    public class GetChemoPhaseBottomMetricsResp : WebServicesResponse
    {
        public List<ChemoPhaseMetricSetState> Value;
    }

    public class GetChemoPhaseTopMetricsResp : WebServicesResponse
    {
        public List<ChemoPhaseMetricSetState> Value;
    }

    /// <summary>
    /// The phase object responses for top and bottom both carry List of PhaseObject, and they
    /// differ only in which request fills them.
    /// </summary>
    public class GetChemoPhaseTopObjectsResp : WebServicesResponse 
    {
        public List<PhaseObject> Value;
    }

    public class GetChemoPhaseBottomObjectsResp : WebServicesResponse 
    {
        public List<PhaseObject> Value;
    }

    public class GetChemoColor1TopObjectsResp : WebServicesResponse
    {
        public List<BasicColorObject> Value;
    }

    public class GetChemoColor1BottomObjectsResp : WebServicesResponse
    {
        public List<BasicColorObject> Value;
    }

    public class GetChemoColor2TopObjectsResp : WebServicesResponse
    {
        public List<BasicColorObject> Value;
    }

    public class GetChemoColor2BottomObjectsResp : WebServicesResponse
    {
        public List<BasicColorObject> Value;
    }

    /// <summary>
    /// Like the save responses, SetOpticsConfigResp has only an empty constructor and carries no
    /// Value.
    /// </summary>
    public class SetOpticsConfigResp : WebServicesResponse
    {
        public SetOpticsConfigResp()
        { }
    }

    public class GetVesselUnmixResp : WebServicesResponse
    {
        /// <summary>
        /// UnmixPairState is written with its full namespace path because no using directive in
        /// this file covers that namespace.
        /// </summary>
        public Solletra.IncuCyte.Models.Domain.Images.ColorImages.ColorCorrections.Unmixing.UnmixPairState Value;
    }
}
