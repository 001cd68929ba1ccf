/*
 * A navigation-bar group that draws its own caption strip and hosts a full blender control as its
 * expandable body. A pencil toggle button in the caption expands and collapses that body.
 * Subclasses supply the channel name, the full control and the drawing of the rest of the caption.
 * DrawControl paints the rounded-top gradient background, calls the subclass drawing, then sizes
 * and paints the edit button at the right edge. Mouse events from the owning NavBarControl are
 * passed on to the compact caption controls, and a 30 ms timer turns a pause over the caption into
 * a hover that shows a tooltip on the UI thread.
 */
using DevExpress.Utils;
using DevExpress.XtraNavBar;
using DevExpress.XtraNavBar.ViewInfo;
using Solletra.IncuCyte.Win.VesselViewing.BlenderControls;
using Solletra.Win.Controls;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Timers;
using System.Windows.Forms;
using System.ComponentModel.Design;
using Solletra.IncuCyte.Models.Domain.Analysis;
using Solletra.IncuCyte.Models.Domain.Scans;
using Solletra.IncuCyte.Win.Jobs;
using Solletra.IncuCyte.Win.Properties;

namespace Solletra.IncuCyte.Win.VesselViewing
{
    /// <summary>
    /// Concrete subclasses provide ChannelName, FullBlenderControl and DrawInheritedControl.
    /// LoadContext puts FullBlenderControl into the group body.
    /// </summary>
    public abstract class EditableBlenderControlBase : NavBarGroup, IBlenderControl
    {

        #region Base class functionality

        public EditableBlenderControlBase()
        {
            // Runs first so the tooltip controller exists before any mouse event can reach
            // MouseLeft or MouseHover.
            InitializeComponent();

            _lastMouseStopTime = new DateTime();
            _lastMousePosition = Point.Empty;
            // The timer starts out stopped, and MouseMoved starts it. With no SynchronizingObject
            // set, Elapsed is raised on a thread-pool thread, which is why MouseHover sends its
            // tooltip work through InvokeOnUIThread.
            _mouseHoverTimer = new System.Timers.Timer();
            _mouseHoverTimer.Interval = HOVERINTERVAL;
            _mouseHoverTimer.Elapsed += _mouseHoverTimer_Elapsed;

            CompactInputControls = new List<ICompactBlenderControl>();

            //Build the edit toggle button
            _editButton = new BlenderToggleButton();
            _editButton.Image = global::Solletra.IncuCyte.Win.Properties.Resources.Edit_Pencil_16x16;
            _editButton.Size = new Size(20, 20); // Height will be overriden
            _editButton.CheckedChanged += _editButton_CheckedChanged;
            _editButton.ShowToolTip = true;
            // The edit button is the first entry in CompactInputControls, so unless a subclass
            // reorders the list it is tried first in every dispatch loop.
            this.CompactInputControls.Add(_editButton);
            
            //Initialize the input controls
            GroupStyle = NavBarGroupStyle.ControlContainer;
            //Set the group caption to empty spaces so there is some room to draw the control
            Caption = "";
        }

        /// <summary>
        /// Returns the NavBar width left over after subtracting the widths of every visible compact
        /// control except excluded. For example, a 200 px NavBar with a visible 20 px edit button
        /// and a visible 30 px excluded control gives 180. Invisible controls take no space, and
        /// the result goes negative when the counted controls are wider than the bar.
        /// </summary>
        protected float CheckboxTextLengthPixels(ICompactBlenderControl excluded)
        {
            float buttonSize = 0f;
            foreach (var input in CompactInputControls)
            {
                if (!input.Equals(excluded) && input.Visible)
                {
                    buttonSize += input.Size.Width; // Get width for control button
                }
            }

            return NavBar.Width - buttonSize;
        }

        #endregion Base class functionality

        #region Public Parameters

        public abstract string ChannelName { get; }

        /// <summary>
        /// Caption controls that receive mouse dispatch. Order matters, because MouseButtonUp and
        /// MouseButtonDown stop at the first control that reports the event handled.
        /// </summary>
        protected List<ICompactBlenderControl> CompactInputControls { get; set; }

        public override bool Expanded
        {
            get
            {
                return base.Expanded;
            }

            set
            {
                base.Expanded = value;
                // Keeps the toggle and its tooltip in step with the group whenever Expanded is
                // set, whether by code or by the toggle itself.
                _editButton.Checked = base.Expanded;
                var toolTipString = (_editButton.Checked) ? "Collapse" : "Expand";
                _editButton.ToolTipText = toolTipString;
            }
        }

        #endregion Public Parameters

        #region Public Methods

        /// <summary>
        /// Builds a new group container holding FullBlenderControl and sizes the group body to fit
        /// it; for example, a 120 px tall control gives a GroupClientHeight of 121. Each call
        /// assigns a new container.
        /// </summary>
        public void LoadContext()
        {
            ControlContainer = new NavBarGroupControlContainer();
            var inputControl = FullBlenderControl;
            ControlContainer.Controls.Add(inputControl);

            GroupClientHeight = inputControl.Height + 1; // + 1 px for the divider line at the top.
        }

        /// <summary>
        /// Applies the toggle to the group first, which also resets the button's checked state and
        /// tooltip through the Expanded setter, then copies the result onto FullBlenderControl.
        /// </summary>
        private void _editButton_CheckedChanged(object sender, EventArgs e)
        {
            Expanded = _editButton.Checked;
            FullBlenderControl.Expanded = Expanded;
        }

        #endregion

        #region Graphics and layout management

        /// <summary>
        /// Fills the rounded-top outline with a vertical gradient from Appearance.BackColor to
        /// BackColor2, then strokes the same outline with a BackColor2 pen.
        /// </summary>
        private void DrawGroupColored(CustomDrawObjectEventArgs e, Rectangle bounds)
        {
            // Path
            GraphicsPath path = BuildGroupPath(e);

            // Gradient fill
            var brush = new LinearGradientBrush(e.RealBounds, Appearance.BackColor, Appearance.BackColor2, LinearGradientMode.Vertical);
            using (brush)
            {
                e.Graphics.FillPath(brush, path);
            }
            
            //Border
            var blackPen = new Pen(Appearance.BackColor2);
            using (blackPen)
            {
                e.Graphics.DrawPath(blackPen, path);
            }
        }

        /// <summary>
        /// Paint order matters: background first, then the subclass content, then the edit button
        /// on top. rectSide makes the button a square 4 px shorter than the caption, with edgeSpace
        /// above and below. For a 24 px caption that is a 20×20 button at bounds.Right − 24,
        /// bounds.Top + 2.
        /// </summary>
        public virtual void DrawControl(CustomDrawObjectEventArgs e, Rectangle bounds)
        {
            DrawGroupColored(e, bounds);

            var rectSide = bounds.Height - 4;

            // The left edge handed to the subclass is measured from the NavBar's right edge. It
            // uses the button's width before the resize below, which is the width set by the
            // previous draw (20 before the first one).
            var controlPositioner = new Rectangle(base.NavBar.Width - _editButton.Width, 0, _editButton.Width, _editButton.Height);

            int edgeSpace = (bounds.Height - rectSide) / 2;
            DrawInheritedControl(e, bounds, controlPositioner.Left);

            _editButton.Size = new Size(rectSide, rectSide);
            _editButton.Location = new Point(bounds.Right - _editButton.Size.Width - 4, bounds.Top + edgeSpace);
            _editButton.DrawControl(e, e.Cache.GetPen(e.Appearance.ForeColor));

        }

        #endregion Graphics and layout management

        #region Event handling

        /// <summary>
        /// Forwards the move to every compact control. It then works out hover from the real cursor
        /// position, converted to owner client coordinates, rather than from e. The owner must be a
        /// NavBarControl or the cast throws, and the method returns true in every case.
        /// </summary>
        public bool MouseMoved(MouseEventArgs e, Control owner)
        {
            _callbackOwner = owner;

            foreach (ICompactBlenderControl input in CompactInputControls)
            {
                input.MouseMoved(e);
            }

            var ownerNavBar = (NavBarControl)owner;
            var clientLocation = ownerNavBar.PointToClient(Cursor.Position);
            var hitInfo = ownerNavBar.CalcHitInfo(clientLocation);

            if (hitInfo.InGroupCaption)
            {
                // Hover timing starts only when a report inside the caption arrives at the same
                // client point as the report before it; a report at a new point stops the timer.
                // Reports outside the caption leave both the timer and the stored point untouched.
                if (clientLocation == _lastMousePosition)
                {
                    _lastMouseStopTime = DateTime.Now;
                    _mouseHoverTimer.Start();
                }
                else
                {
                    _mouseHoverTimer.Stop();
                }
                _lastMousePosition = clientLocation;
            }

            return true;
        }

        /// <summary>
        /// Stops the timer so one pause triggers one hover, then passes the last stored caption
        /// point and owner to MouseHover from the timer thread.
        /// </summary>
        private void _mouseHoverTimer_Elapsed(object sender, EventArgs e)
        {
            if (_lastMouseStopTime == _lastMouseStopTime)
            {
                _mouseHoverTimer.Stop();
                MouseHover(_lastMousePosition, _callbackOwner);
            }
        }

        /// <summary>
        /// Offers the release to each compact control in list order and returns true at the first
        /// one that handles it. False means no control did.
        /// </summary>
        public bool MouseButtonUp(MouseEventArgs e)
        {
            foreach (ICompactBlenderControl input in CompactInputControls)
            {
                if (input.MouseButtonUp(e)) return true;
            }
            return false;
        }

        public bool MouseButtonDown(MouseEventArgs e)
        {
            foreach (ICompactBlenderControl input in CompactInputControls)
            {
                if (input.MouseButtonDown(e)) return true;
            }
            return false;
        }

        public bool MouseClicked(MouseEventArgs e)
        {
            foreach (ICompactBlenderControl input in CompactInputControls)
            {
                if (input.MouseButtonUp(e)) return true;
            }
            return false;
        }

        /// <summary>
        /// Tells every compact control that the mouse left, then hides any visible hint.
        /// </summary>
        public void MouseLeft(Control owner)
        {
            CompactInputControls.ForEach(c => c.MouseLeft());
            _toolTipController.HideHint();
        }

        /// <summary>
        /// Finds the first compact control that claims the hover at loc; if its hint is already
        /// showing with the same text, nothing is redone. Otherwise the text is stored, and on the
        /// UI thread the hint is shown only if the cursor is still at loc, so a hover that ended in
        /// the meantime shows nothing. If no control claims loc, any hint is hidden, and
        /// Control.Invoke makes the caller wait in both cases.
        /// </summary>
        public void MouseHover(Point loc, Control owner)
        {
            foreach (ICompactBlenderControl input in CompactInputControls)
            {
                if (input.MouseHoverHandled(loc))
                {
                    if (!_toolTipController.IsHintVisible() || _lastToolTipText != input.ToolTipText)
                    {
                        _lastToolTipText = input.ToolTipText;
                        var lastLocation = loc;
                        InvokeOnUIThread(owner, () =>
                        {
                            var clientLocationNow = ((NavBarControl) owner).PointToClient(Cursor.Position);
                            if (clientLocationNow == lastLocation)
                            {
                                var superTip = owner.SetSuperTip(_toolTipController, _lastToolTipText);
                                _toolTipController.ShowHint(new ToolTipControllerShowEventArgs {SuperTip = superTip});
                            }
                        });
                    }
                    return;
                }
            }
            InvokeOnUIThread(owner, () => { _toolTipController.HideHint(); });
        }

        #endregion Event handling

        #region Private Methods

        /// <summary>
        /// Traces the outline inside e.RealBounds narrowed by 1 px per side, with arcs on the top
        /// two corners and square bottom corners. Negative sizes are flipped, and the 2 px radius
        /// shrinks to half of any side shorter than 4 px. For example, RealBounds 0,0,200,24 gives
        /// x = 1, w = 198 and r = 2, so the top edge runs from 3 to 195, and a new path is built on
        /// each call.
        /// </summary>
        protected GraphicsPath BuildGroupPath(CustomDrawObjectEventArgs e)
        {
            GraphicsPath result = new GraphicsPath();
            RectangleF rectInflated = e.RealBounds;
            rectInflated.Inflate(-1, 0);
            float x = rectInflated.Left;
            float y = rectInflated.Top;
            float w = rectInflated.Width;
            float h = rectInflated.Height;
            float r = 2.0F;

            if (h < 0)
            {
                h = -h; y -= h;
            }
            if (w < 0)
            {
                w = -w; x -= w;
            }

            if (w / 2 < r) r = w / 2;
            if (h / 2 < r) r = h / 2;
            float d = r * 2;
            result.AddLine(x + r, y, x + w - d, y);
            result.AddArc(x + w - d, y, d, d, 270, 90);
            result.AddLine(x + w, y + r, x + w, y + h);
            result.AddLine(x + w, y + h, x, y + h);
            result.AddLine(x, y + r, x, y + h);
            result.AddArc(x, y, d, d, 180, 90);
            result.CloseFigure();
            return result;
        }

        /// <summary>
        /// Runs the action synchronously on owner's UI thread through Control.Invoke. An owner that
        /// is not a Control, including null, throws InvalidCastException instead.
        /// </summary>
        private void InvokeOnUIThread(IWin32Window owner, Action methodToInvoke)
        {
            var control = owner as Control;
            if (control != null)
            {
                control.Invoke(methodToInvoke);
            }
            else
            {
                throw new InvalidCastException("InvokeOnUIThread() was called on a type not derived from Control.");
            }
        }

        /// <summary>
        /// The tooltip controller is registered with components so it belongs to that container. It
        /// shows HTML-capable SuperTips that stay up for 60000 ms, one minute, unless hidden first.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new global::System.ComponentModel.Container();
            _toolTipController = new ToolTipController(components);
            _toolTipController.AllowHtmlText = true;
            _toolTipController.AutoPopDelay = 60000;
            _toolTipController.ToolTipType = ToolTipType.SuperTip;

        }

        #endregion
        /// <summary>
        /// The last owner passed to MouseMoved, kept so the timer callback can hand it to
        /// MouseHover.
        /// </summary>
        Control _callbackOwner = null;
        const int HOVERINTERVAL = 30; // Hover mouse time interval in ms
        System.Timers.Timer _mouseHoverTimer = null;
        DateTime _lastMouseStopTime = default(DateTime);

        ToolTipController _toolTipController = null;

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// The last caption-area client point seen by MouseMoved. It is compared with the next
        /// report to detect a pause and is passed to MouseHover.
        /// </summary>
        private Point _lastMousePosition = Point.Empty;
        BlenderToggleButton _editButton = null;
        /// <summary>
        /// The most recently requested tooltip text. MouseHover compares against it so a visible
        /// hint with unchanged text is not shown again.
        /// </summary>
        string _lastToolTipText;


        /// <summary>
        /// The control shown in the expanded group body. LoadContext places it, and the edit toggle
        /// sets its Expanded.
        /// </summary>
        public abstract AdjustImageChannelImageControlBase FullBlenderControl { get; }
        /// <summary>
        /// Draws the rest of the caption. editButtonLeft is the x position DrawControl computes
        /// from the NavBar width and the edit button's width.
        /// </summary>
        public abstract void DrawInheritedControl(CustomDrawObjectEventArgs e, Rectangle bounds, int editButtonLeft);
    }
}
