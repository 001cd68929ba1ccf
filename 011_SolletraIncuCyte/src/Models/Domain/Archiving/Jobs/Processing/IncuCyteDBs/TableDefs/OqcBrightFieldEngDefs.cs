/*
 * Replaces the inherited AlysJobID filter: the query is built by the inherited
 * GetBaseCmdStringFromMultipleUnions, given a selector that calls GetOqcBrightFieldEngDefs on each
 * union object u with predicate p.
 */
using Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.IncuCyteDBs;
using Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.Predicates;
using Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.IncuCyteDBs.FilteredByTableDefs;
using Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.IncuCyteDBs.TableDefs.Unions;

namespace Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.IncuCyteDBs.TableDefs
{
    public class OqcBrightFieldEngDefs : IncuCyteDbFilteredByAlysJobIDArchivedTable
    {
        public override string GetBaseCommandString(IArchivePredicate predicate)
        {
            return GetBaseCmdStringFromMultipleUnions(predicate, (u, p) => u.GetOqcBrightFieldEngDefs(p));
        }
    }
}
