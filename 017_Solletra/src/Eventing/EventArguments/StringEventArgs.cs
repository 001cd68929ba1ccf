/*
 * Event data carrying one string, which receivers may replace.
 */
using System;

namespace Solletra.Eventing.EventArguments
{
	public class StringEventArgs : EventArgs
	{
		public StringEventArgs(string s)
		{
			Value = s;
		}

		public string Value { get; set; }
	}
}
