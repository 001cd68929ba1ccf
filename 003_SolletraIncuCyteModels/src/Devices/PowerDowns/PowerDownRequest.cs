/*
 * Carries a data-contract-serialized power-down request: who asks, whether to shut down or
 * restart, and the Delay_MS delay.
 */
using System.Runtime.Serialization;

namespace Solletra.IncuCyte.Models.Devices.PowerDowns
{
    [DataContract]
    public class PowerDownRequest
    {
        [DataMember]
        public string UserName { get; set; }
        [DataMember]
        public PowerDownModeCode Mode { get; set; }
        [DataMember]
        public int Delay_MS { get; set; }
    }
}
