/*
 * Drop-down button that can stand in for a chosen bar item, showing that item's glyph and caption
 * and forwarding clicks to it. Setting CurrentItem back to null restores the button's own image
 * and text.
 */
using System.Drawing;
using System.ComponentModel;
using DevExpress.XtraEditors;
using DevExpress.Utils;
using DevExpress.XtraBars;

namespace Solletra.Win.Controls
{
    public class SnDropDownButton : DropDownButton
    {
        public SnDropDownButton()
        {
            // This only holds until the first item is assigned. At that point the setter takes a
            // fresh snapshot of the image and text.
            _originalImage = this.Image;
            _originalText = this.Text;
        }

        [DefaultValue(null)]
        public BarButtonItem CurrentItem
        {
            get
            {
                return _currentContextItem;
            }
            set
            {
                // The snapshot is taken only on a null-to-item change. Switching from one item to
                // another keeps the first snapshot, so clearing always restores the button's own
                // look.
                if (_currentContextItem == null && value != null)
                {
                    _originalImage = this.Image;
                    _originalText = this.Text;
                }

                _currentContextItem = value;

                if (_currentContextItem == null)
                {
                    this.Image = _originalImage;
                    this.Text = _originalText;
                }
                else
                {
                    this.Image = _currentContextItem.Glyph;
                    this.Text = _currentContextItem.Caption;
                }
            }
        }

        /// <summary>
        /// While an item is set, base.OnClick is skipped, so Click handlers on the button itself do
        /// not run. The item's click fires instead.
        /// </summary>
        protected override void OnClick(System.EventArgs e)
        {
            if (CurrentItem == null)
            {
                base.OnClick(e);
            }
            else
            {
                CurrentItem.PerformClick();
            }
        }

        private Image _originalImage;
        private string _originalText;
        private BarButtonItem _currentContextItem;
    }
}
