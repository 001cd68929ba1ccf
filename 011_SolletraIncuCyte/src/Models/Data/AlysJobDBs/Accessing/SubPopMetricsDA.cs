/*
 * Looks up the SubPopMetrics for a job task within a sequence supplied at construction.
 */
using Solletra.IncuCyte.Models.Data.JobEntityFramework;
using System.Collections.Generic;
using System.Linq;

namespace Solletra.IncuCyte.Models.Data.AlysJobDBs.Accessing
{
    public class SubPopMetricsDA
    {
        private IEnumerable<SubPopMetrics> All;

        public SubPopMetricsDA(IEnumerable<SubPopMetrics> all)
        {
            this.All = all;
        }

        /// <summary>
        /// Scans the stored sequence again on each call and returns the first item in enumeration
        /// order with that JobTaskID, or null if none has it.
        /// </summary>
        public SubPopMetrics GetSubPopMetrics(int jobTaskID)
        {
            return this.All
                .Where(x => x.JobTaskID == jobTaskID)
                .FirstOrDefault();
        }
    }
}
