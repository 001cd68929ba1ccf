/*
 * Abstract DataTable base for preview metric grids: subclasses give their job type and
 * default-hidden columns, and GetDefaultVals builds a placeholder row of one "N/A" per column.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using Solletra.IncuCyte.Models.Domain.Jobs;

namespace Solletra.IncuCyte.Models.Domain.Analysis.Previews
{
    [DesignerCategory("Code")]
    public abstract class AnalysisPreviewMetricGridDataSource : DataTable
    {
        public abstract List<string> GetDefaultHiddenColumnNames();
        public abstract JobType JobType { get; }

        public string NaCellValue => "N/A";

        /// <summary>
        /// Counts the columns present at call time, so call it after columns are added; with no
        /// columns the list is empty.
        /// </summary>
        protected List<object> GetDefaultVals()
        {
            List<object> defaultValsForGrid = new List<object>();
            foreach (DataColumn dataColumn in Columns)
            {
                defaultValsForGrid.Add(NaCellValue);
            }

            return defaultValsForGrid;
        }

    }
}
