/*
 * Event data wrapping one value of T, set only at construction.
 */
using System;

namespace Solletra.Eventing.EventArguments
{
	public class SnEventArgs<T> : EventArgs
	{
		public SnEventArgs(T aValue)
		{
			Value = aValue;
		}

		public T Value { get; private set; }
	}
}
