/*
 * A power-down-specific DeviceActivityBlocksActionException, so callers can catch a blocked
 * power-down separately. It is built from an activity code or a message, and has a deserialization
 * constructor.
 */
using Solletra.IncuCyte.Models.Devices.Activities;
using System;
using System.Runtime.Serialization;

namespace Solletra.IncuCyte.Models.Devices.PowerDowns
{
	[Serializable]
	public class DeviceActivityBlocksPowerDownException : DeviceActivityBlocksActionException
	{
		public DeviceActivityBlocksPowerDownException(DeviceActivityTypeCode activity) : base(activity) { }
		public DeviceActivityBlocksPowerDownException(string msg) : base(msg) { }
		protected DeviceActivityBlocksPowerDownException(SerializationInfo info, StreamingContext context) : base(info, context) { }
	}
}
