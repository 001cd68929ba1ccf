/*
 * Paints a rounded, vertically graded button onto a caller-supplied Graphics and tests points
 * against its bounds. The caller sets Location, Size, Text, Font and colours, then calls Draw with
 * the current pressed and hover state on each repaint. Draw fills and outlines the shape, then
 * centres the text inside it. ContainsPoint and DrawText use the cached ButtonRectangle, which
 * only the Size and Location setters rebuild, so both follow the last assigned position and size.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using Solletra.Drawing;

namespace Solletra.IncuCyte.Drawing.Controls
{
    public class FancyButton
    {
        SizeF _size = new SizeF(50, 25);
        PointF _location = new PointF(0, 0);


        public FancyButton()
        {
            GradientTop = Color.FromArgb(255, 44, 85, 177);
            GradientBottom = Color.FromArgb(255, 153, 198, 241);
            this.Font = new Font(FontFamily.GenericSansSerif, 8);
            this.ForeColor = Color.Black;
            Text = "";
        }

        public Color GradientTop { get; set; }

        public Color GradientBottom { get; set; }

        public SizeF Size
        {
            get
            {
                return _size;
            }
            set
            {
                _size = value;
                // Keeps the cached rectangle used by DrawText and ContainsPoint in step with the
                // new size.
                ButtonRectangle = new RectangleF(Location, Size);
            }
        }

        public PointF Location
        {
            get { return _location; }
            set { _location = value; ButtonRectangle = new RectangleF(Location, Size); }
        }

        public string Text { get; set; }

        public Font Font { get; set; }

        public Color ForeColor { get; set; }

        public void Draw(Graphics g, bool buttonPressed, bool hovered)
        {

            RectangleF buttonRectangle = new RectangleF(Location, Size);

            //A buffer for the button so it has enough room to draw
            Single rectWidthModifier = 1;
            Color gradTop = GradientTop;
            Color gradBottom = GradientBottom;
            Color borderC = GradientTop;

            SnTrace.WriteLine("Hovered = {0} : Button Pressed = {1}".FormatSafe(hovered, buttonPressed));

            // Only hover changes the look. Hovered and pressed gives a black border, and hovered
            // but not pressed swaps the two gradient colours. When not hovered, the pressed flag
            // has no effect.
            if (hovered == true)
            {
                if (buttonPressed == true)
                {
                    borderC = Color.Black;
                }
                else
                {
                    gradTop = GradientBottom;
                    gradBottom = GradientTop;
                }
            }

            //Draw the main button
            using (LinearGradientBrush brushY = new LinearGradientBrush(buttonRectangle, gradTop, gradBottom, LinearGradientMode.Vertical))
            {
                GraphicsHelper.FillRoundedRectangle(g, brushY, buttonRectangle, 2);
            }

            //draw the border
            using (Pen borderPen = new Pen(borderC, rectWidthModifier))
            {
                GraphicsHelper.DrawRoundedRectangle(g, borderPen, buttonRectangle, 2);
            }

            //Draw Text
            DrawText(g);
        }

        /// <summary>
        /// Centres Text in ButtonRectangle. With a 50-wide rectangle and 30-wide text, textX is (50
        /// - 30) / 2 = 10. Text wider than the button gives a negative offset, which is clamped to
        /// 0 so the text starts at the left edge.
        /// </summary>
        void DrawText(Graphics g)
        {
            RectangleF buttonRectangle = ButtonRectangle;
            SizeF textSize = g.MeasureString(Text, Font);

            Single textX = (buttonRectangle.Width - textSize.Width) / 2;
            Single textY = (buttonRectangle.Height - textSize.Height) / 2;

            //Ensure that text X and Y are not negative
            textX = textX < 0 ? 0 : textX;
            textY = textY < 0 ? 0 : textY;

            Single textXCenter = buttonRectangle.X + textX;
            Single textYCenter = buttonRectangle.Y + textY;

            // The caller's clip is saved and put back afterwards, so overlong text is cut at the
            // button edges without limiting later drawing on the same Graphics.
            Region oldClip = g.Clip;
            g.Clip = new Region(buttonRectangle);

            using (Brush textBrush = new SolidBrush(ForeColor))
            {
                g.DrawString(Text, Font, textBrush, new PointF(textXCenter, textYCenter));
            }

            g.Clip = oldClip;
        }

        private RectangleF ButtonRectangle { get; set; }

        public bool ContainsPoint(PointF pt)
        {
            return ButtonRectangle.Contains(pt);
        }
    }
}
