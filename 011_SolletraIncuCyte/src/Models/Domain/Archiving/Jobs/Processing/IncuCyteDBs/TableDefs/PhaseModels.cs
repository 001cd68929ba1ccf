using Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.IncuCyteDBs.FilteredByTableDefs;
using Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.Predicates;

namespace Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.IncuCyteDBs.TableDefs
{
    /// <summary>
    /// Copies the rows the definition of each archived analysis job uses, found through each job
    /// type's unions.
    /// </summary>
    public class PhaseModels : IncuCyteDbFilteredByAlysJobIDArchivedTable
    {
        public override string GetBaseCommandString(IArchivePredicate predicate)
        {
            return GetBaseCmdStringFromSingleUnions(predicate, (u, p) => u.GetPhaseModels(p));
        }
    }
}
