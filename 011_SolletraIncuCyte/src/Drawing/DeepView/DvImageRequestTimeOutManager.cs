/*
 * Raises TimeoutEllapsed when image view requests stop arriving at their expected pace. Each
 * UpdateTimes call counts one satisfied request and re-arms a one-shot timer from the running
 * average. Reaching the expected count, or calling DisableTick, marks the manager completed and
 * stops the timer. Tick and UpdateTimes check _completed under _lock, so a tick that finds the
 * manager completed does nothing.
 */
using System;
using System.Diagnostics;
using System.Threading;

namespace Solletra.IncuCyte.Drawing.DeepView
{
    public class DvImageRequestTimeOutManager
    {
        private int _totalViewCount;
        private int _satisfiedRequests;
        private double _ellapsedTime;
        private Timer _timeOutTimer;
        private bool _completed;
        private Stopwatch _stopWatch;
        public Action TimeoutEllapsed;
        private object _lock = new object();

        public DvImageRequestTimeOutManager(int totalViewCount)
        {
            _stopWatch = new Stopwatch();
            _stopWatch.Start();
            _totalViewCount = totalViewCount;
            _satisfiedRequests = 0;
        }

        public void UpdateTimes()
        {
            _ellapsedTime = _stopWatch.Elapsed.TotalMilliseconds;
            _satisfiedRequests++;
            // Stops any pending tick first, so it cannot fire while the next due time is being
            // computed.
            _timeOutTimer?.Change(Timeout.Infinite, Timeout.Infinite);

            lock (_lock)
            {
                if (_completed)
                {
                    return;
                }

                if (_satisfiedRequests == _totalViewCount)
                {
                    _completed = true;
                    return;
                }

                var averageTime = _ellapsedTime / _satisfiedRequests;
                // Allows twice the projected total time. Example: with 10 views, 2 done after 400
                // ms gives an average of 200 ms, and 10*200*2-400 leaves 3600 ms until the
                // timeout.
                var dueTime = Convert.ToInt32(_totalViewCount * averageTime * 2d - _ellapsedTime);

                if (_timeOutTimer == null)
                {
                    _timeOutTimer = new Timer(Tick, null, dueTime, Timeout.Infinite);
                    return;
                }

                _timeOutTimer.Change(dueTime, Timeout.Infinite);
            }
        }

        public void DisableTick()
        {
            _completed = true;
            _timeOutTimer?.Change(Timeout.Infinite, Timeout.Infinite);
        }

        private void Tick(object state)
        {
            lock (_lock)
            {
                if (_completed)
                {
                    return;
                }

                DisableTick();
                // Invoked on the timer thread while _lock is held.
                TimeoutEllapsed?.Invoke();
            }
        }
    }
}
