/*
 * Hides itself at run time and instead paints a message dialog onto a Graphics supplied by the
 * caller, who can also drag it by forwarding mouse events. DrawDialog optionally centres the
 * control in the visible clip area. It then fills and outlines the control's bounds, mapped into
 * its parent's client coordinates, and draws the message centred over the message panel's bounds.
 * The brushes and string format are built on first draw, cached and disposed with the control. The
 * mouse handlers share a drag flag and offset so that Location follows the pointer.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Message = System.Windows.Forms.Message;

namespace Solletra.IncuCyte.Win.Controls
{
    public class OverlayWindow : IcControlBase
    {
        #region Fields and Properties

        /// <summary>
        /// Holds every lazily created GDI object so Dispose can release them together.
        /// </summary>
        private readonly List<IDisposable> _drawingDisposables = new List<IDisposable>();
        private StringFormat _dialogStringFormat;
        private SolidBrush _dialogTextBrush;
        private SolidBrush _dialogBrush;
        /// <summary>
        /// Fill alpha from 0 (transparent) to 255 (opaque); it is read only once, when DialogBrush
        /// is first built.
        /// </summary>
        private int _dialogBackColorAlpha = 225;
        private bool _mouseDown;
        /// <summary>
        /// Pointer position minus Location at the moment of a left press, kept while dragging.
        /// </summary>
        private Size _mouseOffset = Size.Empty;
        private IContainer components;
        private PanelControl _dialogPanel;
        private PanelControl _messagePanel;
        private LabelControl _messageLbl;

        #endregion

        public OverlayWindow()
        {
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (DesignMode)
            {
                return;
            }

            // The real control never shows; its look is reproduced through DrawDialog.
            Visible = false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                components?.Dispose();
                _drawingDisposables.ForEach(d => d.Dispose());
            }

            base.Dispose(disposing);
        }

        #region Properties
        [DefaultValue("<Message>")]
        [Description("The message text to display")]
        [Editor("System.ComponentModel.Design.MultilineStringEditor, System.Design", "System.Drawing.Design.UITypeEditor")]
        public string Message
        {
            get => _messageLbl.Text;
            set => _messageLbl.Text = value;
        }

        [DefaultValue(typeof(Font), "Segoe UI, 9pt")]
        [Description("The font of the message text")]
        public Font MessageFont
        {
            get => _messageLbl.Font;
            set => _messageLbl.Font = value;
        }

        [DefaultValue(typeof(Color), "LightGoldenrodYellow")]
        [Description("The back color of the dialog")]
        public Color DialogBackColor
        {
            get => _dialogPanel.BackColor;
            set => _dialogPanel.BackColor = value;
        }

        [DefaultValue(225)]
        [Description("The transparency level of the back color of the dialog")]
        public int DialogBackColorAlpha
        {
            get => _dialogBackColorAlpha;
            set => _dialogBackColorAlpha = value;
        }

        [DefaultValue(typeof(Color), "ControlText")]
        [Description("The color of the title and message text")]
        public Color TextColor
        {
            get => _messageLbl.ForeColor;
            set => _messageLbl.ForeColor = value;
        }
        #endregion

        #region Public Methods

        public void DrawDialog(Graphics g, bool moveToCenter = true)
        {
            if (moveToCenter)
            {
                // Centring sets Location, which the bounds calculation below reads, so it must
                // come first.
                MoveDialogToCenter(g);
            }

            var rect = GetDialogOffsetControlBounds(this);

            g.FillRectangle(DialogBrush, rect);
            g.DrawRectangle(Pens.Black, rect);
            PaintMessage(g);
        }

        private void MoveDialogToCenter(Graphics g)
        {
            var c = g.VisibleClipBounds.Center();

            // Example: visible clip 800x600 gives a centre of (400,300); with Width 356 and Height
            // 37, x = 400-178 = 222 and y = 300-18 = 282 (integer division).
            var x = (int) c.X - Width / 2;
            var y = (int) c.Y - Height / 2;
            Location = new Point(x, y);
        }

        private void PaintMessage(Graphics graphics)
        {
            var rect = GetDialogOffsetControlBounds(_messagePanel);
            graphics.DrawString(Message, MessageFont, DialogTextBrush, rect, DialogStringFormat);
        }

        /// <summary>
        /// Maps a control's rectangle into the client coordinates of this control's parent, via
        /// screen coordinates. For this control itself the result equals Bounds. It returns an
        /// empty rectangle when either parent is missing.
        /// </summary>
        private Rectangle GetDialogOffsetControlBounds(Control c)
        {
            if (c.Parent == null || Parent == null)
            {
                return Rectangle.Empty;
            }

            var p = c.Parent.PointToScreen(c.Location);

            return new Rectangle(Parent.PointToClient(p), c.Size);
        }

        private StringFormat DialogStringFormat
        {
            get
            {
                if (_dialogStringFormat == null)
                {
                    _dialogStringFormat = new StringFormat
                    {
                        Alignment = StringAlignment.Center,
                        LineAlignment = StringAlignment.Center
                    };
                    _drawingDisposables.Add(_dialogStringFormat);
                }

                return _dialogStringFormat;
            }
        }

        private SolidBrush DialogTextBrush
        {
            get
            {
                if (_dialogTextBrush == null)
                {
                    // The colour is captured once, so later TextColor changes do not reach this
                    // cached brush.
                    _dialogTextBrush = new SolidBrush(TextColor);
                    _drawingDisposables.Add(_dialogTextBrush);
                }

                return _dialogTextBrush;
            }
        }

        private SolidBrush DialogBrush
        {
            get
            {
                if (_dialogBrush == null)
                {
                    // Uses DialogBackColor and DialogBackColorAlpha as they stand on first use;
                    // the brush is not rebuilt afterwards.
                    _dialogBrush = new SolidBrush(Color.FromArgb(DialogBackColorAlpha, DialogBackColor));
                    _drawingDisposables.Add(_dialogBrush);
                }

                return _dialogBrush;
            }
        }

        public void HandleMouseDown(MouseButtons button, Point p)
        {
            // Bounds are in parent coordinates, so p must be given in the parent's client
            // coordinates. Example: Location (222,282) and a left press at (240,290) start a drag
            // with offset (18,8).
            _mouseDown = button == MouseButtons.Left && Bounds.Contains(p);

            if (_mouseDown)
            {
                _mouseOffset = new Size(p.X - Location.X, p.Y - Location.Y);
            }
        }

        public void HandleMouseUp(MouseButtons button, Point p)
        {
            // Releasing any button ends the drag; a new drag needs a new left press.
            _mouseDown = false;
            _mouseOffset = Size.Empty;
        }

        public void HandleMouseMove(MouseButtons button, Point p)
        {
            if (_mouseDown)
            {
                // Example: with offset (18,8), a pointer at (300,310) moves Location to (282,302),
                // keeping the grab point under the cursor.
                var newLocation = Point.Subtract(p, _mouseOffset);
                Location = newLocation;
            }
        }
        #endregion

        /// <summary>
        /// The message panel fills the dialog panel, which fills the control, so PaintMessage's
        /// text rectangle covers the whole dialog.
        /// </summary>
        protected override void InitializeComponent()
        {
            _dialogPanel = new PanelControl();
            _messagePanel = new PanelControl();
            _messageLbl = new LabelControl();
            _dialogPanel.SuspendLayout();
            _messagePanel.SuspendLayout();
            SuspendLayout();
            // 
            // _dialogPanel
            // 
            _dialogPanel.BackColor = Color.LightGoldenrodYellow;
            _dialogPanel.Controls.Add(_messagePanel);
            _dialogPanel.Dock = DockStyle.Fill;
            _dialogPanel.Location = new Point(0, 0);
            _dialogPanel.Name = "_dialogPanel";
            _dialogPanel.Size = new Size(356, 37);
            _dialogPanel.TabIndex = 6;
            // 
            // _messagePanel
            // 
            _messagePanel.Controls.Add(_messageLbl);
            _messagePanel.Dock = DockStyle.Fill;
            _messagePanel.Location = new Point(0, 0);
            _messagePanel.Name = "_messagePanel";
            _messagePanel.Size = new Size(356, 37);
            _messagePanel.TabIndex = 2;
            // 
            // _messageLbl
            // 
            _messageLbl.Appearance.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            _messageLbl.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            _messageLbl.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            _messageLbl.AutoSizeMode = LabelAutoSizeMode.Horizontal;
            _messageLbl.Location = new Point(135, 9);
            _messageLbl.Name = "_messageLbl";
            _messageLbl.Size = new Size(87, 18);
            _messageLbl.TabIndex = 0;
            _messageLbl.Text = "<Message>";
            // 
            // OverlayWindow
            // 
            AutoScaleMode = AutoScaleMode.None;
            Controls.Add(_dialogPanel);
            Name = "OverlayWindow";
            Size = new Size(356, 37);
            _dialogPanel.ResumeLayout(false);
            _messagePanel.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
