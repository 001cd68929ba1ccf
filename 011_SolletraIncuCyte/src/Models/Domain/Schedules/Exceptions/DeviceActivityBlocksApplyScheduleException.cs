/*
 * Exception for an apply-schedule action blocked by a device activity; each constructor hands its
 * argument to DeviceActivityBlocksActionException, and the protected one rebuilds the exception
 * from serialized data.
 */
using System;
using System.Runtime.Serialization;
using Solletra.IncuCyte.Models.Devices;
using Solletra.IncuCyte.Models.Devices.Activities;

namespace Solletra.IncuCyte.Models.Domain.Schedules.Exceptions
{
    [Serializable]
    public class DeviceActivityBlocksApplyScheduleException : DeviceActivityBlocksActionException
    {
        public DeviceActivityBlocksApplyScheduleException(DeviceActivityTypeCode activity)
            : base(activity)
        { }

        public DeviceActivityBlocksApplyScheduleException(string msg) : base(msg) { }

        protected DeviceActivityBlocksApplyScheduleException(SerializationInfo info, StreamingContext context)
            : base(info, context) { }
    }
}
