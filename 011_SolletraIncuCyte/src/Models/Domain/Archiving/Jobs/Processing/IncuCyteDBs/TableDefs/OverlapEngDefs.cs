/*
 * Builds its query through the inherited GetBaseCmdStringFromMultipleUnions instead of the
 * AlysJobID filter, passing a selector that calls GetOverlapEngDefs on each union object with the
 * predicate.
 */
using Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.IncuCyteDBs.FilteredByTableDefs;
using Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.IncuCyteDBs.TableDefs.Unions;
using Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.Predicates;

namespace Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.IncuCyteDBs.TableDefs
{
    public class OverlapEngDefs : IncuCyteDbFilteredByAlysJobIDArchivedTable
    {
        public override string GetBaseCommandString(IArchivePredicate predicate) 
        {
            return GetBaseCmdStringFromMultipleUnions(predicate, (u, p) => u.GetOverlapEngDefs(p));
        }
    }
}
