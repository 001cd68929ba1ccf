/*
 * Request parameters serialized with Json.NET, holding objective, cube and cube colour IDs;
 * deserialization uses the public parameterless constructor and fills the private setters because
 * each property is marked [JsonProperty].
 */
using System;
using Newtonsoft.Json;

namespace Solletra.IncuCyte.WebServices.WebApiRequests {
    [JsonObject]
    public class GetColorOffsetParms {
        
        [JsonConstructor]
        public GetColorOffsetParms(){}
        
        public GetColorOffsetParms(Int32 objectiveID, Int32 cubeID, Int32 cubeColorID) {
            ObjectiveID = objectiveID;
            CubeID = cubeID;
            CubeColorID = cubeColorID;
        }
        
        [JsonProperty]
        public Int32 ObjectiveID {get;private set;}

        [JsonProperty]
        public Int32 CubeID {get;private set;}
        
        [JsonProperty]
        public Int32 CubeColorID {get;private set;}
    }
}
