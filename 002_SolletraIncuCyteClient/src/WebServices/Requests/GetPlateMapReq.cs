using Solletra.IncuCyte.Client.StandardWebServices;

namespace Solletra.IncuCyte.Client.WebServices.Requests
{
    /// <summary>
    /// Reads one plate map (its persisted bytes and info) from the device.
    /// </summary>
    public class GetPlateMapReq : WebServicesRequest
    {
        public GetPlateMapResp Do(int plateMapID)
        {
            return RetryableDo(() => Services.GetPlateMap(plateMapID));
        }
    }
}
