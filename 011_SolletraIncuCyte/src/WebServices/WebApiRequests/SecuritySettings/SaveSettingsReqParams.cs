/*
 * JSON request body with the four security settings, in the same order and types as the parameters
 * of SecuritySettingStore.SaveSetting.
 */
using System;
using Newtonsoft.Json;

namespace Solletra.IncuCyte.WebServices.WebApiRequests.SecuritySettings {
    /// <summary>
    /// All four security settings, saved together.
    /// </summary>
    [JsonObject]
    public class SaveSettingsReqParams {
        /// <summary>
        /// Json.NET is pointed at this private constructor, since there is no public parameterless
        /// one, and then sets the private setters marked JsonProperty.
        /// </summary>
        [JsonConstructor]
        private SaveSettingsReqParams(){}

        public SaveSettingsReqParams(Int32 inactivityTimer, Int32 autoLogOffTimer, Boolean allowWinAuth, Boolean requireWinAuth) {
            InactivityTimer = inactivityTimer;
            AutoLogOffTimer = autoLogOffTimer;
            AllowWinAuth = allowWinAuth;
            RequireWinAuth = requireWinAuth;
        }

        [JsonProperty]
        public Int32 InactivityTimer {get;private set;}

        [JsonProperty]
        public Int32 AutoLogOffTimer {get;private set;}

        [JsonProperty]
        public Boolean AllowWinAuth {get;private set;}

        [JsonProperty]
        public Boolean RequireWinAuth {get;private set;}
    }
}
