using System;
using System.Collections.Generic;
using System.Linq;

namespace Solletra.IO
{
	/// <summary>
	/// Wrapper around the number of times a retry function shall retry and the retry wait durations.
	/// </summary>
	public class RetrySpec
	{
		private int[] _RetryWaitDurations_ms;

		#region Constructors

		public RetrySpec()
			: this(1, 0)
		{ }

		public RetrySpec(int maxAttemptCount, int retryWaitDuration_ms)
		{
			// At least one attempt. For example, (3, 100) gives 3 attempts and waits {100, 100}; 0
			// or less gives 1 attempt and no waits.
			MaxAttemptCount = Math.Max(maxAttemptCount, 1);
			if (maxAttemptCount > 0)
				_RetryWaitDurations_ms = Enumerable.Repeat(retryWaitDuration_ms, maxAttemptCount - 1).ToArray();
			else
				_RetryWaitDurations_ms = new int[0];
		}

		public RetrySpec(IEnumerable<int> retryWaitDurations_ms)
		{
			var i2 = (retryWaitDurations_ms != null) ? retryWaitDurations_ms.ToArray() : new int[0];
			// One more attempt than waits. For example, {50, 200} gives 3 attempts; null gives 1.
			MaxAttemptCount = i2.Count() + 1;
			_RetryWaitDurations_ms = i2;
		}

		#endregion

		#region Properties

		public int MaxAttemptCount { get; }

		public IEnumerable<int> RetryWaitDurations_ms {
			get { return _RetryWaitDurations_ms; }
		}

		#endregion
	}
}
