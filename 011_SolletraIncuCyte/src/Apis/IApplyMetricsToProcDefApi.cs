/*
 * Lets a caller find the proc defs that a given proc def's metrics can be applied to, and save a
 * set of metrics against a proc def ID, getting the saved metrics back as an enumerable.
 */
using System.Collections.Generic;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Graphing;

namespace Solletra.IncuCyte.Apis
{
    public interface IApplyMetricsToProcDefApi
    {
        IEnumerable<SearchProcDef> GetProcDefsThisCanApplyMetricsTo(int procDefID);
        IEnumerable<ProcDefMetric> SaveProcDefMetrics(int procDefID, IEnumerable<ProcDefMetric> vals);
        SessionType SessionType();
        IProcDefGridApi ProcDefGridApi();
    }
}
