/*
 * Selects every ScanVesselMetricTypes row: the predicate is ignored, and the fixed query keeps
 * only the {0} placeholder for the select list.
 */
using Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.Predicates;

namespace Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.IncuCyteDBs.TableDefs
{
    public class ScanVesselMetricTypes : IncuCyteDbAllArchivedTable
    {
        public override string GetBaseCommandString(IArchivePredicate predicate)
        {
            return "SELECT {0} FROM ScanVesselMetricTypes";
        }
    }
}
