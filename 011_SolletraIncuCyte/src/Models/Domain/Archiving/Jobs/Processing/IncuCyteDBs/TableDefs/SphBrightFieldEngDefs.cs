/*
 * Builds the SphBrightFieldEngDefs query for one AlysJobID predicate. It hands the inherited
 * GetBaseCmdStringFromMultipleUnions a selector that calls GetSphBrightFieldEngDefs on each unions
 * object u with predicate p.
 */
using Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.IncuCyteDBs.FilteredByTableDefs;
using Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.IncuCyteDBs.TableDefs.Unions;
using Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.Predicates;

namespace Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.IncuCyteDBs.TableDefs
{
    public class SphBrightFieldEngDefs : IncuCyteDbFilteredByAlysJobIDArchivedTable
    {
        public override string GetBaseCommandString(IArchivePredicate predicate)
        {
            return GetBaseCmdStringFromMultipleUnions(predicate,
                (u, p) => u.GetSphBrightFieldEngDefs(p));
        }
    }
}
