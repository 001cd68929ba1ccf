// Stand-in for DevExpress.XtraEditors.ViewInfo and .Drawing: the view infos (geometry and state of
// a control) and painters of the custom-drawn controls of this stand-in (buttons, track bar,
// progress bar).
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors.ViewInfo
{
    /// <summary>
    /// Provides geometry and drawing for custom-drawn buttons, track bars and progress bars. View
    /// info objects hold a control's bounds and state. PaintAppearance copies a source appearance
    /// and fills an empty fore or back color from the owner control, or from system colors when
    /// there is no owner. Painters draw from the view info carried in a ControlGraphicsInfoArgs or
    /// ObjectInfoArgs. TrackBarViewInfo.CalcViewInfo must run after Bounds is set and before
    /// drawing, since its track line rectangle drives the value-to-x mapping, the ticks and the
    /// thumb. EditorButtonPainter picks a state appearance (disabled, then pressed, then hot, then
    /// normal, each only if it sets a back or fore color) for the face fill, the glyph and the
    /// caption.
    /// </summary>
    public class BaseStyleControlViewInfo
    {
        private AppearanceObject _paintAppearance;

        public BaseStyleControlViewInfo(Control owner)
        {
            Owner = owner;
        }

        public Control Owner { get; }

        public virtual UserLookAndFeel LookAndFeel
            => (Owner as BaseControl)?.LookAndFeel ?? (Owner as SimpleButton)?.LookAndFeel ?? UserLookAndFeel.Default;

        public Rectangle Bounds { get; set; }
        public ObjectState State { get; set; }

        /// <summary>The appearance the control is drawn with in its current state.</summary>
        public virtual AppearanceObject PaintAppearance
        {
            get
            {
                _paintAppearance = _paintAppearance ?? new AppearanceObject();
                _paintAppearance.Assign(SourceAppearance);
                if (_paintAppearance.ForeColor.IsEmpty)
                    _paintAppearance.ForeColor = Owner?.ForeColor ?? SystemColors.ControlText;
                if (_paintAppearance.BackColor.IsEmpty)
                    _paintAppearance.BackColor = Owner?.BackColor ?? SystemColors.Control;
                return _paintAppearance;
            }
        }

        internal virtual AppearanceObject SourceAppearance => new AppearanceObject();

        public virtual void CalcViewInfo() { }
    }

    /// <summary>View info of an editor, made from its repository item.</summary>
    public class BaseEditViewInfo : BaseStyleControlViewInfo
    {
        public BaseEditViewInfo(RepositoryItem item) : base(item.OwnerEdit)
        {
            Item = item;
        }

        public RepositoryItem Item { get; }
        public BaseEdit OwnerEdit => Item.OwnerEdit;
        public override UserLookAndFeel LookAndFeel => Item.LookAndFeel;

        internal override AppearanceObject SourceAppearance
            => OwnerEdit != null && !OwnerEdit.Enabled && Item.AppearanceDisabled.Options.UseForeColor ? Item.AppearanceDisabled : Item.Appearance;
    }

    public class BaseSpinEditViewInfo : BaseEditViewInfo
    {
        public BaseSpinEditViewInfo(RepositoryItem item) : base(item) { }
    }

    public class SimpleButtonViewInfo : BaseStyleControlViewInfo
    {
        private EditorButtonPainter _buttonPainter;

        public SimpleButtonViewInfo(SimpleButton owner) : base(owner) { }

        internal EditorButtonPainter ButtonPainter => _buttonPainter ?? (_buttonPainter = GetButtonPainter());

        protected virtual EditorButtonPainter GetButtonPainter() => new EditorButtonPainter(LookAndFeel.Painter.Button);

        internal override AppearanceObject SourceAppearance => ((SimpleButton)Owner).Appearance;
    }

    /// <summary>Geometry of a track bar: the track line along the middle and the thumb at the value.</summary>
    public class TrackBarViewInfo : BaseEditViewInfo
    {
        private TrackBarObjectPainter _trackPainter;
        private const int ThumbHalfWidth = 6;

        public TrackBarViewInfo(RepositoryItem item) : base(item)
        {
            TrackInfo = new TrackBarObjectInfoArgs(this);
        }

        public Rectangle TrackLineRect { get; private set; }
        public Point ThumbPos { get; private set; }
        public Rectangle ThumbBounds => new Rectangle(ThumbPos.X - ThumbHalfWidth, ThumbPos.Y - ThumbHalfWidth * 2, ThumbHalfWidth * 2, ThumbHalfWidth * 4);
        public TrackBarObjectInfoArgs TrackInfo { get; }
        public TrackBarObjectPainter TrackPainter => _trackPainter ?? (_trackPainter = GetTrackPainter());

        public virtual TrackBarObjectPainter GetTrackPainter() => new TrackBarObjectPainter();

        internal RepositoryItemTrackBar TrackItem => (RepositoryItemTrackBar)Item;

        public override void CalcViewInfo()
        {
            Rectangle b = Bounds;
            int margin = ThumbHalfWidth + 2;
            TrackLineRect = new Rectangle(b.Left + margin, b.Top + b.Height / 2 - 2, Math.Max(0, b.Width - 2 * margin), 4);
            ThumbPos = new Point(ValueToX(((TrackBarControl)OwnerEdit)?.Value ?? TrackItem.Minimum), b.Top + b.Height / 2);
            TrackInfo.Bounds = b;
            TrackInfo.State = State;
        }

        internal int ValueToX(int value)
        {
            int range = Math.Max(1, TrackItem.Maximum - TrackItem.Minimum);
            int offset = (int)Math.Round((double)(value - TrackItem.Minimum) * TrackLineRect.Width / range);
            return TrackItem.InvertLayout ? TrackLineRect.Right - offset : TrackLineRect.Left + offset;
        }

        internal int XToValue(int x)
        {
            int range = TrackItem.Maximum - TrackItem.Minimum;
            if (TrackLineRect.Width <= 0)
                return TrackItem.Minimum;
            double fraction = Math.Max(0, Math.Min(1, (double)(x - TrackLineRect.Left) / TrackLineRect.Width));
            if (TrackItem.InvertLayout)
                fraction = 1 - fraction;
            return TrackItem.Minimum + (int)Math.Round(fraction * range);
        }
    }

    public class ProgressBarViewInfo : BaseEditViewInfo
    {
        public ProgressBarViewInfo(RepositoryItem item) : base(item) { }

        /// <summary>The filled fraction, 0 to 1.</summary>
        public float Percents
        {
            get
            {
                var item = (RepositoryItemProgressBar)Item;
                float range = Math.Max(1, item.Maximum - item.Minimum);
                return Math.Max(0, Math.Min(1, (((ProgressBarControl)OwnerEdit)?.Position - item.Minimum ?? 0) / range));
            }
        }
    }
}

namespace DevExpress.XtraEditors.Drawing
{
    using DevExpress.XtraEditors.ViewInfo;

    public class ControlGraphicsInfoArgs : ObjectInfoArgs
    {
        public ControlGraphicsInfoArgs(BaseStyleControlViewInfo viewInfo, GraphicsCache cache, Rectangle bounds)
            : base(cache, bounds, viewInfo.State)
        {
            ViewInfo = viewInfo;
        }

        public BaseStyleControlViewInfo ViewInfo { get; }
        internal bool Focused { get; set; }
    }

    /// <summary>Draws a control: its content, then a focus rectangle when it has the focus.</summary>
    public class BaseControlPainter
    {
        public virtual void Draw(ControlGraphicsInfoArgs info)
        {
            DrawContent(info);
            if (info.Focused)
                DrawFocusRect(info);
        }

        protected virtual void DrawContent(ControlGraphicsInfoArgs info)
        {
            info.Cache.FillRectangle(info.ViewInfo.PaintAppearance.BackColor, info.Bounds);
        }

        protected virtual void DrawFocusRect(ControlGraphicsInfoArgs info)
        {
            var r = info.Bounds;
            r.Inflate(-1, -1);
            ControlPaint.DrawFocusRectangle(info.Graphics, r);
        }
    }

    public class BaseEditPainter : BaseControlPainter { }

    /// <summary>
    /// In this stub it adds nothing to BaseControlPainter, so a button editor is drawn only as a
    /// background fill plus a focus rectangle, unlike DevExpress, whose button edit painter also
    /// draws the editor's buttons.
    /// </summary>
    public class ButtonEditPainter : BaseEditPainter { }

    public class TrackBarObjectInfoArgs : ObjectInfoArgs
    {
        public TrackBarObjectInfoArgs(TrackBarViewInfo viewInfo)
        {
            ViewInfo = viewInfo;
        }

        public TrackBarViewInfo ViewInfo { get; }
    }

    /// <summary>Draws the track line, the ticks and the thumb of a track bar.</summary>
    public class TrackBarObjectPainter : ObjectPainter
    {
        public override void DrawObject(ObjectInfoArgs e)
        {
            var args = (TrackBarObjectInfoArgs)e;
            DrawTrackLine(args);
            DrawPoints(args);
            DrawThumb(args);
        }

        public virtual void DrawTrackLine(TrackBarObjectInfoArgs e)
        {
            Rectangle r = e.ViewInfo.TrackLineRect;
            e.Cache.FillRectangle(SystemColors.ControlDark, r);
        }

        public virtual void DrawPoints(TrackBarObjectInfoArgs e)
        {
            var item = e.ViewInfo.TrackItem;
            if (item.TickStyle == TickStyle.None || item.TickFrequency <= 0)
                return;
            int y = e.ViewInfo.TrackLineRect.Bottom + 8;
            for (int v = item.Minimum; v <= item.Maximum; v += item.TickFrequency)
            {
                int x = e.ViewInfo.ValueToX(v);
                e.Graphics.DrawLine(SystemPens.ControlDark, x, y, x, y + 3);
            }
        }

        public virtual void DrawThumb(TrackBarObjectInfoArgs e)
        {
            Rectangle thumb = e.ViewInfo.ThumbBounds;
            Color color = (e.State & ObjectState.Disabled) != 0 ? SystemColors.ControlDark
                        : (e.State & ObjectState.Hot) != 0 ? SystemColors.Highlight : SystemColors.ControlDarkDark;
            e.Cache.FillRectangle(color, thumb);
        }
    }

    public class TrackBarPainter : BaseEditPainter
    {
        protected override void DrawContent(ControlGraphicsInfoArgs info)
        {
            base.DrawContent(info);
            var viewInfo = (TrackBarViewInfo)info.ViewInfo;
            viewInfo.TrackInfo.Bounds = info.Bounds;
            viewInfo.TrackInfo.State = info.State;
            ObjectPainter.DrawObject(info.Cache, viewInfo.TrackPainter, viewInfo.TrackInfo);
        }
    }

    /// <summary>Draws the filled part of a progress bar from StartColor to EndColor, and its title.</summary>
    public class ProgressBarPainter : BaseEditPainter
    {
        protected override void DrawContent(ControlGraphicsInfoArgs info)
        {
            var viewInfo = (ProgressBarViewInfo)info.ViewInfo;
            var item = (RepositoryItemProgressBar)viewInfo.Item;
            AppearanceObject appearance = viewInfo.PaintAppearance;
            info.Cache.FillRectangle(appearance.BackColor, info.Bounds);
            Rectangle bar = info.Bounds;
            bar.Inflate(-1, -1);
            bar.Width = (int)(bar.Width * viewInfo.Percents);
            if (bar.Width > 0 && bar.Height > 0)
            {
                Color start = item.StartColor.IsEmpty ? SystemColors.Highlight : item.StartColor;
                Color end = item.EndColor.IsEmpty ? start : item.EndColor;
                using (var brush = new System.Drawing.Drawing2D.LinearGradientBrush(new Rectangle(bar.Location, new Size(Math.Max(1, bar.Width), bar.Height)), start, end, 0f))
                    info.Graphics.FillRectangle(brush, bar);
            }
            var border = info.Bounds;
            border.Width -= 1;
            border.Height -= 1;
            using (var pen = new Pen(appearance.BorderColor.IsEmpty ? SystemColors.ControlDark : appearance.BorderColor))
                info.Graphics.DrawRectangle(pen, border);
            if (item.ShowTitle)
            {
                string title = viewInfo.OwnerEdit?.Text;
                if (string.IsNullOrEmpty(title) && item.PercentView)
                    title = ((int)(viewInfo.Percents * 100)).ToString() + "%";
                var format = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center };
                info.Cache.DrawString(title, appearance.Font, appearance.GetForeBrush(info.Cache), info.Bounds, format);
            }
        }
    }

    public class EditorButtonObjectInfoArgs : ObjectInfoArgs
    {
        public EditorButtonObjectInfoArgs(GraphicsCache cache, EditorButton button, AppearanceObject appearance)
        {
            Cache = cache;
            Button = button;
            Appearance = appearance;
        }

        public EditorButton Button { get; }
        public AppearanceObject Appearance { get; }
        public AppearanceObject AppearanceHovered => Button.AppearanceHovered;
        public AppearanceObject AppearancePressed => Button.AppearancePressed;
        public AppearanceObject AppearanceDisabled => Button.AppearanceDisabled;
        public bool ShowHotKeyPrefix { get; set; } = true;
        public bool AllowHtmlDraw { get; set; }
    }

    /// <summary>
    /// Draws an editor or simple button: the face through the look-and-feel button painter, then
    /// its image (or kind glyph) and caption arranged side by side.
    /// </summary>
    public class EditorButtonPainter : ObjectPainter
    {
        private static readonly ButtonObjectPainter DefaultButtonPainter = new ButtonObjectPainter();
        private readonly ObjectPainter _painter;
        private readonly Items2Panel _panel = new Items2Panel { Content1HorizontalAlignment = ItemHorizontalAlignment.Center };

        public EditorButtonPainter(ObjectPainter buttonPainter)
        {
            _painter = buttonPainter;
        }

        public ButtonObjectPainter ButtonPainter => _painter as ButtonObjectPainter ?? DefaultButtonPainter;

        public virtual int TextGlyphIndent => 3;

        public override void DrawObject(ObjectInfoArgs e)
        {
            DrawButton(e);
            DrawContent(e);
        }

        public override Rectangle GetObjectClientRectangle(ObjectInfoArgs e) => ButtonPainter.GetObjectClientRectangle(e);

        public override Rectangle CalcBoundsByClientRectangle(ObjectInfoArgs e, Rectangle client) => ButtonPainter.CalcBoundsByClientRectangle(e, client);

        protected virtual void DrawButton(ObjectInfoArgs e)
        {
            ButtonPainter.DrawObject(e);
            var args = e as EditorButtonObjectInfoArgs;
            if (args == null)
                return;
            Color back = StateAppearance(args).BackColor;
            if (back.IsEmpty)
                back = args.Appearance.BackColor;
            if (!back.IsEmpty)
                e.Cache.FillRectangle(back, GetObjectClientRectangle(e));
        }

        protected virtual void DrawContent(ObjectInfoArgs e)
        {
            var args = (EditorButtonObjectInfoArgs)e;
            Rectangle client = GetObjectClientRectangle(e);
            Size kindSize = CalcKindSize(args);
            Size captionSize = CalcCaptionSize(args);
            Rectangle image = Rectangle.Empty, text = Rectangle.Empty;
            _panel.ArrangeItems(client, kindSize, captionSize, ref image, ref text);
            DrawKindImage(args, image);
            if (CanDrawCaption(args))
            {
                StringFormat format = args.Appearance.GetStringFormat();
                format.Alignment = StringAlignment.Center;
                format.HotkeyPrefix = args.ShowHotKeyPrefix ? System.Drawing.Text.HotkeyPrefix.Show : System.Drawing.Text.HotkeyPrefix.Hide;
                ButtonPainter.DrawCaption(args, args.Button.Caption, StateAppearance(args).Font, GetForeBrush(args), text, format);
            }
        }

        protected virtual void DrawKindImage(EditorButtonObjectInfoArgs e, Rectangle rect)
        {
            if (rect.IsEmpty)
                return;
            Image image = e.Button.ImageOptions.Image;
            if (image != null)
            {
                e.Graphics.DrawImage(image, rect);
                return;
            }
            if (e.Button.Kind == ButtonPredefines.Glyph)
                return;
            // The kind's glyph: a small arrow or sign in the middle of the rectangle.
            Brush brush = GetForeBrush(e);
            int cx = rect.Left + rect.Width / 2, cy = rect.Top + rect.Height / 2;
            switch (e.Button.Kind)
            {
                case ButtonPredefines.Plus:
                case ButtonPredefines.SpinUp:
                    e.Graphics.FillPolygon(brush, new[] { new Point(cx - 4, cy + 2), new Point(cx + 4, cy + 2), new Point(cx, cy - 2) });
                    break;
                case ButtonPredefines.Ellipsis:
                    e.Graphics.DrawString("...", Control.DefaultFont, brush, rect, new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center });
                    break;
                default:
                    e.Graphics.FillPolygon(brush, new[] { new Point(cx - 4, cy - 2), new Point(cx + 4, cy - 2), new Point(cx, cy + 2) });
                    break;
            }
        }

        protected virtual Size CalcKindSize(EditorButtonObjectInfoArgs e)
        {
            Image image = e.Button.ImageOptions.Image;
            if (image != null)
                return image.Size;
            return e.Button.Kind == ButtonPredefines.Glyph ? Size.Empty : new Size(9, 9);
        }

        protected virtual Size CalcCaptionSize(EditorButtonObjectInfoArgs e)
        {
            if (!CanDrawCaption(e))
                return Size.Empty;
            Size size = e.Appearance.CalcTextSize(e.Graphics, e.Button.Caption, 0).ToSize();
            return new Size(size.Width + 1, size.Height + 1);
        }

        protected virtual bool CanDrawCaption(EditorButtonObjectInfoArgs e) => !string.IsNullOrEmpty(e.Button.Caption);

        protected virtual Brush GetForeBrush(EditorButtonObjectInfoArgs e)
        {
            Color color = StateAppearance(e).ForeColor;
            if (color.IsEmpty)
                color = e.Appearance.ForeColor;
            if (color.IsEmpty)
                color = (e.State & ObjectState.Disabled) != 0 ? SystemColors.GrayText : SystemColors.ControlText;
            return e.Cache.GetSolidBrush(color);
        }

        internal static AppearanceObject StateAppearance(EditorButtonObjectInfoArgs e)
        {
            if ((e.State & ObjectState.Disabled) != 0 && HasValues(e.AppearanceDisabled))
                return e.AppearanceDisabled;
            if ((e.State & ObjectState.Pressed) != 0 && HasValues(e.AppearancePressed))
                return e.AppearancePressed;
            if ((e.State & ObjectState.Hot) != 0 && HasValues(e.AppearanceHovered))
                return e.AppearanceHovered;
            return e.Appearance;
        }

        private static bool HasValues(AppearanceObject a)
            => a.Options.UseBackColor || a.Options.UseForeColor;
    }
}
