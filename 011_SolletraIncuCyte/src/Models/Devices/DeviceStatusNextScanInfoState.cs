/*
 * Serializable input for DeviceStatusNextScanInfo.
 */
using System;
using Newtonsoft.Json;

namespace Solletra.IncuCyte.Models.Devices
{
    public class DeviceStatusNextScanInfoState
    {
        /// <summary>
        /// NextScan is left out of JSON when it equals default(DateTime). When the field is missing
        /// on read, it is filled with that default.
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.IgnoreAndPopulate)]
        public DateTime NextScan { get; set; }
        public string UserName { get; set; }
        public DateTime LastModified { get; set; }
    }
}
