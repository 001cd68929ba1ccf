/*
 * A checked combo box that draws its own popup list. When the popup control is created, its
 * CheckedListBoxControl children get a DrawItem handler. That handler paints each check glyph from
 * the images of a hidden example SnCheckEdit, then draws the item text in black to the right of
 * the glyph. Each popup opening invalidates the list so it repaints. In design mode the
 * constructor returns early, so neither the example edit nor the Popup subscription exists.
 */
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Solletra.Win.Controls;
using DevExpress.Utils.Drawing;
using ControlAppearanceExtensions = Solletra.Win.Controls.ControlAppearanceExtensions;

namespace Solletra.IncuCyte.Win.Controls
{
    public partial class SnCheckedComboBoxEdit : CheckedComboBoxEdit
    {
        /// <summary>
        /// Only the most recently created list box is tracked; BindEvents detaches the handler from
        /// the previous one.
        /// </summary>
        private DevExpress.XtraEditors.CheckedListBoxControl _popupListBox;
        /// <summary>
        /// Never placed on screen; it only supplies the checked and unchecked images.
        /// </summary>
        private SnCheckEdit _exampleCheckEdit;

        public SnCheckedComboBoxEdit()
        {
            if (this.IsDesignMode)
            {
                return;
            }
            _exampleCheckEdit = new SnCheckEdit();
            _exampleCheckEdit.Size = new System.Drawing.Size(22, 22);
            this.Popup += SnCheckedComboBoxEdit_Popup;
        }
        protected override PopupContainerControl CreatePopupCheckListControl()
        {
            var popup =  base.CreatePopupCheckListControl();
            // Only direct children of the popup are searched.
            foreach (var control in popup.Controls)
            {
                var plb = control as CheckedListBoxControl;
                if (plb != null)
                {
                    BindEvents(plb);
                }
            }
            return popup;
        }

        /// <summary>
        /// Each opening redraws the list so its glyphs come from the example check edit.
        /// </summary>
        private void SnCheckedComboBoxEdit_Popup(object sender, System.EventArgs e)
        {
            _popupListBox?.Invalidate();
        }

        private void BindEvents(CheckedListBoxControl plb)
        {
            if (_popupListBox != null)
            {
                _popupListBox.DrawItem -= _popupListBox_DrawItem;
            }
            _popupListBox = plb;
            _popupListBox.DrawItem += _popupListBox_DrawItem;
        }

        void _popupListBox_DrawItem(object sender, ListBoxDrawItemEventArgs e)
        {
            var listC = sender as CheckedListBoxControl;
            var checkPainter = CheckPainterHelper.GetPainter(listC.LookAndFeel);
            var checkInfo = new CheckObjectInfoArgs(e.Cache, null);
            // The glyph is a square as high as the item, at its left edge. Bounds of 200x20 at
            // (0,40) give a glyph at (0,40) sized 20x20.
            checkInfo.GlyphRect = new Rectangle(e.Bounds.Location, new Size(e.Bounds.Height, e.Bounds.Height));
            checkInfo.CheckState = listC.GetItemCheckState(e.Index);
            checkInfo.PictureChecked = _exampleCheckEdit.CheckedImage;
            checkInfo.PictureUnchecked = _exampleCheckEdit.UncheckedImage;
            // The custom style makes the painter use the two pictures set above.
            checkInfo.CheckStyle = CheckStyles.Custom;

            var itemRect = e.Bounds;
            // The text starts 4 px past the glyph: with 20 px items it is shifted right by 24 px.
            itemRect.Offset(checkInfo.GlyphRect.Width + 4, 0);

            checkPainter.DrawObject(checkInfo);
            e.Cache.DrawString(e.Item.ToString(),
                e.Appearance.Font, new SolidBrush(System.Drawing.Color.Black),
                itemRect, e.Appearance.GetStringFormat());

            // Marking the event handled suppresses the default item drawing.
            e.Handled = true;
        }
    }
}
