/*
 * Wraps the ProcDefMetric table, fetching one metric by its ID or all metrics of one proc def.
 */
using System.Collections.Generic;
using System.Data.Linq;
using System.Linq;

namespace Solletra.IncuCyte.Models.Data.EntityFramework.TableWraps	{
    public class ProcDefMetricsTableWrap {
        private Table<ProcDefMetric> Table;

        public ProcDefMetricsTableWrap(Table<ProcDefMetric> aTable) {
            SnAssert.NotNull(aTable);

            this.Table = aTable;
        }

        /// <summary>
        /// Null when no metric has this ID.
        /// </summary>
        public ProcDefMetric Get(int id) {
            ProcDefMetric pdm = this.Table.Where(x => x.ProcDefMetricID == id).FirstOrDefault();

            return pdm;
        }

        /// <summary>
        /// ToList runs the query at once; a proc def with no metrics gives an empty list, never
        /// null.
        /// </summary>
        public List<ProcDefMetric> GetAll(int procDefID) {
            List<ProcDefMetric> pdms = this.Table.Where(m => m.ProcDefID == procDefID).ToList();

            return pdms;
        }
    }
}
