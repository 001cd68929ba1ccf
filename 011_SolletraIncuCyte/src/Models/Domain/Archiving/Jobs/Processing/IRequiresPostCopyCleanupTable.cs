/*
 * Marks a table that supplies cleanup command strings built from a PredicateContainer.
 */
using Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.Predicates;
using System.Collections.Generic;

namespace Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing
{
    public interface IRequiresPostCopyCleanupTable
    {
        IEnumerable<string> GetCleanUpCommandStrings(PredicateContainer predicates);
    }
}
