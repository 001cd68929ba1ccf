/*
 * Carries a requested time zone change as a DynamicTimeZoneInformation value, together with the
 * requesting user's name; both members are DataContract-serialized.
 */
#region

using System.Runtime.Serialization;
using Solletra.Win32.DateTimeManagement;

#endregion

namespace Solletra.IncuCyte.Models.Devices.DateTimeManagement
{
    [DataContract]
    public class TimeZoneChangeRequest
    {
        [DataMember] public string UserName { get; set; }

        [DataMember] public DynamicTimeZoneInformation UpdatedTimeZone { get; set; }
    }
}
