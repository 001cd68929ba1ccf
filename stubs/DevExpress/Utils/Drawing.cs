// Stand-in for DevExpress.Utils.Drawing: the painter pipeline (info args, painters, graphics cache)
// that this stand-in's custom-drawn controls paint through, on System.Drawing.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace DevExpress.Utils.Drawing
{
    /// <summary>
    /// Paints controls through GraphicsCache, which wraps a Graphics and keeps one brush and one
    /// pen per colour until it is disposed. The static ObjectPainter.DrawObject stores the cache in
    /// the info args before the painter's own DrawObject reads it. The painters here draw flat
    /// System.Drawing and TextRenderer shapes and ignore any skin or look and feel, unlike
    /// DevExpress, whose painters draw the active skin.
    /// </summary>
    [Flags]
    public enum ObjectState { Normal = 0, Hot = 1, Pressed = 2, Disabled = 4, Selected = 8 }

    public enum ItemLocation { Default, Left, Top, Right, Bottom }

    public enum ItemHorizontalAlignment { Default, Left, Center, Right }

    /// <summary>Wraps a Graphics and caches the brushes drawn with it.</summary>
    public class GraphicsCache : IDisposable
    {
        private readonly Dictionary<Color, SolidBrush> _brushes = new Dictionary<Color, SolidBrush>();
        private readonly Dictionary<Color, Pen> _pens = new Dictionary<Color, Pen>();

        public GraphicsCache(Graphics graphics)
        {
            Graphics = graphics;
        }

        public GraphicsCache(System.Windows.Forms.PaintEventArgs e) : this(e.Graphics) { }

        public Graphics Graphics { get; }

        public Brush GetSolidBrush(Color color)
        {
            if (!_brushes.TryGetValue(color, out SolidBrush brush))
                _brushes[color] = brush = new SolidBrush(color);
            return brush;
        }

        public Pen GetPen(Color color)
        {
            if (!_pens.TryGetValue(color, out Pen pen))
                _pens[color] = pen = new Pen(color);
            return pen;
        }

        public void FillRectangle(Color color, Rectangle bounds) => Graphics.FillRectangle(GetSolidBrush(color), bounds);

        public void FillRectangle(Brush brush, Rectangle bounds) => Graphics.FillRectangle(brush, bounds);
        public void FillRectangle(Brush brush, RectangleF bounds) => Graphics.FillRectangle(brush, bounds);

        public void DrawRectangle(Pen pen, Rectangle bounds) => Graphics.DrawRectangle(pen, bounds);

        public void DrawString(string text, Font font, Brush brush, Rectangle bounds, StringFormat format)
            => Graphics.DrawString(text ?? string.Empty, font, brush, bounds, format);

        public void DrawString(string text, Font font, Brush brush, Rectangle bounds)
            => Graphics.DrawString(text ?? string.Empty, font, brush, bounds);

        public void DrawImage(Image image, Rectangle bounds) => Graphics.DrawImage(image, bounds);

        public SizeF CalcTextSize(string text, Font font) => Graphics.MeasureString(text ?? string.Empty, font);

        public void Dispose()
        {
            foreach (var brush in _brushes.Values)
                brush.Dispose();
            _brushes.Clear();
            foreach (var pen in _pens.Values)
                pen.Dispose();
            _pens.Clear();
        }
    }

    public class ObjectInfoArgs
    {
        public ObjectInfoArgs() { }

        public ObjectInfoArgs(GraphicsCache cache, Rectangle bounds, ObjectState state)
        {
            Cache = cache;
            Bounds = bounds;
            State = state;
        }

        public GraphicsCache Cache { get; set; }
        public Graphics Graphics => Cache?.Graphics;
        public Rectangle Bounds { get; set; }
        public ObjectState State { get; set; }
    }

    /// <summary>Draws one kind of object into the bounds of its info args.</summary>
    public class ObjectPainter
    {
        public static void DrawObject(GraphicsCache cache, ObjectPainter painter, ObjectInfoArgs e)
        {
            e.Cache = cache;
            painter.DrawObject(e);
        }

        public virtual void DrawObject(ObjectInfoArgs e) { }

        public virtual Rectangle GetObjectClientRectangle(ObjectInfoArgs e) => e.Bounds;

        public virtual Rectangle CalcBoundsByClientRectangle(ObjectInfoArgs e, Rectangle client) => client;

        public virtual Size CalcObjectMinBounds(ObjectInfoArgs e) => Size.Empty;
    }

    /// <summary>Draws a flat button face (back colour and a one pixel border by state) and its caption.</summary>
    public class ButtonObjectPainter : ObjectPainter
    {
        private const int BorderWidth = 2;

        /// <summary>
        /// Only the Pressed and Hot flags change the face, and Disabled and Selected draw as
        /// Normal. No caption is drawn unless DrawCaption is called. DevExpress, by contrast, draws
        /// disabled buttons differently in the current style.
        /// </summary>
        public override void DrawObject(ObjectInfoArgs e)
        {
            Color back = SystemColors.Control;
            if ((e.State & ObjectState.Pressed) != 0)
                back = SystemColors.ControlDark;
            else if ((e.State & ObjectState.Hot) != 0)
                back = SystemColors.ControlLight;
            e.Cache.FillRectangle(back, e.Bounds);
            var border = e.Bounds;
            border.Width -= 1;
            border.Height -= 1;
            e.Graphics.DrawRectangle(SystemPens.ControlDark, border);
        }

        public override Rectangle GetObjectClientRectangle(ObjectInfoArgs e)
        {
            var r = e.Bounds;
            r.Inflate(-BorderWidth, -BorderWidth);
            return r;
        }

        public override Rectangle CalcBoundsByClientRectangle(ObjectInfoArgs e, Rectangle client)
        {
            client.Inflate(BorderWidth, BorderWidth);
            return client;
        }

        public virtual void DrawCaption(ObjectInfoArgs e, string caption, Font font, Brush foreBrush, Rectangle bounds, StringFormat format)
        {
            if (string.IsNullOrEmpty(caption) || bounds.Width <= 0 || bounds.Height <= 0)
                return;
            e.Graphics.DrawString(caption, font, foreBrush, bounds, format);
        }
    }

    /// <summary>
    /// Arranges two contents (an image and a text) side by side or one above the other inside
    /// given bounds.
    /// </summary>
    public class Items2Panel
    {
        public ItemLocation Content1Location { get; set; } = ItemLocation.Left;
        public ItemHorizontalAlignment Content1HorizontalAlignment { get; set; }
        public int HorizontalIndent { get; set; } = 3;
        public int VerticalIndent { get; set; } = 3;

        private bool Horizontal => Content1Location == ItemLocation.Default || Content1Location == ItemLocation.Left || Content1Location == ItemLocation.Right;

        public Size CalcBestSize(Size content1, Size content2)
        {
            bool both = !content1.IsEmpty && !content2.IsEmpty;
            if (Horizontal)
                return new Size(content1.Width + content2.Width + (both ? HorizontalIndent : 0), Math.Max(content1.Height, content2.Height));
            return new Size(Math.Max(content1.Width, content2.Width), content1.Height + content2.Height + (both ? VerticalIndent : 0));
        }

        public void ArrangeItems(Rectangle bounds, Size content1, Size content2, ref Rectangle content1Bounds, ref Rectangle content2Bounds)
        {
            bool both = !content1.IsEmpty && !content2.IsEmpty;
            if (Horizontal)
            {
                int indent = both ? HorizontalIndent : 0;
                int total = content1.Width + content2.Width + indent;
                int left = bounds.Left;
                if (Content1HorizontalAlignment == ItemHorizontalAlignment.Center)
                    left += Math.Max(0, (bounds.Width - total) / 2);
                else if (Content1HorizontalAlignment == ItemHorizontalAlignment.Right)
                    left += Math.Max(0, bounds.Width - total);
                bool firstLeft = Content1Location != ItemLocation.Right;
                int x1 = firstLeft ? left : left + content2.Width + indent;
                int x2 = firstLeft ? left + content1.Width + indent : left;
                content1Bounds = content1.IsEmpty ? Rectangle.Empty : new Rectangle(x1, bounds.Top + (bounds.Height - content1.Height) / 2, content1.Width, content1.Height);
                content2Bounds = content2.IsEmpty ? Rectangle.Empty : new Rectangle(x2, bounds.Top + (bounds.Height - content2.Height) / 2, Math.Min(content2.Width, Math.Max(0, bounds.Right - x2)), content2.Height);
            }
            else
            {
                int indent = both ? VerticalIndent : 0;
                bool firstTop = Content1Location != ItemLocation.Bottom;
                int y1 = firstTop ? bounds.Top : bounds.Top + content2.Height + indent;
                int y2 = firstTop ? bounds.Top + content1.Height + indent : bounds.Top;
                content1Bounds = content1.IsEmpty ? Rectangle.Empty : new Rectangle(bounds.Left + (bounds.Width - content1.Width) / 2, y1, content1.Width, content1.Height);
                content2Bounds = content2.IsEmpty ? Rectangle.Empty : new Rectangle(bounds.Left + (bounds.Width - content2.Width) / 2, y2, content2.Width, content2.Height);
            }
        }
    }

    /// <summary>What a group box painter draws: the caption (text, appearance) and its bounds.</summary>
    public class GroupObjectInfoArgs : ObjectInfoArgs
    {
        public GroupObjectInfoArgs(GraphicsCache cache, Rectangle bounds, string caption, AppearanceObject appearanceCaption, Font captionFont)
            : base(cache, bounds, ObjectState.Normal)
        {
            Caption = caption;
            AppearanceCaption = appearanceCaption;
            CaptionFont = captionFont;
        }

        public string Caption { get; }
        public AppearanceObject AppearanceCaption { get; }
        public Font CaptionFont { get; }
        public Rectangle CaptionBounds { get; set; }
    }

    /// <summary>Draws a group box caption: its background, then its text.</summary>
    public class SkinGroupObjectPainter : ObjectPainter
    {
        /// <summary>
        /// Owner and the skin provider are only stored. The caption strip is filled with a plain
        /// colour and no skin element is drawn, unlike DevExpress, which draws the group from the
        /// provider's skin.
        /// </summary>
        public SkinGroupObjectPainter(object owner, Skins.ISkinProvider provider)
        {
            Owner = owner;
            Provider = provider;
        }

        public object Owner { get; }
        public Skins.ISkinProvider Provider { get; }

        internal int CaptionHeight(GroupObjectInfoArgs info) => CalcCaptionTextSize(info).Height;

        protected virtual Size CalcCaptionTextSize(GroupObjectInfoArgs info)
            => new Size(info.Bounds.Width, info.CaptionFont.Height + 6);

        public override void DrawObject(ObjectInfoArgs e)
        {
            var info = (GroupObjectInfoArgs)e;
            info.CaptionBounds = new Rectangle(info.Bounds.Left, info.Bounds.Top, info.Bounds.Width, CalcCaptionTextSize(info).Height);
            DrawCaptionBackground(info);
            Color fore = info.AppearanceCaption.ForeColor.IsEmpty ? SystemColors.ControlText : info.AppearanceCaption.ForeColor;
            System.Windows.Forms.TextRenderer.DrawText(info.Graphics, info.Caption, info.CaptionFont, Rectangle.Inflate(info.CaptionBounds, -4, 0), fore,
                System.Windows.Forms.TextFormatFlags.VerticalCenter | System.Windows.Forms.TextFormatFlags.Left | System.Windows.Forms.TextFormatFlags.EndEllipsis);
        }

        protected virtual void DrawCaptionBackground(GroupObjectInfoArgs info)
            => info.Cache.FillRectangle(info.AppearanceCaption.BackColor.IsEmpty ? SystemColors.ControlLight : info.AppearanceCaption.BackColor, info.CaptionBounds);
    }

    /// <summary>What a check painter draws: the glyph bounds, the state and its pictures.</summary>
    public class CheckObjectInfoArgs : ObjectInfoArgs
    {
        public CheckObjectInfoArgs(GraphicsCache cache, AppearanceObject appearance)
        {
            Cache = cache;
            Appearance = appearance;
        }

        public AppearanceObject Appearance { get; }
        public Rectangle GlyphRect { get; set; }
        public System.Windows.Forms.CheckState CheckState { get; set; }
        public Image PictureChecked { get; set; }
        public Image PictureUnchecked { get; set; }
        public Image PictureGrayed { get; set; }
        public XtraEditors.Controls.CheckStyles CheckStyle { get; set; }
    }

    /// <summary>Draws a check glyph: its picture for the state, or a check box.</summary>
    public class CheckObjectPainter : ObjectPainter
    {
        public override void DrawObject(ObjectInfoArgs e)
        {
            var info = (CheckObjectInfoArgs)e;
            Image picture = info.CheckState == System.Windows.Forms.CheckState.Checked ? info.PictureChecked
                          : info.CheckState == System.Windows.Forms.CheckState.Indeterminate ? info.PictureGrayed ?? info.PictureUnchecked : info.PictureUnchecked;
            if (picture != null)
                info.Graphics.DrawImage(picture, info.GlyphRect);
            else
                System.Windows.Forms.ControlPaint.DrawCheckBox(info.Graphics, Rectangle.Inflate(info.GlyphRect, -2, -2),
                    info.CheckState == System.Windows.Forms.CheckState.Checked ? System.Windows.Forms.ButtonState.Checked | System.Windows.Forms.ButtonState.Flat : System.Windows.Forms.ButtonState.Flat);
        }
    }

    public static class CheckPainterHelper
    {
        /// <summary>
        /// The look and feel is ignored, and every call returns a new plain CheckObjectPainter.
        /// DevExpress, by contrast, returns the painter that matches the look and feel's style.
        /// </summary>
        public static ObjectPainter GetPainter(LookAndFeel.UserLookAndFeel lookAndFeel) => new CheckObjectPainter();
    }
}

namespace DevExpress.Utils.Paint
{
    /// <summary>Drawing helpers; Graphics is the shared instance.</summary>
    public class XPaint
    {
        public static XPaint Graphics { get; } = new XPaint();

        public void DrawFocusRectangle(System.Drawing.Graphics g, Rectangle r, Color foreColor, Color backColor)
            => System.Windows.Forms.ControlPaint.DrawFocusRectangle(g, r, foreColor, backColor);
    }
}
