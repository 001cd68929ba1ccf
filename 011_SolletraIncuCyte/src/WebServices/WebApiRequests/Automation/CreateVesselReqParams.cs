/*
 * Carries a vessel name plus source vessel, source ProcDef and automation user IDs for a JSON
 * request body.
 */
namespace Solletra.IncuCyte.WebServices.WebApiRequests.Automation
{
    using Newtonsoft.Json;

    [JsonObject]
    public class CreateVesselReqParams
    {
        /// <summary>
        /// Json.NET builds through this private constructor, then writes each JsonProperty value
        /// through its private setter.
        /// </summary>
        [JsonConstructor]
        private CreateVesselReqParams()
        {
        }

        /// <summary>
        /// Stores the values as given, with no checks, so a null name stays null.
        /// </summary>
        public CreateVesselReqParams(string vesselName, int sourceVesseID, int sourceProcDefID, int automationUserID)
        {
            VesselName = vesselName;
            SourceVesselID = sourceVesseID;
            SourceProcDefID = sourceProcDefID;
            AutomationUserID = automationUserID;
        }

        [JsonProperty]
        public string VesselName { get; private set; }

        [JsonProperty]
        public int SourceVesselID { get; private set; }

        [JsonProperty]
        public int SourceProcDefID { get; private set; }

        [JsonProperty]
        public int AutomationUserID { get; private set; }
    }
}
