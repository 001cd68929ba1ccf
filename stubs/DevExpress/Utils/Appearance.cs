// Stand-in for DevExpress.Utils appearances: colours, font and text options that the controls of
// this stand-in apply to the Windows Forms controls they derive from.
using System;
using System.Drawing;
using System.Drawing.Text;
using DevExpress.Utils.Drawing;

namespace DevExpress.Utils
{
    /// <summary>
    /// Appearance settings for controls: colours, font, image and text layout, kept for each
    /// control state. Setting a value on an AppearanceObject marks it as used in Options and raises
    /// Changed. Changes to its TextOptions are passed on through the same Changed event.
    /// TextOptions turns its enums into a GDI+ StringFormat, which is used to measure text and to
    /// draw it through GraphicsCache. ApplyTo copies the used colours and the font onto a Windows
    /// Forms control. StateAppearances holds four AppearanceObjects and can copy one source into
    /// all of them.
    /// </summary>
    public enum DefaultBoolean { Default, True, False }

    public enum HorzAlignment { Default, Near, Center, Far }

    public enum VertAlignment { Default, Top, Center, Bottom }

    public enum WordWrap { Default, Wrap, NoWrap }

    public enum Trimming { Default, None, Character, Word, EllipsisCharacter, EllipsisWord, EllipsisPath }

    public enum HKeyPrefix { Default, None, Show, Hide }

    /// <summary>Mouse event arguments that a handler can mark as handled, so the control skips its own reaction.</summary>
    public class DXMouseEventArgs : System.Windows.Forms.HandledMouseEventArgs
    {
        public DXMouseEventArgs(System.Windows.Forms.MouseEventArgs e) : base(e.Button, e.Clicks, e.X, e.Y, e.Delta) { }

        /// <summary>The arguments of a mouse event as DX arguments (the same object when they already are).</summary>
        public static DXMouseEventArgs GetMouseArgs(EventArgs e)
            => e as DXMouseEventArgs ?? (e is System.Windows.Forms.MouseEventArgs m ? new DXMouseEventArgs(m)
               : new DXMouseEventArgs(new System.Windows.Forms.MouseEventArgs(System.Windows.Forms.Control.MouseButtons, 1, 0, 0, 0)));
    }

    public enum FormatType { None, Numeric, DateTime, Custom }

    public class FormatInfo
    {
        public string FormatString { get; set; } = string.Empty;
        public FormatType FormatType { get; set; }
        public IFormatProvider Format { get; set; }

        public string GetDisplayText(object value)
        {
            if (value == null)
                return string.Empty;
            if (Format is ICustomFormatter custom)
                return custom.Format(FormatString, value, Format);
            // The format string goes straight to IFormattable.ToString, so only a plain specifier
            // such as "n2" works here; a composite string such as "{0:n2}" is not expanded, unlike
            // DevExpress, whose FormatInfo accepts both forms.
            if (FormatType != FormatType.None && !string.IsNullOrEmpty(FormatString) && value is IFormattable formattable)
                return formattable.ToString(FormatString, Format);
            return value.ToString();
        }

        public void Assign(FormatInfo source)
        {
            FormatString = source.FormatString;
            FormatType = source.FormatType;
            Format = source.Format;
        }
    }

    public class TextOptions
    {
        private HorzAlignment _hAlignment;
        private VertAlignment _vAlignment;
        private WordWrap _wordWrap;
        private Trimming _trimming;
        private HKeyPrefix _hotkeyPrefix;

        public TextOptions() { }

        public TextOptions(HorzAlignment hAlignment, VertAlignment vAlignment, WordWrap wordWrap, Trimming trimming)
        {
            _hAlignment = hAlignment;
            _vAlignment = vAlignment;
            _wordWrap = wordWrap;
            _trimming = trimming;
        }

        internal event EventHandler Changed;

        public HorzAlignment HAlignment { get => _hAlignment; set { _hAlignment = value; Changed?.Invoke(this, EventArgs.Empty); } }
        public VertAlignment VAlignment { get => _vAlignment; set { _vAlignment = value; Changed?.Invoke(this, EventArgs.Empty); } }
        public WordWrap WordWrap { get => _wordWrap; set { _wordWrap = value; Changed?.Invoke(this, EventArgs.Empty); } }
        public Trimming Trimming { get => _trimming; set { _trimming = value; Changed?.Invoke(this, EventArgs.Empty); } }
        public HKeyPrefix HotkeyPrefix { get => _hotkeyPrefix; set { _hotkeyPrefix = value; Changed?.Invoke(this, EventArgs.Empty); } }

        public void Assign(TextOptions source)
        {
            _hAlignment = source._hAlignment;
            _vAlignment = source._vAlignment;
            _wordWrap = source._wordWrap;
            _trimming = source._trimming;
            _hotkeyPrefix = source._hotkeyPrefix;
            Changed?.Invoke(this, EventArgs.Empty);
        }

        public StringFormat GetStringFormat()
        {
            var format = new StringFormat(StringFormat.GenericDefault);
            format.Alignment = ToAlignment(HAlignment);
            format.LineAlignment = VAlignment == VertAlignment.Top ? StringAlignment.Near
                                 : VAlignment == VertAlignment.Bottom ? StringAlignment.Far : StringAlignment.Center;
            if (WordWrap == WordWrap.NoWrap)
                format.FormatFlags |= StringFormatFlags.NoWrap;
            switch (Trimming)
            {
                case Trimming.None: format.Trimming = StringTrimming.None; break;
                case Trimming.Character: format.Trimming = StringTrimming.Character; break;
                case Trimming.Word: format.Trimming = StringTrimming.Word; break;
                case Trimming.EllipsisWord: format.Trimming = StringTrimming.EllipsisWord; break;
                case Trimming.EllipsisPath: format.Trimming = StringTrimming.EllipsisPath; break;
                default: format.Trimming = StringTrimming.EllipsisCharacter; break;
            }
            format.HotkeyPrefix = HotkeyPrefix == HKeyPrefix.None ? System.Drawing.Text.HotkeyPrefix.None
                                : HotkeyPrefix == HKeyPrefix.Hide ? System.Drawing.Text.HotkeyPrefix.Hide
                                : System.Drawing.Text.HotkeyPrefix.Show;
            return format;
        }

        internal static StringAlignment ToAlignment(HorzAlignment alignment)
            => alignment == HorzAlignment.Center ? StringAlignment.Center
             : alignment == HorzAlignment.Far ? StringAlignment.Far : StringAlignment.Near;

        internal static ContentAlignment ToContentAlignment(HorzAlignment h, VertAlignment v)
        {
            int col = h == HorzAlignment.Center ? 1 : h == HorzAlignment.Far ? 2 : 0;
            int row = v == VertAlignment.Top ? 0 : v == VertAlignment.Bottom ? 2 : 1;
            return (ContentAlignment)(1 << (row * 4 + col));
        }
    }

    public class AppearanceOptions
    {
        public bool UseTextOptions { get; set; }
        public bool UseBackColor { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseFont { get; set; }
        public bool UseBorderColor { get; set; }
        public bool UseImage { get; set; }

        public void Assign(AppearanceOptions source)
        {
            UseTextOptions = source.UseTextOptions;
            UseBackColor = source.UseBackColor;
            UseForeColor = source.UseForeColor;
            UseFont = source.UseFont;
            UseBorderColor = source.UseBorderColor;
            UseImage = source.UseImage;
        }
    }

    /// <summary>
    /// Colours, font and text options of one state of a control. Setting a value marks it as used
    /// and raises Changed, so the owning control applies it at once.
    /// </summary>
    public class AppearanceObject : IDisposable
    {
        private Color _backColor = Color.Empty;
        private Color _backColor2 = Color.Empty;
        private Color _foreColor = Color.Empty;
        private Color _borderColor = Color.Empty;
        private Font _font;
        private Image _image;

        public AppearanceObject()
        {
            TextOptions.Changed += (s, e) => OnChanged();
        }

        public AppearanceObject(AppearanceObject source) : this()
        {
            Assign(source);
        }

        public event EventHandler Changed;

        public AppearanceOptions Options { get; } = new AppearanceOptions();
        public TextOptions TextOptions { get; } = new TextOptions();

        public Color BackColor { get => _backColor; set { _backColor = value; Options.UseBackColor = !value.IsEmpty; OnChanged(); } }
        public Color BackColor2 { get => _backColor2; set { _backColor2 = value; OnChanged(); } }
        public Color ForeColor { get => _foreColor; set { _foreColor = value; Options.UseForeColor = !value.IsEmpty; OnChanged(); } }
        public Color BorderColor { get => _borderColor; set { _borderColor = value; Options.UseBorderColor = !value.IsEmpty; OnChanged(); } }
        public Font Font
        {
            get
            {
                Font font = _font ?? System.Windows.Forms.Control.DefaultFont;
                return _fontSizeDelta == 0 && (_fontStyleDelta & ~font.Style) == 0 ? font : new Font(font.FontFamily, Math.Max(1, font.Size + _fontSizeDelta), font.Style | _fontStyleDelta, font.Unit);
            }
            set { _font = value; Options.UseFont = value != null; OnChanged(); }
        }

        /// <summary>Points added to the size of the font.</summary>
        public int FontSizeDelta { get => _fontSizeDelta; set { _fontSizeDelta = value; Options.UseFont = true; OnChanged(); } }
        private int _fontSizeDelta;

        public Font GetFont() => Font;
        public Image Image { get => _image; set { _image = value; Options.UseImage = value != null; OnChanged(); } }
        public ContentAlignment ImageAlign { get; set; } = ContentAlignment.MiddleCenter;
        public System.Drawing.Drawing2D.LinearGradientMode GradientMode { get; set; }

        /// <summary>Styles added to the font (for example bold).</summary>
        public FontStyle FontStyleDelta { get => _fontStyleDelta; set { _fontStyleDelta = value; Options.UseFont = true; OnChanged(); } }
        private FontStyle _fontStyleDelta;

        /// <summary>Fills the bounds with the back colour (a gradient to BackColor2 when that is set).</summary>
        public void DrawBackground(GraphicsCache cache, Rectangle bounds)
        {
            if (BackColor.IsEmpty || bounds.Width <= 0 || bounds.Height <= 0)
                return;
            if (BackColor2.IsEmpty)
                cache.FillRectangle(BackColor, bounds);
            else
                using (var brush = new System.Drawing.Drawing2D.LinearGradientBrush(bounds, BackColor, BackColor2, GradientMode))
                    cache.FillRectangle(brush, bounds);
        }

        internal bool HasFont => _font != null || _fontSizeDelta != 0 || _fontStyleDelta != 0;

        public void Assign(AppearanceObject source)
        {
            if (source == null)
                return;
            _backColor = source._backColor;
            _backColor2 = source._backColor2;
            _foreColor = source._foreColor;
            _borderColor = source._borderColor;
            _font = source._font;
            _fontSizeDelta = source._fontSizeDelta;
            _fontStyleDelta = source._fontStyleDelta;
            _image = source._image;
            Options.Assign(source.Options);
            TextOptions.Assign(source.TextOptions);
            OnChanged();
        }

        public void Reset()
        {
            _backColor = _backColor2 = _foreColor = _borderColor = Color.Empty;
            _font = null;
            _image = null;
            Options.Assign(new AppearanceOptions());
            OnChanged();
        }

        public StringFormat GetStringFormat() => TextOptions.GetStringFormat();

        public StringFormat GetStringFormat(TextOptions defaultOptions)
            => Options.UseTextOptions || defaultOptions == null ? TextOptions.GetStringFormat() : defaultOptions.GetStringFormat();

        public SizeF CalcTextSize(Graphics g, string text, int width)
        {
            if (string.IsNullOrEmpty(text))
                return SizeF.Empty;
            return width > 0 ? g.MeasureString(text, Font, width, GetStringFormat()) : g.MeasureString(text, Font, PointF.Empty, GetStringFormat());
        }

        public SizeF CalcTextSize(GraphicsCache cache, string text, int width) => CalcTextSize(cache.Graphics, text, width);

        public Brush GetForeBrush(GraphicsCache cache) => cache.GetSolidBrush(ForeColor.IsEmpty ? SystemColors.ControlText : ForeColor);

        public Brush GetBackBrush(GraphicsCache cache) => cache.GetSolidBrush(BackColor.IsEmpty ? SystemColors.Control : BackColor);

        public void DrawString(GraphicsCache cache, string text, Rectangle bounds)
            => cache.DrawString(text, Font, GetForeBrush(cache), bounds, GetStringFormat());

        public void DrawString(GraphicsCache cache, string text, Rectangle bounds, StringFormat format)
            => cache.DrawString(text, Font, GetForeBrush(cache), bounds, format);

        public void FillRectangle(GraphicsCache cache, Rectangle bounds)
        {
            if (!BackColor.IsEmpty)
                cache.FillRectangle(BackColor, bounds);
        }

        /// <summary>Copies the used values onto a Windows Forms control.</summary>
        internal void ApplyTo(System.Windows.Forms.Control control)
        {
            if (Options.UseBackColor && !_backColor.IsEmpty)
            {
                try { control.BackColor = _backColor; }
                catch (ArgumentException) { control.BackColor = Color.FromArgb(255, _backColor); }
            }
            if (Options.UseForeColor && !_foreColor.IsEmpty)
                control.ForeColor = _foreColor;
            if (Options.UseFont && HasFont)
                control.Font = Font;
        }

        protected virtual void OnChanged() => Changed?.Invoke(this, EventArgs.Empty);

        public void Dispose()
        {
        }
    }

    /// <summary>Appearances of the four states of a button or menu item.</summary>
    public class StateAppearances
    {
        public void Reset()
        {
            Normal.Reset();
            Hovered.Reset();
            Pressed.Reset();
            Disabled.Reset();
        }

        public AppearanceObject Normal { get; } = new AppearanceObject();
        public AppearanceObject Hovered { get; } = new AppearanceObject();
        public AppearanceObject Pressed { get; } = new AppearanceObject();
        public AppearanceObject Disabled { get; } = new AppearanceObject();

        public void Assign(AppearanceObject source)
        {
            Normal.Assign(source);
            Hovered.Assign(source);
            Pressed.Assign(source);
            Disabled.Assign(source);
        }

        public void Assign(StateAppearances source)
        {
            Normal.Assign(source.Normal);
            Hovered.Assign(source.Hovered);
            Pressed.Assign(source.Pressed);
            Disabled.Assign(source.Disabled);
        }
    }
}
