/*
 * Carries the inputs for finding compatible ProcDefs: a cube ID, a magnification code, three
 * channel flags for phase, colour 1 and colour 2, and microns per pixel.
 */
namespace Solletra.IncuCyte.WebServices.WebApiRequests
{
    using Solletra.IncuCyte.Models.Devices.Optics;
    using Newtonsoft.Json;

    [JsonObject]
    public class GetCompatibleSsaProcDefsReqParams
    {
        [JsonConstructor]
        private GetCompatibleSsaProcDefsReqParams()
        {
        }

        /// <summary>
        /// Maps the short parameters onto properties: iD becomes CubeID, pOn PhaseOn, c1On
        /// Color1On, c2On Color2On and mpp MicronsPerPixel.
        /// </summary>
        public GetCompatibleSsaProcDefsReqParams(int iD, ObjectiveMagnificationCode magCode, bool pOn, bool c1On, bool c2On, float mpp)
        {
            CubeID = iD;
            MagCode = magCode;
            PhaseOn = pOn;
            Color1On = c1On;
            Color2On = c2On;
            MicronsPerPixel = mpp;
        }

        [JsonProperty]
        public bool PhaseOn { get; private set; }
        
        [JsonProperty]
        public bool Color1On { get; private set; }
        
        [JsonProperty]
        public bool Color2On { get; private set; }
        
        [JsonProperty]
        public int CubeID { get; private set; }
        
        [JsonProperty]
        public ObjectiveMagnificationCode MagCode { get; private set; }

        [JsonProperty]
        public float MicronsPerPixel { get; private set; }
    }
}
