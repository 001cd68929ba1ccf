/*
 * Paints a flat DevExpress button whose glyph and caption change color with the button's state.
 * The view info hands drawing to this painter. DrawContent fills the background and lays image and
 * caption side by side, vertically centred, then draws the glyph through DrawKindImage and draws
 * the caption. OverrideImageColor picks the glyph color: it uses the owner's appearance colors
 * when UseDefinedAppearances is on, and otherwise recolors only while hovered. The caption turns
 * ActiveColor on hover in either mode.
 */
namespace Solletra.Win.Controls
{
    using System;
    using System.Drawing;
    using DevExpress.Utils.Drawing;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Drawing;
    using DevExpress.XtraEditors.ViewInfo;

    public class SnClickableUltraFlatButtonViewInfo : SimpleButtonViewInfo
    {
        public SnClickableUltraFlatButtonViewInfo(SnClickableUltraFlatButton owner)
			: base(owner) { }

        /// <summary>
        /// Called to get the painter; the owning button is passed in so the painter can read
        /// UseDefinedAppearances each time it draws.
        /// </summary>
        protected override EditorButtonPainter GetButtonPainter()
        {
            return new SnClickableUltraFlatButtonPainter(Owner as SnClickableUltraFlatButton, LookAndFeel);
        }
    }

    public class SnClickableUltraFlatButtonPainter : EditorButtonPainter
    {
        private readonly SnClickableUltraFlatButton _owner;
        private DevExpress.Utils.Drawing.Items2Panel itemsPanel;

        /// <summary>
        /// The look and feel's button painter becomes the base painter. The items panel is set up
        /// once, with the image (content 1) on the left and centred horizontally.
        /// </summary>
        public SnClickableUltraFlatButtonPainter(SnClickableUltraFlatButton owner, DevExpress.LookAndFeel.UserLookAndFeel l) : base(l.Painter.Button)
        {
            this._owner = owner;
            itemsPanel = new DevExpress.Utils.Drawing.Items2Panel();
            itemsPanel.Content1Location = DevExpress.Utils.Drawing.ItemLocation.Left;
            itemsPanel.Content1HorizontalAlignment = DevExpress.Utils.Drawing.ItemHorizontalAlignment.Center;
        }

        /// <summary>
        /// Always returns true, so with defined appearances the glyph is recolored in every state.
        /// Hot is tested as a flag and is checked first. Disabled and Pressed match only when the
        /// state equals exactly that value; any other state uses the normal Appearance fore color.
        /// </summary>
        private Boolean UseSpecialImageColor(EditorButtonObjectInfoArgs e, ref Color newImageColor)
        {
            if ((e.State & DevExpress.Utils.Drawing.ObjectState.Hot) == DevExpress.Utils.Drawing.ObjectState.Hot)
            {
                newImageColor = e.AppearanceHovered.ForeColor;

                return true;
            }

            if (e.State == DevExpress.Utils.Drawing.ObjectState.Disabled)
            {
                newImageColor = e.AppearanceDisabled.ForeColor;

                return true;
            }

            if (e.State == DevExpress.Utils.Drawing.ObjectState.Pressed)
            {
                newImageColor = e.AppearancePressed.ForeColor;

                return true;
            }

            newImageColor = e.Appearance.ForeColor;

            return true;
        }

        /// <summary>
        /// Without defined appearances the glyph is recolored only while hovered. Returning false
        /// makes DrawKindImage fall back to the base painter.
        /// </summary>
        private Boolean UseDefaultImageColor(EditorButtonObjectInfoArgs e, ref Color newImageColor)
        {
            if ((e.State & DevExpress.Utils.Drawing.ObjectState.Hot) == DevExpress.Utils.Drawing.ObjectState.Hot)
            {
                newImageColor = SolletraWinConstants.ActiveColor;

                return true;
            }

            return false;
        }

        private Boolean OverrideImageColor(EditorButtonObjectInfoArgs e, ref Color newImageColor)
        {
            if (this._owner.UseDefinedAppearances)
            {
                return this.UseSpecialImageColor(e, ref newImageColor);
            }

            return this.UseDefaultImageColor(e, ref newImageColor);
        }

        /// <summary>
        /// An empty image rectangle goes straight to the base painter. Otherwise the button image
        /// is copied into a new Bitmap and passed to ChangeColor with the chosen color. The result
        /// is drawn at its own size, clipped to rect, and both bitmaps are disposed afterwards.
        /// </summary>
        protected override void DrawKindImage(EditorButtonObjectInfoArgs e, System.Drawing.Rectangle rect)
        {
            if (rect.IsEmpty)
            {
                base.DrawKindImage(e, rect);
                return;
            }

            Color colorToChange = new Color();

            if (this.OverrideImageColor(e, ref colorToChange))
            {
                using (Bitmap copy = new Bitmap(e.Button.ImageOptions.Image))
                using (Bitmap image = copy.ChangeColor(colorToChange))
                {
                    e.Graphics.DrawImageUnscaledAndClipped(image, rect);
                }
            }
            else
            {
                base.DrawKindImage(e, rect);
            }
        }

        protected override void DrawContent(ObjectInfoArgs e)
        {
            EditorButtonObjectInfoArgs args = e as EditorButtonObjectInfoArgs;

            args.Cache.FillRectangle(args.Appearance.BackColor, e.Bounds);
            
            Size kindSize = CalcKindSize(args);
            Size captionSize = CalcCaptionSize(args);
            Size entireSize = this.itemsPanel.CalcBestSize(kindSize, captionSize);
            Rectangle bounds = GetObjectClientRectangle(e);

            // The item block keeps its best width and sits at the client left, centred vertically.
            // For example, client top 0, height 30 and block height 16 give a top of 7.
            Rectangle entire = new Rectangle(bounds.Left, bounds.Top + (bounds.Height - entireSize.Height) / 2,
                entireSize.Width, entireSize.Height);
            Rectangle image = Rectangle.Empty;
            Rectangle text = Rectangle.Empty;

            this.itemsPanel.ArrangeItems(entire, kindSize, captionSize, ref image, ref text);
            this.DrawKindImage(args, image);

            StringFormat printFormat = args.Appearance.GetStringFormat();
            // The format's hotkey prefix is switched for this caption only and is put back after
            // drawing, so the change does not stay on the format object.
            System.Drawing.Text.HotkeyPrefix defaultPrefix = printFormat.HotkeyPrefix;
            printFormat.HotkeyPrefix = args.ShowHotKeyPrefix
                ? System.Drawing.Text.HotkeyPrefix.Show
                : System.Drawing.Text.HotkeyPrefix.Hide;

            Brush textBrush;

            if ((args.State & DevExpress.Utils.Drawing.ObjectState.Hot) == DevExpress.Utils.Drawing.ObjectState.Hot)
            {
                textBrush = new SolidBrush(SolletraWinConstants.ActiveColor);
            }
            else
            {
                textBrush = GetForeBrush(args);
            }

            ButtonPainter.DrawCaption(args, args.Button.Caption, args.Appearance.Font, textBrush, text, printFormat);
            printFormat.HotkeyPrefix = defaultPrefix;
        }
    }
}
