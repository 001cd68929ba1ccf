using Solletra.IncuCyte.Client.StandardWebServices;

namespace Solletra.IncuCyte.Client.WebServices.Requests
{
    /// <summary>
    /// Represents a web services request for StandardWebServices.GetProcDefImageStackDonorVessels
    /// </summary>
    public class GetProcDefImageStackDonorVesselsReq : WebServicesRequest
    {
        /// <summary>
        /// Constructor for GetProcDefImageStackDonorVesselsReq
        /// </summary>
        /// <param name="aDeviceDescriptor">device descriptor</param>
        public GetProcDefImageStackDonorVesselsReq(string aDeviceDescriptor) : base(aDeviceDescriptor)
        {
        }

        /// <summary>
        /// Performs the StandardWebServices.GetProcDefImageStackDonorVessels web service
        /// </summary>
        /// <param name="cubeID">cubeID</param>
        /// <param name="objectiveID">objectiveID</param>
        /// <param name="jtc">jtc</param>
        /// <param name="analyzeC1">analyzeC1</param>
        /// <param name="analyzeC2">analyzeC2</param>
        /// <param name="analyzePh">analyzePh</param>
        /// <param name="imageSz">imageSz</param>
        /// <param name="previewsChips">previewsChips</param>
        /// <returns>Returns the GenericWebServiceRespOfArrayOfSearchVessel</returns>
        public GenericWebServiceRespOfArrayOfSearchVessel Do(int cubeID, int objectiveID, JobTypeCode jtc, bool analyzeC1, bool analyzeC2, bool analyzePh, ImageSizeState imageSz, bool previewsChips)
        {            
            // The eight arguments are forwarded in this exact order to match the service
            // signature; swapping two of the bool flags would still compile but send the wrong
            // values.
            return RetryableDo<GenericWebServiceRespOfArrayOfSearchVessel>(() => this.Services.GetProcDefImageStackDonorVessels(cubeID, objectiveID, jtc, analyzeC1, analyzeC2, analyzePh, imageSz, previewsChips));
        }
    }
}
