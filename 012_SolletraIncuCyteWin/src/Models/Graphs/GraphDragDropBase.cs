/*
 * Turns a chart control into a drag source and drop target, leaving what is dragged and what may
 * be dropped to subclasses through Drag, Drop and CanDrop. Initialize must run first: it enables
 * dropping, hooks the chart's mouse and drag events, and stores the menu item that CanDrag reads.
 * A press records a small box around the pointer, and moving out of it with the right button held
 * starts Drag if that item is checked. Releasing clears the box. Dropped string data reaches Drop
 * only when CanDrop accepts it, and each handler logs exceptions instead of letting them escape.
 */
using DevExpress.XtraBars;
using DevExpress.XtraCharts;
using System;
using System.Windows.Forms;

namespace Solletra.IncuCyte.Win.Models.Graphs
{
    public abstract class GraphDragDropBase : GraphBase
    {
        private const string MouseDownRect = "MouseDownRect";

        /// <summary>
        /// Empty whenever no press is pending; MouseMove ignores movement while it is empty, so a
        /// drag can only begin after a MouseDown that no MouseUp has cleared.
        /// </summary>
        private System.Drawing.Rectangle _mouseDragRect;
        /// <summary>
        /// Set by Initialize; its Checked state is the user's switch for whether dragging out of
        /// the chart is allowed.
        /// </summary>
        private BarCheckItem _canDragMenuSelector;

        /// <summary>
        /// Called from the mouse-move handler once the pointer leaves the press box and CanDrag is
        /// true.
        /// </summary>
        public abstract void Drag(ChartControl chart);
        public abstract void Drop(ChartControl chart, string text);
        /// <summary>
        /// Decides both the cursor effect during DragOver and whether DragDrop forwards the text to
        /// Drop.
        /// </summary>
        public abstract bool CanDrop(string text);

        /// <summary>
        /// Each call adds the handlers again, so calling it twice on one chart makes each event run
        /// the handlers twice.
        /// </summary>
        public virtual void Initialize(ChartControl chart, BarCheckItem canDragMenuSelector)
        {
            if (chart == null)
            {
                throw new ArgumentNullException();
            }

            if (canDragMenuSelector == null)
            {
                throw new ArgumentNullException();
            }

            chart.AllowDrop = true;
            chart.MouseDown += Chart_MouseDown;
            chart.MouseUp += Chart_MouseUp;
            chart.MouseMove += Chart_MouseMove;
            chart.DragOver += Chart_DragOver;
            chart.DragDrop += Chart_DragDrop;

            _mouseDragRect = System.Drawing.Rectangle.Empty;
            _canDragMenuSelector = canDragMenuSelector;
        }

        /// <summary>
        /// Throws when Initialize has not run, since the menu item is only set there.
        /// </summary>
        public virtual bool CanDrag()
        {
            if (_canDragMenuSelector == null)
            {
                throw new ArgumentNullException();
            }

            return _canDragMenuSelector.Checked;
        }

        private void Chart_MouseDown(object sender, MouseEventArgs e) 
        {
            // The box is recorded for a press of any button; the right-button test happens only in
            // MouseMove.
            try
            {
				// The rectangle is centred on the press point; a move that leaves it starts
				// the drag.
				int left = e.X - SystemInformation.DragSize.Width / 2;
				int top = e.Y - SystemInformation.DragSize.Height / 2;
				System.Drawing.Point point = new System.Drawing.Point(x: left, y: top);

                // For example, with a 4 by 4 drag size a press at (100, 50) gives a box from (98,
                // 48) to (102, 52), so a move to (101, 51) stays inside and (102, 51) is outside.
                _mouseDragRect = new System.Drawing.Rectangle(point, SystemInformation.DragSize);
            }
            catch (Exception ex)
            {
                Solletra.SnTrace.WriteLine(ex);
                Solletra.Log.GUILogger.Instance.WriteLog(ex);
            }            
        }

        private void Chart_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                // Clearing the box ends the pending press, so later moves without a new press
                // never start a drag.
                _mouseDragRect = System.Drawing.Rectangle.Empty;
            }
            catch (Exception ex)
            {
                Solletra.SnTrace.WriteLine(ex);
                Solletra.Log.GUILogger.Instance.WriteLog(ex);
            }
        }

        private void Chart_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                // Only a move with the right button held can start a drag.
                var isRightClick = e.Button.HasFlag(MouseButtons.Right);

                if (!isRightClick)
                {
                    return;
                }

                var chart = (ChartControl)sender;

                if (_mouseDragRect.IsEmpty)
                {
                    return;
                }

                // Dragging starts only once the pointer leaves the system drag box
                // around the press point, not while it is still inside.
                var inMouseArea = _mouseDragRect.Contains(e.X, e.Y);

                if (inMouseArea)
                {
                    return;
                }

                // The box is not reset here; it stays until the next MouseUp or MouseDown.
                if (CanDrag())
                {
                    Drag(chart);
                }
            }
            catch (Exception ex)
            {
                Solletra.SnTrace.WriteLine(ex);
                Solletra.Log.GUILogger.Instance.WriteLog(ex);
            }
        }

        private void Chart_DragOver(object sender, DragEventArgs e)
        {
            try
            {
                // Anything other than text is refused with no drop effect.
                var hasStringData = e.Data.GetDataPresent(DataFormats.StringFormat);

                if (!hasStringData)
                {
                    e.Effect = DragDropEffects.None;
                    return;
                }

                var text = (string)e.Data.GetData(DataFormats.StringFormat);


                // An effect already at Copy is kept even when CanDrop rejects the text; otherwise
                // CanDrop alone picks Copy or None.
                if (CanDrop(text) || e.Effect == DragDropEffects.Copy)
                {
                    e.Effect = DragDropEffects.Copy;
                }
                else
                {
                    e.Effect = DragDropEffects.None;
                }
            }
            catch (Exception ex)
            {
                Solletra.SnTrace.WriteLine(ex);
                Solletra.Log.GUILogger.Instance.WriteLog(ex);
            }
        }

        private void Chart_DragDrop(object sender, DragEventArgs e)
        {
            try
            {
                var hasStringData = e.Data.GetDataPresent(DataFormats.StringFormat);

                if (!hasStringData)
                {
                    return;
                }

                var text = (string)e.Data.GetData(DataFormats.StringFormat);
                var chart = (ChartControl)sender;

                // CanDrop is checked again here, so Drop only sees text that it accepts.
                if (CanDrop(text))
                {
                    Drop(chart, text);
                }
            }
            catch (Exception ex)
            {
                Solletra.SnTrace.WriteLine(ex);
                Solletra.Log.GUILogger.Instance.WriteLog(ex);
            }
        }
    }
}
