/*
 * Wraps one 40x40 selectable flat button in a fixed-size control and forwards its image, tooltip
 * and click. Clicks on the inner button are raised again as Clicked, with this control as the
 * sender. Selected also swaps the image list entry shown.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Solletra;

namespace Solletra.Win.Controls
{
    public partial class ProgressButton : SnControlBase
    {
        /// <summary>
        /// The empty default delegate lets Clicked be invoked without a null check, even when
        /// nothing has subscribed.
        /// </summary>
        public event Action<object, EventArgs> Clicked = delegate { };

        public ProgressButton()
        {
            _button.ImageIndex = 0;
        }

        public Image Image
        {
            get
            {
                return _button.Image;
            }
            set
            {
                _button.Image = value;
            }
        }
        private string _toolTipText;
        public string ToolTipText
        {
            get
            {
                return _toolTipText;
            }
            set
            {
                _toolTipText = value;
                // The text is stored and also applied to the inner button's tooltip.
                ControlExtensions.SetSuperTip(_button, value);
            }
        }
        private void _button_Click(object sender, EventArgs e)
        {
            this.Clicked(this, e);
        }
        public bool Selected
        {
            get
            {
                return _button.Selected;
            }
            set
            {
                _button.Selected = value;
                // Index 1 is used only when the button is selected and a second image exists.
                // Otherwise index 0 is used, so deselecting always returns to the first image.
                if (_button.Selected && this.imageList1.Images.Count > 1)
                    _button.ImageIndex = 1;
                else
                    _button.ImageIndex = 0;
            }
        }
    }
}
