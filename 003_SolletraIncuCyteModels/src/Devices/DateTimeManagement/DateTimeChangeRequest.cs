/*
 * Carries a requested new date and time plus the name of the requesting user, both serialized
 * through DataContract.
 */
#region

using System;
using System.Runtime.Serialization;

#endregion

namespace Solletra.IncuCyte.Models.Devices.DateTimeManagement
{
    [DataContract]
    public class DateTimeChangeRequest
    {
        [DataMember] public string UserName { get; set; }
        [DataMember] public DateTime UpdatedDateTime { get; set; }
    }
}
