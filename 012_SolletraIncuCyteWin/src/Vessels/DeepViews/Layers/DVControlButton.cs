/*
 * Draws an image button inside a scrollable deep-view control instead of being a control itself.
 * It subscribes to the host's mouse and focus events, tracks hover and press state, and asks the
 * host to repaint. A left click inside Bounds only sets a flag and invalidates the host. The
 * host's paint pass must then call Paint, which plays a short click animation and raises
 * ButtonClicked before drawing the button. Dispose must be called to detach the handlers from the
 * host.
 */
namespace Solletra.IncuCyte.Win.Vessels.DeepViews.Layers
{
    using System;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Drawing.Imaging;
    using System.Linq;
    using System.Windows.Forms;
    using System.Threading;
    using Solletra.IncuCyte.Win.VesselViewing.DeepViews;

    public class DVControlButton
    {
        #region Fields
        /// <summary>
        /// Set by an enabled left click inside Bounds, and consumed and cleared by the next Paint.
        /// </summary>
        private bool _clicked = false;
        private bool _isHovered = false;
        private bool _isPressed = false;

        private TextureBrush _mouseOverBrush;
        private TextureBrush _defaultBrush;
        private TextureBrush _disabledBrush;

        private ScrollableDeepViewControl _dvControl;
	    private DeepViewUIState _uiState;
	    #endregion
        #region Constructors
        /// <summary>
        /// Starts with a gray placeholder image. No texture brushes exist until SetImages is
        /// called.
        /// </summary>
        public DVControlButton(ScrollableDeepViewControl dvControl)
        {
            _dvControl = dvControl;
            InitDefaults();
            InitEvents();
        }
        #endregion

        #region Properties
        /// <summary>
        /// An auto-property that starts false, so the button ignores clicks and paints in its
        /// disabled state until a caller enables it.
        /// </summary>
        public bool Enabled { get; set; }
        #endregion
        #region Methods
        private void InitDefaults()
        {
            // One 10x10 gray bitmap fills all three image slots, so Size is 10x10 until SetImages
            // supplies another DefaultImage.
            Location = new Point(3, 3);
            var defaultImage = new Bitmap(10, 10);
            Graphics.FromImage(defaultImage).FillRectangle(Brushes.Gray, 0, 0, 10, 10);
            var hoveredImage = defaultImage;
            DisabledImage = defaultImage;
            DefaultImage = defaultImage;
            HoveredImage = hoveredImage;
        }

        public Point Location { get; set; }

        /// <summary>
        /// Size follows DefaultImage, so hit testing through Bounds changes whenever a differently
        /// sized default image is set.
        /// </summary>
        public Size Size { get { return DefaultImage.Size; } }

        public Rectangle Bounds
        {
            get { return new Rectangle(Location, Size); }
        }

        private void InitEvents()
        {
            // All hover, press and click state comes from these host events. The host's event
            // lists keep this instance reachable until Dispose removes the handlers.
            _dvControl.LostFocus += _dvControl_LostFocus;
            _dvControl.MouseLeave += _dvControl_MouseLeave;
            _dvControl.MouseClick += _dvControl_MouseClick;
            _dvControl.MouseUp += _dvControl_MouseUp;
            _dvControl.MouseMove += _dvControl_MouseMove;
            _dvControl.MouseDown += _dvControl_MouseDown;
        }

        /// <summary>
        /// Losing focus or the pointer leaving the host clears both states, so the button does not
        /// stay highlighted.
        /// </summary>
        void _dvControl_LostFocus(object sender, EventArgs e)
        {
            IsHovered = false;
            IsPressed = false;
        }

        void _dvControl_MouseLeave(object sender, EventArgs e)
        {
            IsHovered = false;
            IsPressed = false;
        }

        void _dvControl_MouseClick(object sender, MouseEventArgs e)
        {
            // The click is only recorded here. The work runs in Paint, which the Invalidate call
            // triggers.
            if (Enabled && e.Button == MouseButtons.Left)
            {
                if (Bounds.Contains(e.Location))
                {
                    _clicked = true;
                    _dvControl.Invalidate();
                }
            }
        }

        void _dvControl_MouseUp(object sender, MouseEventArgs e)
        {
            IsPressed = false;
        }

        void _dvControl_MouseDown(object sender, MouseEventArgs e)
        {
            // Recomputed on every mouse down, so a right button or a press outside Bounds leaves
            // the button unpressed.
            IsPressed = (e.Button == MouseButtons.Left) && Bounds.Contains(e.Location);
        }

        void _dvControl_MouseMove(object sender, MouseEventArgs e)
        {
            // Evaluated on every move over the host. The setter invalidates only when the value
            // actually changes.
            IsHovered = Bounds.Contains(e.Location);
        }

        public void Dispose()
        {
            if (_defaultBrush != null)
                _defaultBrush.Dispose();
            if (_mouseOverBrush != null)
                _mouseOverBrush.Dispose();
            _dvControl.LostFocus -= _dvControl_LostFocus;
            _dvControl.MouseLeave -= _dvControl_MouseLeave;
            _dvControl.MouseClick -= _dvControl_MouseClick;
            _dvControl.MouseUp -= _dvControl_MouseUp;
            _dvControl.MouseMove -= _dvControl_MouseMove;
            _dvControl.MouseDown -= _dvControl_MouseDown;
        }

        /// <summary>
        /// Disposes any earlier brushes before building new ones, so repeated SetImages calls do
        /// not pile up GDI objects. All three brushes use a rectangle sized from DefaultImage.
        /// </summary>
        private void InitBrushes()
        {
            if (_defaultBrush != null)
                _defaultBrush.Dispose();
            if (_mouseOverBrush != null)
                _mouseOverBrush.Dispose();
            if (_disabledBrush != null)
                _disabledBrush.Dispose();

            // Keeps RGB unchanged and halves alpha, so an opaque pixel (alpha 255) becomes about
            // 128. This matrix is applied to the default and disabled brushes but not to the
            // hovered one.
            ColorMatrix matrix = new ColorMatrix(new float[][]
                                                     {
                                                         new float[] {1, 0, 0, 0, 0},
                                                         new float[] {0, 1, 0, 0, 0},
                                                         new float[] {0, 0, 1, 0, 0},
                                                         new float[] {0, 0, 0, 0.5f, 0},
                                                         new float[] {0, 0, 0, 0, 1},
                                                     });

            ImageAttributes imageAttributes = new ImageAttributes();

            imageAttributes.SetColorMatrix(matrix, ColorMatrixFlag.Default, ColorAdjustType.Bitmap);

            Rectangle rect = new Rectangle(0, 0, DefaultImage.Size.Width, DefaultImage.Size.Height);
            _defaultBrush = new TextureBrush(DefaultImage, rect, imageAttributes);
            _mouseOverBrush = new TextureBrush(HoveredImage, rect);
            _disabledBrush = new TextureBrush(DisabledImage, rect, imageAttributes);
        }

        private bool IsHovered
        {
            get
            {
                return _isHovered;
            }

            set
            {
                bool mustInvalidate = (value != _isHovered);
                _isHovered = value;
                if (mustInvalidate == true)
                    _dvControl.Invalidate();
            }
        }

        private bool IsPressed
        {
            get
            {
                return _isPressed;
            }
            set
            {
                bool mustInvalidate = (value != _isHovered);
                _isPressed = value;
                if (mustInvalidate == true)
                    _dvControl.Invalidate();
            }
        }

        /// <summary>
        /// The parameter DisabledImage hides the property of the same name, which is why the
        /// property is set through this.
        /// </summary>
        public void SetImages(Image hoveredImage, Image defaultImage, Image DisabledImage)
        {
            HoveredImage = hoveredImage;
            DefaultImage = defaultImage;
            this.DisabledImage = DisabledImage;
            InitBrushes();
        }

        public Image HoveredImage { get; private set; }
        public Image DefaultImage { get; private set; }
        public Image DisabledImage { get; private set; }

        public event Action ButtonClicked = () => { };

        /// <summary>
        /// Resets the transform so the button draws in device coordinates, then restores it so the
        /// host's later drawing keeps its own transform. A pending click is cleared before the
        /// animation and ButtonClicked run, so a repaint requested by a handler does not replay it.
        /// Disabled takes priority, then hovered or pressed, then normal.
        /// </summary>
        public void Paint(Graphics g)
        {
            Matrix transform = g.Transform;

            g.ResetTransform();

            if (_clicked)
            {
                _clicked = false;
                _isPressed = false;
                DoClickAnimation(g);
                ButtonClicked();
            }

            if (!Enabled)
                ButtonRenderer.DrawButton(g, Bounds, DisabledImage, Bounds, false, System.Windows.Forms.VisualStyles.PushButtonState.Disabled);
            else if (_isHovered || _isPressed)
                ButtonRenderer.DrawButton(g, Bounds, HoveredImage, Bounds, false, System.Windows.Forms.VisualStyles.PushButtonState.Hot);
            else
            {
                // Only the normal state paints the host's background under the button first.
                ButtonRenderer.DrawParentBackground(g, Bounds, _dvControl);
                ButtonRenderer.DrawButton(g, Bounds, DefaultImage, Bounds, false, System.Windows.Forms.VisualStyles.PushButtonState.Normal);
            }

            g.Transform = transform;
        }

        /// <summary>
        /// Fills semi-transparent black circles around Bounds.Center(), doubling the radius from 1
        /// while it stays below half the smaller side, with a 33 ms Thread.Sleep before each
        /// circle. For the 10x10 placeholder the limit is 5, so radii 1, 2 and 4 are drawn, taking
        /// about 99 ms inside the paint call.
        /// </summary>
        private void DoClickAnimation(Graphics g)
        {
            var center = Bounds.Center();
            int waitTime = 33;
            int maxRadius = Math.Min(Size.Width, Size.Height);
            using (SolidBrush b = new SolidBrush(Color.FromArgb(125, Color.Black)))
            {
                for (int r = 1; r < maxRadius / 2; r *= 2)
                {
                    Thread.Sleep(waitTime);

                    g.FillEllipse(b, new RectangleF(center.X - r, center.Y - r, r * 2, r * 2));
                }
            }
        }
        #endregion

        public void LoadContext(DeepViewUIState uIState)
        {
            _uiState = uIState;
        }
    }
}
