/*
 * Response types that a web service returns for image and mask payload requests. Each class
 * derives from WebServicesResponse and adds one public field, Value, which holds the result of its
 * request, while the base supplies anything else the response carries. No class holds logic: the
 * service fills Value and returns the object, and the client reads Value after the call.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.BasicAnalyzer.Images.Payloads;
using Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.Images.Payloads;
using Solletra.IncuCyte.Models.Domain.Analysis.NeuroTrack.Images.Payloads;
using ValidationResult = Solletra.IncuCyte.Models.Domain.Jobs.Processing.ProcessingJobs.Specs.ImageAnalysisJobTaskSpecState;
using Solletra.IncuCyte.Models.Domain.Jobs.JobImages.Backgrounds.Loading;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound.Images.Payloads;
using Solletra.IncuCyte.Models.Domain.Analysis.Angiogenesis.Images.Payloads;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Images.Payloads;
using Solletra.IncuCyte.Models.Domain.Analysis.SSA.Images.Payloads;



namespace Solletra.IncuCyte.Server.WebServices.Responses
{
    /// <summary>
    /// The lite and full background responses are separate classes, so each request returns exactly
    /// one payload type. Any reference-typed Value stays null until the service assigns it, so a
    /// client should check it before use.
    /// </summary>
    public class GetBackgroundImagePayloadLiteResp : WebServicesResponse
    {
        public BackgroundImagePayloadLite Value;
    }

    public class GetBackgroundImagePayloadResp : WebServicesResponse
    {
        public BackgroundImagePayload Value;
    }

    public class GetChemoMaskPayloadLiteResp : WebServicesResponse
    {
        /// <summary>
        /// JobImagePayloadLite is written with a partial namespace path, Models.Domain.Jobs, which
        /// the compiler resolves through the enclosing Solletra.IncuCyte namespace.
        /// </summary>
        public Models.Domain.Jobs.JobImagePayloadLite Value;
    }

    public class GetChemoPhaseMaskPayloadResp : WebServicesResponse
    {
        public ChemoPhaseMaskPayload Value;
    }

    public class GetChemoColorMaskPayloadResp : WebServicesResponse
    {
        public ChemoColorMaskPayload Value;
    }

    public class GetBaPhaseImagePayloadResp : WebServicesResponse
    {
        public BaPhaseImagePayload Value;
    }

    public class GetBaColorImagePayloadResp : WebServicesResponse
    {
        public BaColorImagePayload Value;
    }

    public class GetSwPhaseMaskImagePayloadResp : WebServicesResponse
    {
        public SwPhaseMaskImagePayload Value;
    }

    /// <summary>
    /// The color 1 and color 2 responses share SwColorMaskImagePayload, so only the response class,
    /// and the request it answers, tells the two channels apart.
    /// </summary>
    public class GetSwColor1MaskImagePayloadResp : WebServicesResponse
    {
        public SwColorMaskImagePayload Value;
    }

    public class GetSwColor2MaskImagePayloadResp : WebServicesResponse
    {
        public SwColorMaskImagePayload Value;
    }
    
    public class GetAngTubeMaskImagePayloadResp : WebServicesResponse
    {
        public AngTubeMaskPayload Value;
    }

    public class GetAngNucleusMaskImagePayloadResp : WebServicesResponse
    {
        public AngNucleusMaskPayload Value;
    }
    
    public class GetAngSkeletonMaskImagePayloadResp : WebServicesResponse
    {
        public AngSkeletonMaskPayload Value;
    }

    public class GetAngMaskSourceImageTypeResp : WebServicesResponse
    {
        /// <summary>
        /// Unlike the other responses here, this one carries a ScanVesselImageTypeCode rather than
        /// an image payload, identifying the image type a mask was built from.
        /// </summary>
        public ScanVesselImageTypeCode Value;
    }

    public class GetNtPhaseCellMaskImagePayloadResp : WebServicesResponse
    {
        public NtPhaseCellMaskPayload Value;
    }
    
    public class GetNtNucleusMaskImagePayloadResp : WebServicesResponse
    {
        public NtNucleusMaskPayload Value;
    }
    
    public class GetNtColorCellMaskImagePayloadResp : WebServicesResponse
    {
        public NtColorCellMaskPayload Value;
    }

    public class GetSsaColor1MaskPayloadResp : WebServicesResponse
    {
        public SsaColorMaskPayload Value;
    }

    public class GetSubPopPhaseMaskImagePayloadResp : WebServicesResponse
    {
        public SubPopPhaseMaskImagePayload Value;
    }

}
