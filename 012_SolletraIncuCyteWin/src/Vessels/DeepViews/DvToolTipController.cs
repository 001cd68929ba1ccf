/*
 * Abstract base that shows a DevExpress super tooltip after the mouse rests on a control. Each
 * mouse move hides any tip and restarts a 500 ms popup timer. When the timer fires, the subclass's
 * SuperTip supplies content for the last mouse location, and the tip is shown just below the
 * cursor. Leaving or losing focus starts a 100 ms delayed hide. Subclasses attach extra triggers
 * in BindSubControl, which the base constructor calls before the subclass constructor body runs.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using Solletra.Win.Controls;

namespace Solletra.IncuCyte.Win.Vessels.DeepViews
{
    public abstract class DvToolTipController : DisposableBase
    {
        private Timer _popupTimer;
        private Timer _hideTimer;
        private ToolTipController _toolTipController;
        protected Control _control;
        /// <summary>
        /// Last mouse position in the control's client coordinates; it stays Point.Empty until the
        /// first move.
        /// </summary>
        protected Point _ttMouseLoc = Point.Empty;

        protected DvToolTipController(Control control)
        {
            SnAssert.NotNull(control);
            _control = control;
            BindToolTipController();
            BindControl();
            InitTimers();
        }
        private void BindToolTipController()
        {
            _toolTipController = new ToolTipController()
            {
                ShowBeak = true,
                ShowShadow = true,
                AutoPopDelay = 10000
            };
        }

        private void InitTimers()
        {
            _popupTimer = new Timer();
            _hideTimer = new Timer();
            // 500 ms of stillness before a tip pops up; 100 ms delay for a deferred hide.
            _popupTimer.Interval = 500;
            _hideTimer.Interval = 100;
            _popupTimer.Tick += _popupTimer_Tick;
            _hideTimer.Tick += _hideTimer_Tick;
        }

        private void BindControl()
        {
            _control.MouseMove += Control_MouseMove;
            _control.MouseLeave += Control_Leave;
            _control.Leave += Control_Leave;
            _control.LostFocus += _control_LostFocus;
            // Removes all handlers when the watched control is disposed, even if this controller
            // is never disposed.
            _control.Disposed += _control_Disposed;
            BindSubControl();
        }

        private void UnbindControl()
        {
            _control.MouseMove -= Control_MouseMove;
            _control.MouseLeave -= Control_Leave;
            _control.Leave -= Control_Leave;
            _control.LostFocus -= _control_LostFocus;
            _control.Disposed -= _control_Disposed;
            UnBindSubControl();
        }

        /// <summary>
        /// Handlers and timers are released only on an explicit Dispose, and the IsDisposed check
        /// keeps a second call from repeating that work.
        /// </summary>
        protected override void Dispose(bool userCalled)
        {
            if (!IsDisposed)
            {
                if (userCalled)
                {
                    UnbindControl();
                    _popupTimer.Dispose();
                    _hideTimer.Dispose();
                }
            }
            base.Dispose(userCalled);
        }

        private void _control_Disposed(object sender, EventArgs e)
        {
            UnbindControl();
        }

        /// <summary>
        /// Both paths use the delayed hide. The method returns early when the control is not yet
        /// inside a top-level window.
        /// </summary>
        private void Control_Leave(object sender, EventArgs e)
        {
            HideTooltip(false);

            Control top = _control.TopLevelControl;
            if (top == null)
                return;

            if (top.GetChildAtPoint(Cursor.Position) != _control)
            {
                DoControlLeave();
            }
        }

        private void _control_LostFocus(object sender, EventArgs e)
        {
            DoControlLeave();
        }

        private void DoControlLeave()
        {
            HideTooltip(false);
        }

        public bool IsShowingTooltip => _toolTipController.IsHintVisible();

        private void _hideTimer_Tick(object sender, EventArgs e)
        {
            // HideTooltip(true) stops this timer itself, so the deferred hide runs once.
            HideTooltip(true);
        }

        private void _popupTimer_Tick(object sender, EventArgs e)
        {
            // Stopping after showing keeps the tip from being rebuilt and shown again on every
            // interval.
            ShowToolTip(true, _ttMouseLoc);
            _popupTimer.Stop();
        }

        private void Control_MouseMove(object sender, MouseEventArgs e)
        {
            // A MouseMove at an unchanged position neither hides the tip nor restarts the delay.
            if (_ttMouseLoc == e.Location) return;
            HideTooltip(true);
            _ttMouseLoc = e.Location;
            _popupTimer.Stop();
            // Stopping and then starting resets the countdown, so the tip appears only 500 ms
            // after the last movement.
            _popupTimer.Start();
        }

        protected void ShowToolTip(bool immediate, Point location)
        {
            if (_control.IsDisposed) return;
            _popupTimer.Stop();
            // A non-immediate call only restarts the popup delay. An immediate call returns
            // without showing anything when SuperTip returns null.
            if (!immediate) _popupTimer.Start();
            else
            {
                var sTip = SuperTip(location);
                if (sTip == null) return;

                ToolTipControllerShowEventArgs ttInfo = new ToolTipControllerShowEventArgs()
                {
                    SuperTip = sTip
                };
                location = _control.PointToScreen(location);
                // Converts the point to screen coordinates and moves it down by the cursor height,
                // so the tip sits below the pointer rather than under it.
                var point = new Point(location.X, location.Y + Cursor.Current.Size.Height);
                _toolTipController.SetSuperTip(_control, sTip);
                _toolTipController.ShowHint(ttInfo, point);
            }
        }

        protected abstract SuperToolTip SuperTip(Point location);

        private void HideTooltip(bool immediate)
        {
            _hideTimer.Stop();
            // Any hide cancels a pending popup. A non-immediate hide is deferred by the 100 ms
            // hide timer.
            _popupTimer.Stop();
            if (!immediate) _hideTimer.Start();
            else
                _toolTipController.HideHint();
        }

        public abstract void BindSubControl();
        public abstract void UnBindSubControl();
    }
}
