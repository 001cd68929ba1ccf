/*
 * Event data carrying one Int32, fixed once constructed.
 */
using System;

namespace Solletra.Eventing.EventArguments
{
	public class Int32EventArgs : EventArgs
	{
		public Int32EventArgs(Int32 i)
		{
			Value = i;
		}

		public Int32 Value { get; private set; }
	}
}
