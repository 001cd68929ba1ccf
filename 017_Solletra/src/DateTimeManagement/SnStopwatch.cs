using System;

namespace Solletra.DateTimeManagement
{
	public class SnStopwatch
	{
		DateTime _start;
		DateTime _lastCheck;

		public SnStopwatch() { Reset(); }

		public void Reset()
		{
			_start = DateTime.Now;
			_lastCheck = _start;
		}

		public TimeSpan TotalElapsed => DateTime.Now.Subtract(_start);

		public TimeSpan ElapsedSinceLastCheck
		{
			get
			{
				DateTime now = DateTime.Now;
				TimeSpan sinceLastCheck = now.Subtract(_lastCheck);
				// Reading this property moves the check point, so each read measures from the
				// previous read or from Reset.
				_lastCheck = now;
				return sinceLastCheck;
			}
		}
	}

	public class AutoStopWatch : IDisposable
	{
		/// <summary>
		/// 스탑워치의 이벤트 이름을 지정하여 초기화 합니다.
		/// 별도로 시작하는건 없습니다.
		/// </summary>
		public AutoStopWatch(string eventName)
		{
			SnAssert.NotNull(eventName);

			// 빠르게 구현된 자체 스탑워치 사용. 한정된 기능만 제공하나 비교적 안전함
			StackStopWatch.Push(eventName);
		}

		private bool IsDisposed { get; set; }

		~AutoStopWatch() { Dispose(false); }
		void IDisposable.Dispose()
		{
			Dispose(isUserCalledVsRuntime: true);
			GC.SuppressFinalize(this);
		}

		protected virtual void Dispose(bool isUserCalledVsRuntime)
		{
			if (IsDisposed)
				return;

			// Only an explicit Dispose pops the event; a finalized, undisposed timer leaves its
			// entry on the stack.
			if (isUserCalledVsRuntime)
			{
				// 빠르게 구현된 자체 스탑워치 사용. 한정된 기능만 제공하나 비교적 안전함
				StackStopWatch.Pop();
			}

			IsDisposed = true;
		}
	}
}
