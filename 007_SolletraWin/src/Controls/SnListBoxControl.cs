/*
 * A list box that paints its own items. The DrawItem handler fills a selection-coloured background
 * where needed, draws the item text in a regular-style font with a 5-pixel left indent, and marks
 * the event handled. When ShowDisabledItemColor is false, items use the control's fore colour, and
 * the item stored by OnSelectionChanged is highlighted even if the draw state does not report it
 * as selected.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using DevExpress.XtraEditors;


namespace Solletra.Win.Controls
{
	public class SnListBoxControl : ListBoxControl
	{
		private readonly int DrawItemTextIndent = 5;
		private object _selected;
		private Brush _selectedBackBrush;
		private Color _selectionColor;

		public SnListBoxControl() : base()
		{
			SelectionColor = SolletraConstants.S3GuiBlue;
			ShowDisabledItemColor = true;
			this.DrawItem += SnListBoxControl_DrawItem;
		}

		protected override void OnSelectionChanged()
		{
			base.OnSelectionChanged();
			_selected = SelectedItem;
		}

		private void SnListBoxControl_DrawItem(object sender, ListBoxDrawItemEventArgs e)
		{
			SnListBoxControl_DrawItem_Background(e);
			if (!ShowDisabledItemColor)
			{
				e.Appearance.ForeColor = ForeColor;
			}
			SnListBoxControl_DrawItem_Text(sender, e);
			e.Handled = true;
		}

		private void SnListBoxControl_DrawItem_Background(ListBoxDrawItemEventArgs e)
		{
			// Either condition triggers the highlight: the normal selected state, or a match with
			// the stored item when disabled colouring is off.
			if ((e.State & DrawItemState.Selected) == DrawItemState.Selected || (!ShowDisabledItemColor && e.Item == _selected))
			{
				e.Cache.FillRectangle(this._selectedBackBrush, e.Bounds);
			}
		}

		private void SnListBoxControl_DrawItem_Text(object sender, ListBoxDrawItemEventArgs e)
		{
			var textBrush = new SolidBrush(e.Appearance.ForeColor);
			var text = (sender as ListBoxControl).GetItemText(e.Index);
			var stringFormat = e.Appearance.GetStringFormat();
			var font = new Font(this.Appearance.Font.Name, this.Appearance.Font.Size, FontStyle.Regular);
			// Indents only rows wider than 5 pixels; a narrower row keeps its full bounds, so the
			// text width never drops to zero or below.
			var bounds = e.Bounds.Width > DrawItemTextIndent ? new Rectangle(e.Bounds.X + DrawItemTextIndent, e.Bounds.Y, e.Bounds.Width - DrawItemTextIndent, e.Bounds.Height) : e.Bounds;
			e.Cache.DrawString(text, font, textBrush, bounds, stringFormat);
			// The font and brush are created for each item and disposed as soon as it is drawn.
			font.Dispose();
			textBrush.Dispose();
		}

		public Color SelectionColor
		{
			get
			{
				return _selectionColor;
			}
			set
			{
				_selectionColor = value;
				// Rebuilt on every set so that the brush matches SelectionColor; the constructor
				// sets the colour, so the brush exists before the first paint.
				_selectedBackBrush = new SolidBrush(this.SelectionColor);
			}
		}

		public bool ShowDisabledItemColor { get; set; }
	}
}
