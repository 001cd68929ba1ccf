/*
 * Owner-draws a DevExpress list box whose items are template mark groups. Each such item gets a
 * swatch of its group colour at the right edge and its text cut to fit with an ellipsis. Selected
 * rows get a translucent highlight.
 */
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Solletra.IncuCyte.Models.Domain.Images.ImageMarking;

namespace Solletra.IncuCyte.Win.Imaging.ImageMarking
{
    public class ImageMarkGroupListBox : ListBoxControl
    {
        private System.ComponentModel.IContainer components;

        public ImageMarkGroupListBox()
        {
            InitializeComponent();
            DrawItem += new ListBoxDrawItemEventHandler(ImageMarkGroupListBox_DrawItem);
        }


        void ImageMarkGroupListBox_DrawItem( object sender, ListBoxDrawItemEventArgs e )
        {
            Graphics g = e.Graphics;
            // Items that are not template groups return without setting Handled, so the control
            // draws them in its default way.
            TemplateImageMarkGroup item = e.Item as TemplateImageMarkGroup;            

            if ( item == null )
                return;

            SolidBrush brushBuffer = new SolidBrush(item.GroupColor);
            // The swatch is almost square and sits near the right edge. With bounds Right=200,
            // Top=10 and Height=20, it spans x=178, y=12 and is 18 wide by 16 high.
            RectangleF colorBounds = new RectangleF(e.Bounds.Right - e.Bounds.Height - 2, e.Bounds.Top + 2, e.Bounds.Height - 2, e.Bounds.Height - 4);

            SizeF allowedSize = new SizeF(e.Bounds.Width - 8, e.Bounds.Height);

            // A regular-style copy of the appearance font is used, so bold or italic appearance
            // settings are not applied to item text.
            Font font = new Font(e.Appearance.Font.Name,e.Appearance.Font.Size,FontStyle.Regular);

            string print = BuildStringToFitListbox(e.Graphics, item.ToString(), allowedSize, font);   
            
            // Only an exact Selected or Focus|Selected state counts as selected; any other
            // combination of state flags is drawn as unselected.
            if ( e.State == DrawItemState.Selected || e.State == (DrawItemState.Focus | DrawItemState.Selected) )
            {
                e.Cache.FillRectangle(brushBuffer, colorBounds);
                e.Cache.DrawString(print, font, new SolidBrush(Color.Black), e.Bounds, e.Appearance.GetStringFormat());                
                
                // The highlight is drawn after the swatch and text, so its alpha of 81 tints both.
                using ( SolidBrush b = new SolidBrush(Color.FromArgb(81, SystemColors.HotTrack)) )
                {
                    e.Cache.FillRectangle(b, e.Bounds);
                }
                e.Handled = true;
            }
            else
            {
                e.Cache.FillRectangle(brushBuffer, colorBounds);
                e.Cache.DrawString(print, font, new SolidBrush(Color.Black), e.Bounds, e.Appearance.GetStringFormat());                
                e.Handled = true;
            }

            brushBuffer.Dispose();
        }

        /// <summary>
        /// Adds one character at a time and measures the candidate with "..." already appended.
        /// When a candidate is wider than allowed, it returns the prefix so far plus "...". Because
        /// the last character is also measured with the ellipsis, text that fits only without the
        /// ellipsis is still shortened. Empty text returns an empty string.
        /// </summary>
        private string BuildStringToFitListbox( Graphics g, string text, SizeF allowableSize, Font itemFont )
        {
            char[] c = text.ToCharArray();

            string build = "";

            foreach ( char ch in c )
            {
                string test = build + ch + "...";

                if ( g.MeasureString(test, itemFont).Width > allowableSize.Width )
                    return build + "...";
                else
                    build += ch;
            }

            return build;
        }

        protected override void Dispose( bool disposing )
        {
            if ( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
    }
}
