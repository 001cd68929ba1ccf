/*
 * Produces a time-based, ease-in ease-out path between two points in millimetres. StartScroll
 * records the endpoints, their distance and the wall-clock start time. GetNextScrollPosition_mm is
 * then polled; it returns the point reached after the elapsed time and clears IsScrolling once the
 * end is reached.
 */
using System;
using System.Drawing;

namespace Solletra.IncuCyte.Win.Vessels.DeepViews
{
    public class ScrollableDvControlDvScroller
    {
        public bool IsScrolling { get; private set; }
        private PointF _end_mm;
        private PointF _start_mm;

        private const float
            BaseAcceleration_mm_s = 2.0f;

        private DateTime _scrollStartTime;
        private PointF _currentLoc_mm;
        private float _fullDistance;

        public void StartScroll(PointF start_mm, PointF end_mm)
        {
            _start_mm = start_mm;
            _end_mm = end_mm;

            _fullDistance = Distance(_start_mm, _end_mm);
            _scrollStartTime = DateTime.Now;
            _currentLoc_mm = _start_mm;
            IsScrolling = true;
        }

        /// <summary>
        /// Plus the base acceleration while the current point is less than halfway from the start,
        /// minus it past halfway, and zero exactly at halfway.
        /// </summary>
        private float Acceleration
        {
            get
            {
                float d_mm = Distance(_start_mm, _currentLoc_mm);
                float signOfAcceleration_mm = Math.Sign(_fullDistance/2 - d_mm);
                return BaseAcceleration_mm_s * signOfAcceleration_mm;
            }
        }

        private float Distance(PointF start, PointF end)
        {
            float dx = end.X - start.X;
            float dy = end.Y - start.Y;
            return (float)Math.Sqrt(dx * dx + dy * dy);
        }

        /// <summary>
        /// Keeps the current point only while it is nearer the end than the start was. Otherwise it
        /// ends the scroll and reports the end point.
        /// </summary>
        private PointF ClampScrollPositionToEnd()
        {
            float currentDistance = Distance(_currentLoc_mm, _end_mm);
            if (_fullDistance - currentDistance > 0)
            {
                return _currentLoc_mm;
            }
            
            else
            {
                IsScrolling = false;
                return _end_mm;
            }
            
        }

        public PointF GetNextScrollPosition_mm()
        {
            TimeSpan t = DateTime.Now - _scrollStartTime;
            float timeInScrollProcess_s = (float) t.TotalSeconds;

            float timeInScrollProcess_s2 = timeInScrollProcess_s * timeInScrollProcess_s;
            // Constant-acceleration distance a/2·t² up to half the distance (at 2 mm/s² after 3 s
            // this is 9 mm), then the mirror image, braking to a stop at the end.
            float halfTime_s = (float)Math.Sqrt(_fullDistance / BaseAcceleration_mm_s);
            float distanceTraveled_mm;
            if (timeInScrollProcess_s <= halfTime_s)
            {
                distanceTraveled_mm = BaseAcceleration_mm_s / 2 * timeInScrollProcess_s2;
            }
            else if (timeInScrollProcess_s < 2 * halfTime_s)
            {
                // The braking phase is measured backwards from the finish. At 4 s into that 6 s
                // scroll, 2 s remain and the point is 18 − 1·4 = 14 mm along.
                float remainingTime_s = 2 * halfTime_s - timeInScrollProcess_s;
                distanceTraveled_mm = _fullDistance - BaseAcceleration_mm_s / 2 * remainingTime_s * remainingTime_s;
            }
            else
            {
                IsScrolling = false;
                return _end_mm;
            }

            PointF directionVector = new PointF(_end_mm.X - _start_mm.X, _end_mm.Y - _start_mm.Y);
            float distance = _fullDistance;
            // Fraction of the full path covered, applied to the start-to-end vector to place the
            // point on the straight line between them.
            float multiple = distanceTraveled_mm / distance;
            _currentLoc_mm = new PointF(
                _start_mm.X + directionVector.X * multiple,
                _start_mm.Y + directionVector.Y * multiple);

            return ClampScrollPositionToEnd();
        }
    }
}
