/*
 * Swaps a WinForms button's image among normal, hot and disabled variants as the pointer moves
 * over it and as it is enabled or disabled. LoadContext copies the button's current Bitmap,
 * derives a blue and a gray variant, hooks three button events and stores the button. The handlers
 * read that stored button, so LoadContext must run before any of them fires.
 */
using System.Drawing;
using System.Windows.Forms;
using Solletra.Win;

namespace Solletra.IncuCyte.Win.VesselViewing.DeepViews.FlyoutControls
{
    public class DvFlyoutButtonImageManager
    {
        private Button _button;
        public void LoadContext(Button button)
        {
            Bitmap image = button.Image as Bitmap;
            Normal = new Bitmap(image);
            Hot = image.ChangeColor(SolletraConstants.S3GuiBlue);
            Disabled = image.ChangeColor(Color.DimGray);
            button.MouseMove += Button_MouseMove;
            button.MouseLeave += Button_MouseLeave;
            button.EnabledChanged += Button_EnabledChanged;
            _button = button;
        }

        /// <summary>
        /// Disabled always wins. Otherwise the cursor position, mapped to client coordinates,
        /// decides between hot and normal, because a button enabled under a still pointer gets no
        /// mouse event to set the hot image.
        /// </summary>
        private void Button_EnabledChanged(object sender, System.EventArgs e)
        {
            if (!_button.Enabled)
            {
                _button.Image = Disabled;
            }
            else if (_button.ClientRectangle.Contains(_button.PointToClient(Cursor.Position)))
            {
                _button.Image = Hot;
            }
            else
            {
                _button.Image = Normal;
            }
        }

        private void Button_MouseLeave(object sender, System.EventArgs e)
        {
            if (!_button.Enabled)
            {
                return;
            }
            _button.Image = Normal;
        }

        /// <summary>
        /// Disabled buttons keep the gray image, so hover changes are ignored until the button is
        /// enabled again.
        /// </summary>
        private void Button_MouseMove(object sender, MouseEventArgs e)
        {
            if (!_button.Enabled)
            {
                return;
            }
            _button.Image = Hot;
        }

        public Bitmap Normal { get; private set; }
        public Bitmap Hot { get; private set; }
        public Bitmap Disabled { get; private set; }
    }
}
