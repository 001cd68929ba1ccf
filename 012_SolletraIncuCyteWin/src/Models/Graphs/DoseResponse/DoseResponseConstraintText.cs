/*
 * Builds a plain-text report of curve-fit constraints, one block per data source, for display in
 * the constraints view. For each source, Retrieve writes the well-mean table name as a heading,
 * then the lower and upper bounds for top plateau, bottom plateau and Hill slope, each formatted
 * by GetConstraintText.
 */
namespace Solletra.IncuCyte.Win.Models.Graphs.DoseResponse
{
    using System.Collections.Generic;
    using System.Text;

    using Solletra.IncuCyte.Client.Mvvm.ViewModels.GraphingExporting;
    using Solletra.IncuCyte.Client.Models.GraphingExporting;

    /// <summary>
    ///     Dose Response: Additional graph constraints text options
    /// </summary>
    public class DoseResponseConstraintText : DoseResponseGraphBase
    {
        #region Public Methods and Operators

        /// <summary>
        ///     Retrieves the specified data source list.
        /// </summary>
        /// <param name="dataSourceList">The data source list.</param>
        /// <returns></returns>
        public string Retrieve(List<DoseResponseDataSource> dataSourceList)
        {
            var result = new StringBuilder();
            // The list must not be null; an empty list yields an empty string.
            foreach (var p in dataSourceList)
            {
                // The heading comes from the TableName property of the well-mean data; a null
                // title prints as an empty line above the dashes.
                var title = this.GetDataSourcePropertyValue<string>(p.WellMeanDataSource, "TableName");
                result.AppendLine(title ?? string.Empty);
                result.AppendLine(new string('-', 25));
                result.AppendLine("Top Plateau");
                // The label is padded right to 10 and the value padded left to 15, giving a
                // 25-character row that is as wide as the dashed rules, with values right-aligned.
                result.AppendLine(
                    "Lower".PadRight(10) + this.GetConstraintText(p.TopPlateauMin).PadLeft(15));
                result.AppendLine(
                    "Upper".PadRight(10) + this.GetConstraintText(p.TopPlateauMax).PadLeft(15));
                result.AppendLine();

                result.AppendLine("Bottom Plateau");
                result.AppendLine(
                    "Lower".PadRight(10) + this.GetConstraintText(p.BottomPlateauMin).PadLeft(15));
                result.AppendLine(
                    "Upper".PadRight(10) + this.GetConstraintText(p.BottomPlateauMax).PadLeft(15));
                result.AppendLine();

                result.AppendLine("Hill Slope");
                result.AppendLine(
                    "Lower".PadRight(10) + this.GetConstraintText(p.SlopeMin).PadLeft(15));
                result.AppendLine(
                    "Upper".PadRight(10) + this.GetConstraintText(p.SlopeMax).PadLeft(15));
                
                // Two dashed rules and a blank line separate one data source block from the next.
                result.AppendLine(new string('-', 25));
                result.AppendLine(new string('-', 25));
                result.AppendLine();

            }

            return result.ToString();
        }

        #endregion

        #region Methods

        /// <summary>
        ///     Gets the constraint text.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns></returns>
        public string GetConstraintText(double value)
        {
            // Either extreme double marks an unset bound and prints as No constraint, whichever
            // side it is on; every other value, including 0, is formatted by GetDisplayValue.
            if (value != double.MinValue && value != double.MaxValue)
            {
                return this.GetDisplayValue(value);
            }

            return "No constraint";
        }

        #endregion
    }
}
