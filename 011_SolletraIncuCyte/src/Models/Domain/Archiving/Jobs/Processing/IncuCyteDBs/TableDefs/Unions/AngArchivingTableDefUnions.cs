/*
 * Extends ArchivingTableDefUnions by putting a ColorSegmentationEngDefs query reached through
 * AngProcDefs ahead of the base class queries. The constructor passes its three names to the base
 * unchanged.
 */
using System.Collections.Generic;
using Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.Predicates;

namespace Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.IncuCyteDBs.TableDefs.Unions
{
    public class AngArchivingTableDefUnions : ArchivingTableDefUnions
    {
        public AngArchivingTableDefUnions(string aProcDefTableName, string aColorJoiningKeyName,
            string aPhaseJoiningKeyName)
            : base(aProcDefTableName, aColorJoiningKeyName, aPhaseJoiningKeyName)
        {
        }

        public override IEnumerable<string> GetColorSegmentationEngDefs(IArchivePredicate predicate)
        {
            // For AlysJobID 12, the job's ProcDefID picks an AngProcDefs row, and that row's
            // ColorSegmentationEngDefID picks the row selected.
            yield return "select {0} from ColorSegmentationEngDefs where ColorSegmentationEngDefID = (select top 1 ColorSegmentationEngDefID from AngProcDefs where ProcDefID = (select top 1 ProcDefID from AlysJobs where AlysJobID= " +
                         predicate.SqlValue + "))";
            // The iterator is lazy, so the base queries are produced only if enumeration continues
            // past the first string.
            foreach (var val in base.GetColorSegmentationEngDefs(predicate))
            {
                yield return val;
            }
        }
    }
}
