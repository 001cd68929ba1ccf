/*
 * Selects an item in a combo box with fallbacks: nothing selected when the list is empty, the
 * first entry when the item is null or not in the list, and otherwise the item itself.
 */
using DevExpress.XtraEditors;
using Solletra.Win.Controls;
using System;
using System.Linq;

namespace Solletra.IncuCyte.Win.MainViews.Admin.CalTestViewer
{
    public static class ComboBoxExtensions
    {
        public static void SelectItemOrDefault(this SnComboBoxEdit box, object item)
        {
            if (box.Properties.Items.Count == 0)
            {
                box.SelectedIndex = -1;
                return;
            }

            if (item == null || !box.Properties.Items.Contains(item))
            {
                box.SelectedIndex = 0;
                return;
            }

            box.SelectedItem = item;
        }
    }
}
