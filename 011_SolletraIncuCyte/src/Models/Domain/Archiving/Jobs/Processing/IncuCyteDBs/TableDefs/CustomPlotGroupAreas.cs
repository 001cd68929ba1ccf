using System.Collections.Generic;
using Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.Predicates;

namespace Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.IncuCyteDBs.TableDefs
{
    /// <summary>
    /// Copies the areas of the custom plot groups that fit the archived vessels' types.
    /// </summary>
    public class CustomPlotGroupAreas : IncuCyteDbFilteredArchivedTable
    {
        public override string GetBaseCommandString(IArchivePredicate predicate)
        {
            return "SELECT {0} FROM " + GetType().Name + " WHERE CustomPlotGroupID = " + predicate.SqlValue;
        }

        public override IEnumerable<IArchivePredicate> GetPredicates(PredicateContainer container)
        {
            return container.PlotGroupIdPredicates;
        }
    }
}
