/*
 * Gives derived table definitions a filter by job: each predicate from the container's job ID list
 * becomes a SELECT on the derived class's own table name.
 */
using System.Collections.Generic;
using Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.Predicates;
using Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.IncuCyteDBs.TableDefs;
using Solletra.IncuCyte.Models.Domain.Vessels;


namespace Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.IncuCyteDBs.FilteredByTableDefs
{
    [DbTableDefSkip]
    public abstract class IncuCyteDbFilteredByAlysJobIDArchivedTable : Archiving.Jobs.Processing.IncuCyteDBs.IncuCyteDbFilteredArchivedTable
    {
        protected IncuCyteDbFilteredByAlysJobIDArchivedTable()
        {
        }

        public override string GetBaseCommandString(IArchivePredicate predicate) 
        {
            // With derived class AlysJobColors and SqlValue 5 this gives "SELECT {0} FROM
            // AlysJobColors WHERE AlysJobID = 5", with {0} left for a later format.
            return "SELECT {0} FROM " + GetType().Name + " WHERE AlysJobID = " + predicate.SqlValue;
        }

        public override IEnumerable<IArchivePredicate> GetPredicates(PredicateContainer container) 
        {
            return container.JobIdPredicates;
        }
    }

}
