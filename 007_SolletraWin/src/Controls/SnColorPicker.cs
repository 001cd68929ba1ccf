/*
 * Draws a color swatch as a dark, half-transparent ring around a disc of the current color, and
 * lets the user change that color through a dialog on click. Whenever Color is set, the swatch is
 * redrawn into a 200x200 bitmap. OnPaint then stretches that bitmap over the client area, so the
 * swatch scales with the control. ColorChanged is raised only when the user confirms the dialog,
 * not when Color is set from code.
 */
using Solletra.Win.Forms;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Solletra.Win.Controls
{
    public partial class SnColorPicker : UserControl
    {
        /// <summary>
        /// Starts with an empty handler so Invoke can be called without a null check.
        /// </summary>
        public event Action ColorChanged = () => { };

        private Color _color;
        private Image _colorPickerImg;
    
        private SnColorDialog _colorDialog = new SnColorDialog();

        public SnColorPicker()
            : base()
        {
            InitializeComponent();
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.Selectable, true);
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.BackColor = Color.Transparent;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            DrawImage();
        }

        public Color Color
        {
            get { return _color; }
            set
            {
                _color = value;
                DrawImage();
                this.Invalidate();
            }
        }

        private void DrawImage()
        {
            // The bitmap always has a fixed size and is scaled in OnPaint, so the ring proportions
            // stay the same at any control size.
            _colorPickerImg = new Bitmap(200, 200);
            RectangleF rectF = new RectangleF(0, 0, _colorPickerImg.Width, _colorPickerImg.Height);

            using (Graphics graphics = Graphics.FromImage(_colorPickerImg))
            using (SolidBrush brush = new SolidBrush(Color.FromArgb(125, Color.Black)))
            using (SolidBrush midBrush = new SolidBrush(Color))
            {
                // For the 200x200 bitmap, the outer ellipse spans 4..196 (192 wide). Shrinking by
                // 27 more gives an inner disc spanning 31..169 (138 wide), which leaves a 27 px
                // dark ring.
                rectF.Inflate(-4, -4);
                graphics.FillEllipse(brush, rectF);
                rectF.Inflate(-27, -27);
                graphics.FillEllipse(midBrush, rectF);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            // Stays null until OnLoad runs or Color is first set, and nothing is painted until
            // then.
            if (_colorPickerImg == null)
            {
                return;
            }

            e.Graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
            e.Graphics.DrawImage(_colorPickerImg, this.ClientRectangle);
        }
        
        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);

            // An empty color is not passed as the default, so the dialog keeps its own default for
            // an unset picker.
            if (Color != Color.Empty)
            {
                _colorDialog.DefaultColor = Color;
            }

            if(_colorDialog.ShowColorDialog(this, Color) != DialogResult.OK)
            {
                return;
            }
            
            // Going through the Color setter rebuilds the swatch bitmap before listeners are told
            // about the change.
            Color = _colorDialog.Color;
            Invalidate();
            ColorChanged.Invoke();
        }
    }
}
