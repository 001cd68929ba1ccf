/*
 * Paints the directional button as a filled shape with a white, centred caption. DrawContent fills
 * the background and picks gray when disabled or ActiveColor otherwise. It insets the shape and
 * shifts it further when pressed, then builds a rounded rectangle or a left- or right-pointing
 * arrow from the owner's Direction and fills it anti-aliased. For Forward, the shape is first
 * narrowed to fit the measured caption.
 */
namespace Solletra.Win.Controls
{
    using DevExpress.Utils.Drawing;
    using DevExpress.XtraEditors.Drawing;
    using DevExpress.XtraEditors.ViewInfo;
    using System;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;

    public class SnDirectionalUltraFlatButtonViewInfo : SimpleButtonViewInfo
    {
        public SnDirectionalUltraFlatButtonViewInfo(SnDirectionalUltraFlatButton owner)
			: base(owner) { }

        protected override EditorButtonPainter GetButtonPainter()
        {
            return new SnDirectionalUltraFlatButtonPainter(Owner as SnDirectionalUltraFlatButton, LookAndFeel);
        }
    }

    public class SnDirectionalUltraFlatButtonPainter : EditorButtonPainter
    {
        /// <summary>
        /// CornerDiameter and ButtonIndent are the corner arcs' diameter and the arrow tip's indent
        /// that the path builders below draw with.
        /// </summary>
        internal const int CornerDiameter = 6;
        internal const int ButtonIndent = 9;
        /// <summary>
        /// Space kept beside the caption when a Forward shape is narrowed to the caption's width.
        /// </summary>
        internal const int ButtonPadding = 15;

        private readonly SnDirectionalUltraFlatButton _owner;

        public SnDirectionalUltraFlatButtonPainter(SnDirectionalUltraFlatButton owner, DevExpress.LookAndFeel.UserLookAndFeel l) : base(l.Painter.Button)
        {
            this._owner = owner;
        }

        protected override void DrawContent(ObjectInfoArgs e)
        {
            EditorButtonObjectInfoArgs args = e as EditorButtonObjectInfoArgs;

            args.Cache.FillRectangle(args.Appearance.BackColor, e.Bounds);

            Color colorBrush;

            if ((args.State & DevExpress.Utils.Drawing.ObjectState.Disabled) == DevExpress.Utils.Drawing.ObjectState.Disabled)
            {
                colorBrush = Color.FromArgb(170, 170, 170);
            }
            else
            {
                colorBrush = SolletraWinConstants.ActiveColor;
            }

            Rectangle upperRectangle = e.Bounds;
            // The shape is inset by 3 on each side, then offset by 1, or by 2 when pressed. Bounds
            // (0,0,100,30) give (4,4,94,24) normally and (5,5,94,24) when pressed, so the shape
            // and caption shift while the button is held.
            upperRectangle.Inflate(-3, -3);
            Rectangle lowerRectangle = new Rectangle(
                _owner.Direction == SnButtonDirection.Backward ? e.Bounds.X + ButtonIndent: e.Bounds.X,
                e.Bounds.Y,
                _owner.Direction != SnButtonDirection.None ? e.Bounds.Width - (ButtonIndent + 1) : e.Bounds.Width - 1,
                e.Bounds.Height - 1);

            if ((args.State & DevExpress.Utils.Drawing.ObjectState.Pressed) == DevExpress.Utils.Drawing.ObjectState.Pressed)
            {
                upperRectangle.Offset(2, 2);
            }
            else
            {
                upperRectangle.Offset(1, 1);
            }

            lowerRectangle = upperRectangle;

            GraphicsPath path;

            switch (_owner.Direction)
            {
                case SnButtonDirection.Forward:

                    // The caption width is measured with ampersands removed, since they mark
                    // mnemonics rather than visible text, and rounded up to whole pixels.
                    Int32 captionLength = (int)Math.Ceiling(e.Graphics.MeasureString(args.Button.Caption.Replace("&", ""), args.Button.Appearance.Font).Width);
                    // calcWidth is the width beyond caption plus padding. With width 94 and
                    // caption 40, calcWidth is 39. If the remaining 55 is at least
                    // MinimumSize.Width, the shape becomes 55 wide and moves right by 100 - 55 -
                    // 15 = 30, to X 34.
                    Int32 calcWidth = lowerRectangle.Width - captionLength - ButtonPadding;

                    if (upperRectangle.Width - calcWidth >= _owner.MinimumSize.Width)
                    {
                        lowerRectangle.Width -= calcWidth;
                        upperRectangle.Width -= calcWidth;

                        int indent = e.Bounds.Width - upperRectangle.Width - ButtonPadding;

                        lowerRectangle.X += indent;
                        upperRectangle.X += indent;
                    }
                    else if (e.Bounds.Width != _owner.MinimumSize.Width)
                    {
                        // Reached when the caption-fit width would fall below MinimumSize.Width
                        // and the bounds are not exactly that width; the shape is then cut toward
                        // the minimum width. With bounds 100 and minimum 80: calcWidth 5, width
                        // 89, indent 100 - 89 - 10 = 1. At exactly the minimum width nothing is
                        // trimmed.
                        calcWidth = e.Bounds.Width - _owner.MinimumSize.Width - ButtonPadding;

                        lowerRectangle.Width -= calcWidth;
                        upperRectangle.Width -= calcWidth;

                        int indent = e.Bounds.Width - upperRectangle.Width - (ButtonIndent + 1);

                        lowerRectangle.X += indent;
                        upperRectangle.X += indent;
                    }

                    path = this.GetForwardPath(upperRectangle);

                    // The caption area is narrowed by ButtonIndent on both sides so the text stays
                    // clear of the tip.
                    lowerRectangle.Inflate(-ButtonIndent, 0);

                    break;

                case SnButtonDirection.Backward:

                    path = this.GetBackwardPath(upperRectangle);

                    // Inflate then Offset moves the caption's left edge in by twice ButtonIndent
                    // and keeps its right edge, which leaves the left-side tip free of text.
                    lowerRectangle.Inflate(-ButtonIndent, 0);
                    lowerRectangle.Offset(ButtonIndent, 0);

                    break;

                default:

                    path = this.GetNormalPath(upperRectangle);

                    break;
            }

            // Anti-aliasing smooths the corner arcs and the diagonal tip edges.
            args.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            args.Graphics.FillPath(new SolidBrush(colorBrush), path);

            // The caption is centred horizontally and drawn in white. The hotkey prefix is
            // switched for this draw and restored after it.
            StringFormat printFormat = args.Appearance.GetStringFormat();
            printFormat.Alignment = StringAlignment.Center;
            System.Drawing.Text.HotkeyPrefix defaultPrefix = printFormat.HotkeyPrefix;
            printFormat.HotkeyPrefix = args.ShowHotKeyPrefix
                ? System.Drawing.Text.HotkeyPrefix.Show
                : System.Drawing.Text.HotkeyPrefix.Hide;

            ButtonPainter.DrawCaption(args, args.Button.Caption, args.Appearance.Font, Brushes.White,
                lowerRectangle, printFormat);

           printFormat.HotkeyPrefix = defaultPrefix;
        }

        /// <summary>
        /// Rounded rectangle: four 90-degree corner arcs of diameter CornerDiameter, clockwise from
        /// the top left. The path joins them with straight edges, and FillPath closes the figure.
        /// </summary>
        private GraphicsPath GetNormalPath(Rectangle rect)
        {
            GraphicsPath path = new GraphicsPath();
            path.AddArc(rect.X, rect.Y, CornerDiameter, CornerDiameter, 180, 90);
            path.AddArc(rect.X + rect.Width - CornerDiameter, rect.Y, CornerDiameter, CornerDiameter, 270, 90);
            path.AddArc(rect.X + rect.Width - CornerDiameter, rect.Y + rect.Height - CornerDiameter, CornerDiameter, CornerDiameter, 0, 90);
            path.AddArc(rect.X, rect.Y + rect.Height - CornerDiameter, CornerDiameter, CornerDiameter, 90, 90);
            return path;
        }

        /// <summary>
        /// Right-pointing shape. It has round left corners and, at top and bottom, a 45-degree arc
        /// set ButtonIndent in from the right. A 90-degree arc from 315 to 45 degrees at the right
        /// edge, near the vertical middle, forms the tip.
        /// </summary>
        private GraphicsPath GetForwardPath(Rectangle rect)
        {
            GraphicsPath path = new GraphicsPath();
            path.AddArc(rect.X, rect.Y, CornerDiameter, CornerDiameter, 180, 90);
            path.AddArc(rect.X + rect.Width - CornerDiameter - ButtonIndent, rect.Y, CornerDiameter, CornerDiameter, 270, 45);
            path.AddArc(rect.X + rect.Width - CornerDiameter, (rect.Y + rect.Height) / 2, CornerDiameter, CornerDiameter, 315, 90);
            path.AddArc(rect.X + rect.Width - CornerDiameter - ButtonIndent, rect.Y + rect.Height - CornerDiameter, CornerDiameter, CornerDiameter, 45, 45);
            path.AddArc(rect.X, rect.Y + rect.Height - CornerDiameter, CornerDiameter, CornerDiameter, 90, 90);
            return path;
        }

        /// <summary>
        /// Mirror of the forward shape, traced from the bottom-right corner. The stepped-in arcs
        /// sit ButtonIndent from the left, and the tip arc runs from 135 to 225 degrees on the left
        /// edge.
        /// </summary>
        private GraphicsPath GetBackwardPath(Rectangle rect)
        {
            GraphicsPath path = new GraphicsPath();
            path.AddArc(rect.X + rect.Width - CornerDiameter, rect.Y + rect.Height - CornerDiameter, CornerDiameter, CornerDiameter, 0, 90);
            path.AddArc(rect.X + ButtonIndent, rect.Y + rect.Height - CornerDiameter, CornerDiameter, CornerDiameter, 90, 45);
            path.AddArc(rect.X, (rect.Y + rect.Height) / 2, CornerDiameter, CornerDiameter, 135, 90);
            path.AddArc(rect.X + ButtonIndent, rect.Y, CornerDiameter, CornerDiameter, 225, 45);
            path.AddArc(rect.X + rect.Width - CornerDiameter, rect.Y, CornerDiameter, CornerDiameter, 270, 90);
            return path;
        }
    }
}
