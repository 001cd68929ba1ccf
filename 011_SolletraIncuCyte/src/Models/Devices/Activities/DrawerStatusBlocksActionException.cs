/*
 * Exception for an action that the drawer status prevents; Status holds the code when built from
 * one and is null when built from a message.
 */
using System;
using System.Runtime.Serialization;

namespace Solletra.IncuCyte.Models.Devices.Activities
{
	[Serializable]
	public class DrawerStatusBlocksActionException : IncuCyteException
	{
		public DrawerStatusBlocksActionException(DrawerStatusTypeCode val)
		{
			Status = val;
		}

		public DrawerStatusBlocksActionException(string msg)
			: base(msg)
		{
		}
		//--------------------

		public DrawerStatusTypeCode? Status { get; private set; }

		//--------------------
		#region Serialization/Deserialization

		protected DrawerStatusBlocksActionException(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}

		#endregion
	}
}
