/*
 * Event data carrying one DateTime, which handlers may replace.
 */
using System;

namespace Solletra.Eventing.EventArguments
{
	public class DateTimeEventArgs : EventArgs
	{
		public DateTimeEventArgs(DateTime dt)
		{
			Value = dt;
		}

		public DateTime Value { get; set; }
	}
}
