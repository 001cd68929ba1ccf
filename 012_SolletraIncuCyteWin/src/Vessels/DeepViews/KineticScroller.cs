/*
 * Turns the end of a drag into a decelerating fling. Callers pass each drag position to
 * AddScrollPoint, which keeps only the last two samples with their times. BeginBallisticScroll
 * derives a velocity from those two samples and starts a 50 ms timer. Each tick slows the motion
 * and raises KineticScroll with the new position, until either axis would reverse or
 * ScrollLimitReached stops it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Solletra.IncuCyte.Win.Vessels.DeepViews
{
    public class KineticScroller
    {
        private double _velocityX;
        private double _velocityY;
        private double _currentVelocityX;
        private double _currentVelocityY;
        /// <summary>
        /// Deceleration per tick is 500 / 50 / 50 = 0.2 px/ms, taken off each moving axis toward
        /// zero.
        /// </summary>
        private const float acceleration = 500;

        private Point _kineticPosition;
        private Point _pt1;
        private Point _pt2;
        private long _t1;
        private long _t2;

        public event Action<Point> KineticScroll = a => { };
        private Timer _timer = new Timer();

        public KineticScroller()
        {
            _timer.Interval = 50; // ~20 fps
            _timer.Tick += _timer_Tick;
            _pt1 = _pt2 = Point.Empty;
        }

        void _timer_Tick(object sender, EventArgs e)
        {
            double accelRate = acceleration / _timer.Interval / _timer.Interval;
            double deltaX = Math.Sign(_currentVelocityX) * accelRate;
            double deltaY = Math.Sign(_currentVelocityY) * accelRate;
            var newVelX = _currentVelocityX - deltaX;
            var newVelY = _currentVelocityY - deltaY;
            // Stopping when either axis would cross zero means the slower axis ends the whole
            // fling. An axis already at zero has sign 0 and no delta, so it never triggers the
            // stop.
            if (Math.Sign(_currentVelocityX) != Math.Sign(newVelX)
             || Math.Sign(_currentVelocityY) != Math.Sign(newVelY))
            {
                ResetScroller();
                return;
            }
            _currentVelocityX -= deltaX;
            _currentVelocityY -= deltaY;

            var now = CurrentMilliseconds;

            // The step uses the timer interval, the time since the previous tick.
            _kineticPosition.X += (int)(_currentVelocityX * _timer.Interval);
            _kineticPosition.Y += (int)(_currentVelocityY * _timer.Interval);

            KineticScroll(_kineticPosition);
        }

        private long CurrentMilliseconds => DateTime.Now.Ticks / TimeSpan.TicksPerMillisecond;

        /// <summary>
        /// Empty points mark the samples as missing, so BeginBallisticScroll will not start again
        /// until two new points are added.
        /// </summary>
        private void ResetScroller()
        {
            _timer.Stop();
            _pt1 = _pt2 = Point.Empty;
            _currentVelocityX = 0;
            _currentVelocityY = 0;
        }

        public void ScrollLimitReached()
        {
            ResetScroller();
        }

        public void AddScrollPoint(Point scrollPoint)
        {
            // Shifts the samples: the previous newest point and time become the older pair.
            _t1 = _t2;
            _pt1 = _pt2;
            _pt2 = scrollPoint;
            _t2 = CurrentMilliseconds;
        }

        public void BeginBallisticScroll()
        {
            // Both samples are required. A real drag point at (0,0) also counts as missing.
            if (_pt1 == Point.Empty || _pt2 == Point.Empty) return;

            int deltax = _pt2.X - _pt1.X;
            int deltay = _pt2.Y - _pt1.Y;
            var delta_t = _t2 - _t1;

            try
            {
                // Integer division gives whole pixels per millisecond. For example, 30 px in 20 ms
                // gives 1, and 15 px in 20 ms gives 0. If both samples share a time,
                // DivideByZeroException is caught and traced, and no fling starts.
                _velocityX = _currentVelocityX = deltax / delta_t;
                _velocityY = _currentVelocityY = deltay / delta_t;

                _kineticPosition = _pt2;

                _timer.Start();
            }
            catch (Exception e)
            {
                SnTrace.WriteLine(e);
            }
        }
    }
}
