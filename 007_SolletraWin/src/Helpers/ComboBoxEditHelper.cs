/*
 * Fills an SnComboBoxEdit with every value of an enum type, either as the raw values or wrapped in
 * ComboBoxEnumItem, with optional exclusions. It then selects the first item if asked and disables
 * the box when it holds fewer than two items. Items are added after any already present, not in
 * their place, so both checks count the existing items too.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Solletra.Win.Controls;


namespace Solletra.Win.Helpers
{
   public class ComboBoxEditHelper
   {
      public void LoadEnumValues(SnComboBoxEdit cb, Type enumType, bool selectFirst, bool disableOnLessThan2Items)
      {
         // A null box throws before Enum.GetValues, which itself throws ArgumentException when
         // enumType is not an enum.
         if (cb == null) { throw new ArgumentNullException(); }

         List<Enum> items = new List<Enum>();
         Array array = Enum.GetValues(enumType);
         foreach (Enum e in array) { items.Add(e); }
         cb.SuspendLayout();
         cb.Properties.Items.AddRange(items.ToArray());
         if (selectFirst && cb.Properties.Items.Count > 0)
         {
            cb.SelectedIndex = 0;
         }
         // Only ever disables the box; a box left disabled by an earlier call stays disabled.
         if (disableOnLessThan2Items && cb.Properties.Items.Count < 2)
         {
            cb.Enabled = false;
         }
         cb.ResumeLayout();
      }

      public void LoadDescribedEnumValuesAsComboBoxItems(SnComboBoxEdit cb, Type enumType, bool selectFirst, bool disableOnLessThan2Items)
      {
         // A null except list means no values are excluded.
         LoadDescribedEnumValuesAsComboBoxItems(cb, enumType, null, selectFirst, disableOnLessThan2Items);
      }

      public void LoadDescribedEnumValuesAsComboBoxItems(SnComboBoxEdit cb, Type enumType, IEnumerable<Enum> except, bool selectFirst, bool disableOnLessThan2Items)
      {
         if (cb == null) { throw new ArgumentNullException(); }

         List<ComboBoxEnumItem> items = new List<ComboBoxEnumItem>();
         Array array = Enum.GetValues(enumType);
         foreach (Enum et in array)
         {
            // Contains compares the boxed enum values by value, and it walks except once for each
            // enum value.
            if ((except != null) && except.Contains(et))
            {
               continue;
            }
            items.Add(new ComboBoxEnumItem(enumType, et));
         }
         cb.SuspendLayout();
         cb.Properties.Items.AddRange(items.ToArray());
         if (selectFirst && cb.Properties.Items.Count > 0)
         {
            cb.SelectedIndex = 0;
         }
         if (disableOnLessThan2Items && cb.Properties.Items.Count < 2)
         {
            cb.Enabled = false;
         }
         cb.ResumeLayout();
      }
   }
}
