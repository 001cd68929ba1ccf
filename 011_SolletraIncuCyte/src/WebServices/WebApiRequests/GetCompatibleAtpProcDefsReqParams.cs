/*
 * Carries the inputs for finding compatible ProcDefs: a cube ID, an objective magnification code,
 * a phase flag and microns per pixel as a float.
 */
namespace Solletra.IncuCyte.WebServices.WebApiRequests
{
    using Solletra.IncuCyte.Models.Devices.Optics;
    using Newtonsoft.Json;

    [JsonObject]
    public class GetCompatibleAtpProcDefsReqParams
    {
        [JsonConstructor]
        private GetCompatibleAtpProcDefsReqParams()
        {
        }

        /// <summary>
        /// Maps the short parameters onto the properties: iD becomes CubeID, pOn becomes PhaseOn
        /// and mpp becomes MicronsPerPixel.
        /// </summary>
        public GetCompatibleAtpProcDefsReqParams(int iD, ObjectiveMagnificationCode magCode, bool pOn, float mpp)
        {
            CubeID = iD;
            MagCode = magCode;
            PhaseOn = pOn;
            MicronsPerPixel = mpp;
        }

        [JsonProperty]
        public bool PhaseOn { get; private set; }
        
        [JsonProperty]
        public int CubeID { get; private set; }
        
        [JsonProperty]
        public ObjectiveMagnificationCode MagCode { get; private set; }
        
        [JsonProperty]
        public float MicronsPerPixel { get; private set; }
    }
}
