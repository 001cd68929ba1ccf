/*
 * Adds flick-style inertial scrolling to a scrollable panel. Mouse down starts a drag and resets
 * the velocity average. Each mouse move folds the pointer's step into a running mean. Mouse up
 * starts a 33 ms timer that scrolls by that velocity and divides it by the decay factor on each
 * tick, until an axis reaches zero, a sign flips or the scroll position reaches an edge. The mouse
 * handlers and the timer share the drag flag, velocity and point count, so a new mouse down stops
 * any deceleration still running.
 */
using DevExpress.XtraEditors;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace Solletra.Win.Controls
{
	// http://stackoverflow.com/questions/1805500/implementing-kinetic-scroll-in-winforms
	public class SnKineticScrollingControl : XtraScrollableControl
	{
		private IContainer components;
		private DateTime startTime;
		private bool _IsDragging;
		private Point _currentDragPosition = Point.Empty;
		private Timer _decelTimer;
		private const int DECEL_INTERVAL = 33;
		private Size topRowIndex = Size.Empty;
		// Deceleration factor.
		private const double decelFactor = 1.4125;
		/// <summary>
		/// Mean pointer step per mouse move in pixels, as (X, Y); it is positive when the pointer
		/// moves left or up.
		/// </summary>
		private Tuple<float, float> _averageVelocityXY = new Tuple<float, float>(0, 0);
		// The number of points used in the current drag. This is the denominator along with the current velocity in the numerator.
		private int _numberOfPointsInCurrentMove = 0;

		public SnKineticScrollingControl()
		{
			this.InitializeComponent();
			_decelTimer = new Timer();
			_decelTimer.Tick += _decelTimer_Tick;
			_decelTimer.Interval = DECEL_INTERVAL;
		}
		public bool IsDragging
		{
			get { return _IsDragging; }
			set
			{
				_IsDragging = value;
				startTime = DateTime.MinValue;
			}
		}
		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			if (this.IsDragging)
			{
				this.IsDragging = false;
				// kick off inertial decel
				this.StartDecel();
			}
		}
		private void StartDecel()
		{
			_decelTimer.Start();
		}
		private void _decelTimer_Tick(object sender, EventArgs e)
		{
			float velocityX = _averageVelocityXY.Item1;
			float velocityY = _averageVelocityXY.Item2;
			// Math.Pow(decelFactor, -1) is 1 / decelFactor, so each tick divides the stored
			// velocity by 1.4125.
			double nextDecelValueX = velocityX * Math.Pow(decelFactor, -1);
			// A velocity of 10 becomes about 7.08, 5.01, 3.55 and 2.51 on successive ticks, and
			// the int casts below truncate these to 7, 5, 3 and 2 pixels, so a step under 1 pixel
			// scrolls nothing.
			double nextDecelValueY = velocityY * Math.Pow(decelFactor, -1);

			// If we are not moving, or we are changing directions, then we don't want to decel
			if (nextDecelValueX == 0 || nextDecelValueY == 0 || Math.Sign(nextDecelValueX) != Math.Sign(velocityX) ||
				Math.Sign(nextDecelValueY) != Math.Sign(velocityY) ||
				AutoScrollPosition.X == HorizontalScroll.Maximum || AutoScrollPosition.Y == VerticalScroll.Maximum ||
				AutoScrollPosition.X == HorizontalScroll.Minimum || AutoScrollPosition.Y == VerticalScroll.Minimum)
			{
				// Stopping the timer does not end this tick: the scroll step below is still
				// applied once more.
				_decelTimer.Stop();
			}

			// AutoScrollPosition reads back as negative offsets but is set with positive ones, so
			// it is negated before the step is added.
			AutoScrollPosition = new Point(-AutoScrollPosition.X + (int)nextDecelValueX,
				-AutoScrollPosition.Y + (int)nextDecelValueY);
			SnTrace.WriteLine(StringExtensions.FormatSafe("Autoscrolling {0}, {1}", new object[] { nextDecelValueX, nextDecelValueY }));
			_averageVelocityXY = new Tuple<float, float>((float)nextDecelValueX, (float)nextDecelValueY);
			this.Invalidate();
		}
		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);

			if (this.IsDragging)
			{
				var newPoint = e.Location;
				var previousPoint = _currentDragPosition;
				this.UpdateVelocity(newPoint, previousPoint);

				// Keeps this position so that the next move measures only its own step.
				_currentDragPosition = e.Location;
			}
		}

		/// <summary>
		/// Incremental mean: with n points, new = old − old/n + delta/n, which equals (old·(n−1) +
		/// delta)/n. Steps of 6 then 2 give 6 after the first move and 6 − 3 + 1 = 4 after the
		/// second.
		/// </summary>
		private void UpdateVelocity(Point newPoint, Point previousPoint)
		{
			// Previous minus new, so dragging left or up yields positive values, and these scroll
			// the content right or down.
			Point delta = new Point(previousPoint.X - newPoint.X, previousPoint.Y - newPoint.Y);

			_numberOfPointsInCurrentMove += 1;
			float newVelocityX = _averageVelocityXY.Item1 - _averageVelocityXY.Item1 / _numberOfPointsInCurrentMove;
			newVelocityX += (float)delta.X / _numberOfPointsInCurrentMove;

			float newVelocityY = _averageVelocityXY.Item2 - _averageVelocityXY.Item2 / _numberOfPointsInCurrentMove;
			newVelocityY += (float)delta.Y / _numberOfPointsInCurrentMove;

			_averageVelocityXY = new Tuple<float, float>(newVelocityX, newVelocityY);
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			this.IsDragging = true;
			_averageVelocityXY = new Tuple<float, float>(0, 0);
			// Resetting the count and the average makes each drag average only its own moves.
			_numberOfPointsInCurrentMove = 0;
			_currentDragPosition = e.Location;
			// A new press cancels any deceleration left over from the previous flick.
			_decelTimer.Stop();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}

	}
}
