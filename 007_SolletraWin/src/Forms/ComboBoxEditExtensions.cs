/*
 * Extension methods for SnComboBoxEdit. They size the box to its widest item text, pass enum
 * loading to a new ComboBoxEditHelper, and look up items by their ToString text without regard to
 * case.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Solletra.Win.Controls;
using Solletra.Win.Helpers;

namespace Solletra.Win.Forms
{
    public static class ComboBoxEditExtensions
    {
        /// <summary>
        /// Measures each item's text in the box's font and keeps the widest, but never returns less
        /// than the current Width. Convert.ToInt32 rounds half to even. For example, items of 80.4
        /// and 120.6 on a 100-wide box give 121.
        /// </summary>
        public static int GetSmartWidth(this SnComboBoxEdit cb)
        {
            using (var g = cb.CreateGraphics())
            {
                float width = 0;
                foreach (var item in cb.Properties.Items)
                    width = Math.Max(g.MeasureString(item.ToString(), cb.Font).Width, width);
                return Math.Max(Convert.ToInt32(width), cb.Width);
            }
        }
        public static void SetSmartWidth(this SnComboBoxEdit cb)
        {
            cb.Width = cb.GetSmartWidth();
        }
        public static void LoadEnumValues(this SnComboBoxEdit cb, Type enumType, bool selectFirst, bool disableOnLessThan2Items)
        {
            var helper = new ComboBoxEditHelper();
            helper.LoadEnumValues(cb, enumType, selectFirst, disableOnLessThan2Items);
        }

        public static void LoadDescribedEnumValuesAsComboBoxItems(this SnComboBoxEdit cb, Type enumType, bool selectFirst, bool disableOnLessThan2Items)
        {
            var helper = new ComboBoxEditHelper();
            helper.LoadDescribedEnumValuesAsComboBoxItems(cb, enumType, selectFirst, disableOnLessThan2Items);
        }

        public static int FindString(this SnComboBoxEdit comboBox, string s)
        {
            // A null or empty search returns 0, the first index, even when the list is empty.
            if (string.IsNullOrEmpty(s)) return 0;
            for (var index = 0; index < comboBox.Properties.Items.Count; index++)
            {
                // The first item whose text starts with s wins; -1 means no match.
                if (comboBox.Properties.Items[index].ToString().StartsWith(s, StringComparison.InvariantCultureIgnoreCase))
                    return index;
            }
            return -1;
        }

        public static int FindStringExact(this SnComboBoxEdit comboBox, string s)
        {
            if (string.IsNullOrEmpty(s)) return 0;
            for (var index = 0; index < comboBox.Properties.Items.Count; index++)
            {
                if (comboBox.Properties.Items[index].ToString().Equals(s, StringComparison.InvariantCultureIgnoreCase))
                    return index;
            }
            return -1;
        }
    }
}
