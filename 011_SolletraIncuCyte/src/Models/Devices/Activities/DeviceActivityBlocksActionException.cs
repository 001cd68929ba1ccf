/*
 * Exception for an action that a device activity prevents; built from an activity it records that
 * code, built from a message DeviceActivity stays null.
 */
using System;
using System.Runtime.Serialization;

namespace Solletra.IncuCyte.Models.Devices.Activities
{
	[Serializable]
	public class DeviceActivityBlocksActionException : IncuCyteException
	{
		/// <summary>
		/// No message is passed to the base here.
		/// </summary>
		public DeviceActivityBlocksActionException(DeviceActivityTypeCode activity)
		{
			DeviceActivity = activity;
		}
		public DeviceActivityBlocksActionException(string msg)
			: base(msg)
		{ }
		//--------------------

		public DeviceActivityTypeCode? DeviceActivity { get; private set; }

		//--------------------
		#region Serialization/Deserialization

		protected DeviceActivityBlocksActionException(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{ }

		#endregion
	}
}
