/*
 * Builds a plain-text report of the curve-fit constraints for a list of dose-response data
 * sources. Each source gets a header made of its compound replicate name and metric name, followed
 * by lower and upper bounds for the top plateau, the bottom plateau and the Hill slope. A null
 * list throws at the foreach, and an empty list yields an empty string.
 */
namespace Solletra.IncuCyte.Win.Models.Graphs.KineticEc50
{
    using Solletra.IncuCyte.Client.Models.GraphingExporting;
    using System.Collections.Generic;
    using System.Text;

    public class KineticEc50ConstraintText : KineticEc50GraphBase
    {
        public string Retrieve(List<DoseResponseDataSource> dataSourceList)
        {
            StringBuilder stringBuilder = new StringBuilder();
            foreach (DoseResponseDataSource dataSource in dataSourceList)
            {
                string title = dataSource.CompoundReplicateName + System.Environment.NewLine + dataSource.MetricName;
                stringBuilder.AppendLine(title);
                stringBuilder.AppendLine(new string('-', 25));

                stringBuilder.AppendLine("Top Plateau");
                // The label is padded to 10 characters and the value right-aligned in 15, so each
                // row is 25 wide like the dashed rules. Longer values are not cut.
                stringBuilder.AppendLine("Lower".PadRight(10) + this.GetConstraintText(dataSource.TopPlateauMin).PadLeft(15));
                stringBuilder.AppendLine("Upper".PadRight(10) + this.GetConstraintText(dataSource.TopPlateauMax).PadLeft(15));
                stringBuilder.AppendLine();

                stringBuilder.AppendLine("Bottom Plateau");
                stringBuilder.AppendLine("Lower".PadRight(10) + this.GetConstraintText(dataSource.BottomPlateauMin).PadLeft(15));
                stringBuilder.AppendLine("Upper".PadRight(10) + this.GetConstraintText(dataSource.BottomPlateauMax).PadLeft(15));
                stringBuilder.AppendLine();

                stringBuilder.AppendLine("Hill Slope");
                stringBuilder.AppendLine("Lower".PadRight(10) + this.GetConstraintText(dataSource.SlopeMin).PadLeft(15));
                stringBuilder.AppendLine("Upper".PadRight(10) + this.GetConstraintText(dataSource.SlopeMax).PadLeft(15));
                stringBuilder.AppendLine(new string('-', 25));
                stringBuilder.AppendLine(new string('-', 25));
                stringBuilder.AppendLine();
            }

            return stringBuilder.ToString();
        }

        public string GetConstraintText(double value)
        {
            // double.MinValue and double.MaxValue mark a missing bound. Any other value, including
            // 0, is formatted by GetDisplayValue.
            if (value == double.MinValue || value == double.MaxValue)
            {
                return "No constraint";
            }

            return this.GetDisplayValue(value);
        }
    }
}
