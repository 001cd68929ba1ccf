/*
 * Carries a vessel ID and a scan time index for a JSON request; the private constructor serves
 * Json.NET, and the public one sets both values.
 */
namespace Solletra.IncuCyte.WebServices.WebApiRequests.Automation
{
    using Newtonsoft.Json;

    [JsonObject]
    public class GetScanTimeReqParams
    {
        [JsonConstructor]
        private GetScanTimeReqParams()
        {
        }

        public GetScanTimeReqParams(int vesseID, int scanTimeIndex)
        {
            VesselID = vesseID;
            ScanTimeIndex = scanTimeIndex;
        }

        [JsonProperty]
        public int VesselID { get; private set; }

        [JsonProperty]
        public int ScanTimeIndex { get; private set; }
    }
}
