using System;
using System.Collections.Generic;
using System.Linq;

namespace Solletra.IO
{
	/// <summary>
	/// Wrapper around the number of times a retry function shall retry and the retry wait durations.
	/// </summary>
	public class RetrySpec : IRetrySpec
	{
		private int[] _RetryWaitDurations_ms;
		private int _maxAttemptCount;
		private int _retryWaitDurationMillisec;

		#region Constructors

		public RetrySpec()
			: this(1, 0)
		{ }

		public RetrySpec(int maxAttemptCount, int retryWaitDuration_ms)
		{
			// At least one attempt. For example, (3, 100) gives 3 attempts and waits {100, 100}; 0
			// or less gives 1 attempt and no waits.
			MaxAttemptCount = Math.Max(maxAttemptCount, 1);
			_retryWaitDurationMillisec = retryWaitDuration_ms;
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
			_retryWaitDurationMillisec = i2.FirstOrDefault();
		}

		/// <summary>
		/// The spec itself when it is a RetrySpec, else a RetrySpec with its attempt count and wait;
		/// null stays null.
		/// </summary>
		public static RetrySpec From(IReadOnlyRetrySpec spec)
		{
			return spec == null ? null : spec as RetrySpec ?? new RetrySpec(spec.MaxAttemptCount, spec.RetryWaitDurationMillisec);
		}

		#endregion

		#region Properties

		/// <summary>
		/// Setting the count (at least 1) or the wait gives one wait of RetryWaitDurationMillisec
		/// between each two attempts.
		/// </summary>
		public int MaxAttemptCount
		{
			get { return _maxAttemptCount; }
			set
			{
				_maxAttemptCount = Math.Max(value, 1);
				_RetryWaitDurations_ms = Enumerable.Repeat(_retryWaitDurationMillisec, _maxAttemptCount - 1).ToArray();
			}
		}

		public int RetryWaitDurationMillisec
		{
			get { return _retryWaitDurationMillisec; }
			set
			{
				_retryWaitDurationMillisec = value;
				_RetryWaitDurations_ms = Enumerable.Repeat(value, _maxAttemptCount - 1).ToArray();
			}
		}

		public IEnumerable<int> RetryWaitDurations_ms {
			get { return _RetryWaitDurations_ms; }
		}

		#endregion
	}
}
