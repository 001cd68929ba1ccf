/*
 * Selects ProcDefMetrics rows for the ProcDefID of the predicate's job and yields one cleanup
 * DELETE for normalized metrics whose normalization scan time has no VesselScans row.
 */
using Solletra.IncuCyte.Models.Data;
using Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.IncuCyteDBs.FilteredByTableDefs;
using Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.Predicates;
using Solletra.IncuCyte.Models.Domain.Graphing;
using System.Collections.Generic;

namespace Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.IncuCyteDBs.TableDefs
{
    public class ProcDefMetrics : IncuCyteDbFilteredByAlysJobIDArchivedTable, IRequiresPostCopyCleanupTable
    {
        public override string GetBaseCommandString(IArchivePredicate predicate) 
        {
            return "select {0} from ProcDefMetrics where ProcDefID = (select top 1 ProcDefID from AlysJobs where AlysJobID=" + predicate.SqlValue + ")";
        }

        public IEnumerable<string> GetCleanUpCommandStrings(PredicateContainer predicates)
        {
            var modeID = DbEnumTypeConverter.ToScanNormalizationModeValue(ScanNormalizationMode.None);
            // modeID is the database value for ScanNormalizationMode.None. A row with another mode
            // and NormalizationScanDateTime T is deleted only when no VesselScans row has
            // ScanDateTime T; rows with mode None or a null time stay.
            var sql = string.Format("DELETE from ProcDefMetrics where ScanNormalizationModeID <> {0} " +
                "AND NormalizationScanDateTime is not null " +
                "AND NOT EXISTS (select * from VesselScans where ScanDateTime=NormalizationScanDateTime);", modeID);
            yield return sql;
        }
    }
}
