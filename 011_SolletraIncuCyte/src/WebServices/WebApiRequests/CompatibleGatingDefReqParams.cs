/*
 * Carries a parent job ID and a cube ID as plain public fields, serialized without member
 * attributes.
 */
namespace Solletra.IncuCyte.WebServices.WebApiRequests
{
    using Solletra.IncuCyte.Models.Devices.Optics;
    using Newtonsoft.Json;

    [JsonObject]
    public class CompatibleGatingDefReqParams
    {
        public int ParentJobID;

        public int CubeID;
    }
}
