/*
 * Measures wall-clock time since the last reset, in total and as laps between reads of the lap
 * property.
 */
using System;

namespace Solletra.DateTimeManagement
{
	public class StopWatch
	{
		private DateTime _start;
		private DateTime _lastCheck;

		public StopWatch()
		{
			Reset();
		}

		public void Reset()
		{
			_start = DateTime.Now;
			_lastCheck = _start;
		}

		public TimeSpan TotalElapsed
		{
			get
			{
				var end = DateTime.Now;
				return end.Subtract(_start);
			}
		}

		public TimeSpan ElapsedSinceLastCheck
		{
			get
			{
				var now = DateTime.Now;
				var elapsed = now.Subtract(_lastCheck);
				// Each read moves the lap mark, so successive reads give back-to-back intervals.
				_lastCheck = now;
				return elapsed;
			}
		}

		public void DebugWrite(string eventName)
		{
			// Reading this property also advances the lap mark.
			var elapsedSinceLastCheck = ElapsedSinceLastCheck;
			var totalElapsed = TotalElapsed;
		}
	}
}
