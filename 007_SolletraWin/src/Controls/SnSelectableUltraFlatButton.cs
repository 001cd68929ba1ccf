/*
 * Draws and drives a flat button that can stay selected. The button's CreateViewInfo hands
 * painting to the painter here, which reads the owner's Selected and UseDefinedAppearances on
 * every draw. It always recolors the glyph, picks the caption brush by state and can lay out image
 * and text through a helper class. Clicks go through OnClick: a selected button drops the click
 * unless AllowClickWhenSelected is set, Selecting may cancel it, then Selected is set (repainting
 * and raising SelectedChanged) before the base raises Click. A click only ever sets Selected to
 * true.
 */
namespace Solletra.Win.Controls
{
    using DevExpress.Utils.Drawing;
    using DevExpress.XtraEditors.Drawing;
    using DevExpress.XtraEditors.ViewInfo;
    using System.Windows.Forms;
    using System.Drawing;

    public class SnSelectableUltraFlatButtonViewInfo : SimpleButtonViewInfo
    {
        public SnSelectableUltraFlatButtonViewInfo(SnSelectableUltraFlatButton owner)
			: base(owner) { }

        /// <summary>
        /// The owning button is passed in so the painter can read Selected and
        /// UseDefinedAppearances each time it draws.
        /// </summary>
        protected override EditorButtonPainter GetButtonPainter()
        {
            return new SnSelectableUltraFlatButtonPainter(Owner as SnSelectableUltraFlatButton, LookAndFeel);
        }
    }

    public class SnSelectableUltraFlatButtonPainter : EditorButtonPainter
    {
        private readonly SnSelectableUltraFlatButton _owner;
        /// <summary>
        /// Uses the panel's default item placement; DrawContent supplies the sizes for it to
        /// arrange.
        /// </summary>
        private DevExpress.Utils.Drawing.Items2Panel itemsPanel;

        public SnSelectableUltraFlatButtonPainter(SnSelectableUltraFlatButton owner, DevExpress.LookAndFeel.UserLookAndFeel l) : base(l.Painter.Button)
        {
            this._owner = owner;
            itemsPanel = new DevExpress.Utils.Drawing.Items2Panel();
        }

        protected override void DrawKindImage(EditorButtonObjectInfoArgs e, System.Drawing.Rectangle rect)
        {
            if (rect.IsEmpty)
            {
                base.DrawKindImage(e, rect);
                return;
            }

            // Glyph color by state: selected gives ActiveColor, and hovered but not selected gives
            // white. Every other state, disabled included, keeps InactiveFlatImageColor.
            Color colorToChange = SolletraWinConstants.InactiveFlatImageColor;

            if (!this._owner.Selected && ((e.State & DevExpress.Utils.Drawing.ObjectState.Hot) == DevExpress.Utils.Drawing.ObjectState.Hot))
            {
                colorToChange = Color.White;
            }
            else if (this._owner.Selected)
            {
                colorToChange = SolletraWinConstants.ActiveColor;
            }

            // The image is copied, then recolored. The result is drawn at its native size, clipped
            // to rect, and both bitmaps are disposed afterwards.
            using (Bitmap source = new Bitmap(e.Button.ImageOptions.Image))
            using (Bitmap image = source.ChangeColor(colorToChange))
            {
                e.Graphics.DrawImageUnscaledAndClipped(image, rect);
            }
        }

        protected override void DrawContent(ObjectInfoArgs e)
        {
            EditorButtonObjectInfoArgs args = e as EditorButtonObjectInfoArgs;

            args.Cache.FillRectangle(args.Appearance.BackColor, e.Bounds);

            Rectangle bounds = this.GetObjectClientRectangle(e);
            Size kindSize = this.CalcKindSize(args);
            Size captionSize = this.CalcCaptionSize(args);
            // Default gap between glyph and text. It is replaced by the button's ImageToTextIndent
            // when that is zero or more.
            int textGlyphIndent = TextGlyphIndent;

            // With an image-to-text alignment, the helper places the text within the client bounds
            // and then the image against that text. Those computed sizes, not the raw ones, go to
            // the items panel.
            if (args.Button.ImageToTextAlignment != DevExpress.XtraEditors.ImageAlignToText.None)
            {
                textGlyphIndent = args.Button.ImageToTextIndent >= 0 ? args.Button.ImageToTextIndent : TextGlyphIndent;
                var textBounds = Solletra.Win.Helpers.ImageAndTextLayoutHelper.CalcTextBounds(bounds,
                    captionSize, kindSize, args.Button.ImageToTextAlignment, textGlyphIndent, args.Button.Appearance);
                kindSize = Solletra.Win.Helpers.ImageAndTextLayoutHelper.CalcImageAttachedToTextBounds(textBounds, kindSize,
                    args.Button.ImageToTextAlignment, textGlyphIndent).Size;
                captionSize = textBounds.Size;
            }

            Size panelSize = this.itemsPanel.CalcBestSize(kindSize, captionSize);
            // The item block keeps its best width at the client left and is centred vertically;
            // for example, top 0, height 30 and block 16 give a top of 7.
            Rectangle items = new Rectangle(bounds.Left, bounds.Top + (bounds.Height - panelSize.Height) / 2,
                panelSize.Width, panelSize.Height);
            Rectangle image = Rectangle.Empty;
            Rectangle text = Rectangle.Empty;

            this.itemsPanel.ArrangeItems(items, kindSize, captionSize, ref image, ref text);
            this.DrawKindImage(args, image);

            StringFormat printFormat = args.Appearance.GetStringFormat();
            // The hotkey prefix is changed only for this caption and restored after DrawCaption,
            // so the change does not stay on the format object.
            System.Drawing.Text.HotkeyPrefix defaultPrefix = printFormat.HotkeyPrefix;
            printFormat.HotkeyPrefix = args.ShowHotKeyPrefix
                ? System.Drawing.Text.HotkeyPrefix.Show
                : System.Drawing.Text.HotkeyPrefix.Hide;

            // Caption color by precedence. Disabled comes first, even when selected. Next, hovered
            // and not selected uses the hover color or white. Then selected uses ActiveColor.
            // Anything else uses the normal fore color or InactiveTextColor. Both non-selected
            // branches follow UseDefinedAppearances.
            Brush textBrush;

            if ((args.State & DevExpress.Utils.Drawing.ObjectState.Disabled) == DevExpress.Utils.Drawing.ObjectState.Disabled)
            {
                textBrush = new SolidBrush(args.AppearanceDisabled.ForeColor);
            }
            else if (!this._owner.Selected && ((args.State & DevExpress.Utils.Drawing.ObjectState.Hot) == DevExpress.Utils.Drawing.ObjectState.Hot))
            {
                textBrush = this._owner.UseDefinedAppearances ?
                    new SolidBrush(args.AppearanceHovered.ForeColor) :
                    new SolidBrush(Color.White);
            }
            else if (this._owner.Selected)
            {
                textBrush = new SolidBrush(SolletraWinConstants.ActiveColor);
            }
            else
            {
                textBrush = this._owner.UseDefinedAppearances ?
                    new SolidBrush(args.Appearance.ForeColor) :
                    new SolidBrush(SolletraWinConstants.InactiveTextColor);
            }

            if (args.Button.ImageToTextAlignment != DevExpress.XtraEditors.ImageAlignToText.None)
            {
                // When the image sits beside the text on either side, the text rectangle moves
                // right by the glyph gap.
                if (Solletra.Win.Helpers.ImageAndTextLayoutHelper.ImageLeftAligned(args.Button.ImageToTextAlignment) ||
                    Solletra.Win.Helpers.ImageAndTextLayoutHelper.ImageRightAligned(args.Button.ImageToTextAlignment))
                {
                    text.X += textGlyphIndent;
                }
            }

            ButtonPainter.DrawCaption(args, args.Button.Caption, args.Appearance.Font, textBrush, text, printFormat);
            printFormat.HotkeyPrefix = defaultPrefix;
        }

        /// <summary>
        /// Only the image-to-text layout without HTML is measured here; other cases use the base
        /// measurement. A caption that cannot be drawn measures as empty.
        /// </summary>
        protected override Size CalcCaptionSize(EditorButtonObjectInfoArgs e)
        {
            EditorButtonObjectInfoArgs args = e;

            if (args.Button.ImageToTextAlignment == DevExpress.XtraEditors.ImageAlignToText.None || e.AllowHtmlDraw)
            {
                return base.CalcCaptionSize(e);
            }

            Size result = Size.Empty;

            if (!CanDrawCaption(e))
            {
                return result;
            }

            // The width limit stays 0 unless the image sits left or right of the text. Then it is
            // the client width minus the image width and the gap, e.g. 120 - 16 - 4 = 100.
            int maxSize = 0;

            if (Solletra.Win.Helpers.ImageAndTextLayoutHelper.ImageLeftAligned(args.Button.ImageToTextAlignment) ||
                Solletra.Win.Helpers.ImageAndTextLayoutHelper.ImageRightAligned(args.Button.ImageToTextAlignment))
            {
                int textGlyphIndent = args.Button.ImageToTextIndent >= 0 ? args.Button.ImageToTextIndent : TextGlyphIndent;
                Size kindSize = CalcKindSize(args);

                maxSize = GetObjectClientRectangle(e).Width - kindSize.Width - textGlyphIndent;
            }

            result = e.Appearance.CalcTextSize(e.Graphics, e.Button.Caption, maxSize).ToSize();
            // ToSize truncates the measured size, so one pixel is added to each dimension: a width
            // of 57.6 becomes 57, then 58.
            result.Width += 1;
            result.Height += 1;

            return result;
        }
    }
}

namespace Solletra.Win.Controls
{
    using System.ComponentModel;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.ViewInfo;

    /// <summary>
    /// Flat button that stays marked while Selected, as the tab headers and navigation buttons
    /// use it; the painter above draws the selected and hovered states.
    /// </summary>
    public class SnSelectableUltraFlatButton : SimpleButton
    {
        /// <summary>
        /// Backing fields; both setters act only when the value actually changes.
        /// </summary>
        private bool _selected;
        private bool _useDefinedAppearances;

        [DefaultValue(false)]
        public bool Selected
        {
            get { return _selected; }
            set
            {
                // Assigning the current value does nothing. SelectedChanged fires only on a real
                // change, after the repaint is requested.
                if (_selected != value)
                {
                    _selected = value;
                    Invalidate();
                    SelectedChanged?.Invoke(this, System.EventArgs.Empty);
                }
            }
        }

        /// <summary>Raised when Selected changes, as a click selects the button (a two-way binding of Selected listens).</summary>
        public event System.EventHandler SelectedChanged;

        [DefaultValue(false), Browsable(true)]
        public bool UseDefinedAppearances
        {
            get { return _useDefinedAppearances; }
            set
            {
                if (_useDefinedAppearances != value)
                {
                    _useDefinedAppearances = value;
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// Raised before a click is passed on; a handler that sets Cancel stops it.
        /// </summary>
        public event CancelEventHandler Selecting;

        /// <summary>
        /// A selected button ignores clicks unless this is set.
        /// </summary>
        [DefaultValue(false)]
        public bool AllowClickWhenSelected { get; set; }

        protected override void OnClick(System.EventArgs e)
        {
            // A selected button swallows the click entirely: neither Selecting nor Click is
            // raised.
            if (Selected && !AllowClickWhenSelected)
            {
                return;
            }

            // Selecting runs before Selected is set. A cancel leaves Selected unchanged and
            // suppresses Click.
            var args = new CancelEventArgs();
            Selecting?.Invoke(this, args);
            if (!args.Cancel)
            {
                // Selected is set before base.OnClick, so Click handlers already see the button as
                // selected, and any SelectedChanged has already fired.
                Selected = true;
                base.OnClick(e);
            }
        }

        protected override BaseStyleControlViewInfo CreateViewInfo()
        {
            return new SnSelectableUltraFlatButtonViewInfo(this);
        }
    }
}
