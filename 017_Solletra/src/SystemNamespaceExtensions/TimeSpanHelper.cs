/*
 * Gives a TimeSpan's absolute value through a shared instance that One creates on first access.
 */
using System;

namespace Solletra.SystemNamespaceExtensions
{
	public class TimeSpanHelper 
	{
		private static TimeSpanHelper _one;
		public static TimeSpanHelper One
		{
			get
			{
				if (_one == null)
				{
					_one = new TimeSpanHelper();
				}
				return _one;
			}
		}

		public TimeSpan Abs(TimeSpan ts)
		{
			// Example: minus 5 seconds becomes 5 seconds; zero and positive spans return
			// unchanged.
			return ts < TimeSpan.Zero ? ts.Negate() : ts;
		}
	}
}
