/*
 * Builds a one-line text summary of wizard items grouped by category, in the form "Category : Name
 * = Value, Name = Value;" for each category. Categories come out in the order they first appear,
 * and the items within each keep their input order.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Solletra.IncuCyte.Client.Models.Common
{
    public static class WizardSummaryReporter
    {
        public static string SummaryReport(IEnumerable<WizardSummaryItem> items)
        {
            // Distinct on an anonymous type compares ID and Name by value, so each ID/name pair
            // appears once. If one ID appears with two names, it yields two groups, and each group
            // lists every item with that ID.
            var categories = items.Select(sd => new { ID = sd.CategoryID, Name = sd.CategoryName }).Distinct();

            var sb = new StringBuilder();
            foreach(var category in categories)
            {
                sb.Append(category.Name + " : ");
                // The input is enumerated again for each category and again by Last, so the
                // sequence must give the same items each time it is enumerated.
                var subcats = items.Where(s => s.CategoryID == category.ID);
                foreach (var subcat in subcats)
                {
                    sb.Append(subcat.Name + " = " + subcat.Value);
                    // The separator goes after every item except the one that is reference-equal
                    // to the category's last item. For example, items T1=37 and T2=5 in category
                    // Temp produce "Temp : T1 = 37, T2 = 5;".
                    if ((object)subcat != (object)subcats.Last())
                    {
                        sb.Append(", ");
                    }
                }
                sb.Append(";");
            }
            return sb.ToString();
        }
    }
}
