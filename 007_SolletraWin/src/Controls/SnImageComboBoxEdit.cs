/*
 * An image combo box whose drop-down list resizes to fit its items. Both constructors subscribe to
 * the item collection's change event, and every change resets the visible row count to the item
 * count. ClearItemsSetSelectedNull empties the list and blanks the selection and text.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;


namespace Solletra.Win.Controls
{
	public class SnImageComboBoxEdit : ImageComboBoxEdit
	{
		private IContainer components;

		public SnImageComboBoxEdit()
		{
			this.InitializeComponent();
			this.Properties.Items.CollectionChanged += Items_CollectionChanged;
		}
		public SnImageComboBoxEdit(IContainer container) : base()
		{
			// The container takes ownership, so disposing the container also disposes this
			// control.
			container.Add(this);
			this.InitializeComponent();
			this.Properties.Items.CollectionChanged += Items_CollectionChanged;
		}

		private void Items_CollectionChanged(object sender, CollectionChangeEventArgs e)
		{
			var items = sender as ImageComboBoxItemCollection;
			if (items != null)
			{
				// Math.Max keeps at least one row, so an empty list (Count 0) still gets
				// DropDownRows 1; 7 items give 7 rows with no scrollbar.
				Properties.DropDownRows = Math.Max(1, items.Count);
			}
		}

		public void ClearItemsSetSelectedNull()
		{
			this.Properties.Items.Clear();
			this.SelectedItem = null;
			this.SelectedText = "";
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new Container();
		}
	}
}
