/*
 * Combo box whose drop-down height follows its item count: every change to the item collection
 * resets DropDownRows. It also has a helper that empties both the items and the selection.
 */
using DevExpress.XtraEditors;
using System;
using System.ComponentModel;

namespace Solletra.Win.Controls
{
    public partial class SnComboBoxEdit : ComboBoxEdit
    {
        public SnComboBoxEdit()
            : base()
        {
            InitializeComponent();

            Properties.Items.CollectionChanged += Items_CollectionChanged;
        }

        /// <summary>
        /// Sizes the drop-down list to the number of items.
        /// </summary>
        private void Items_CollectionChanged(object sender, CollectionChangeEventArgs e)
        {
            var items = sender as DevExpress.XtraEditors.Controls.ComboBoxItemCollection;
            if (items != null)
            {
                // An empty list still gets one row: 0 items gives 1, and 12 items gives 12.
                Properties.DropDownRows = Math.Max(1, items.Count);
            }
        }

        public void ClearItemsSetSelectedNull()
        {
            Properties.Items.Clear();
            SelectedItem = null;
            SelectedText = "";
        }
    }
}
