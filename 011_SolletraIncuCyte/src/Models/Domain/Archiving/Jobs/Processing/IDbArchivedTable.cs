using Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.Predicates;
using System.Collections.Generic;

namespace Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing
{
    /// <summary>
    /// DbTableDefSkip keeps this interface itself out of the table definitions.
    /// </summary>
    [DbTableDefSkip]
    public interface IDbArchivedTable : IDbTable
    {
        /// <summary>
        /// If filtered return true
        /// </summary>
        bool IsFiltered { get; }

        /// <summary>
        /// if copy all on demo return true
        /// </summary>
        bool IsCopyAllOnDemo { get; }

        /// <summary>
        /// Gets predicates for the table
        /// </summary>
        /// <param name="container"></param>
        /// <returns>A Collection of IArchvePredicates, may be zero length array</returns>
        IEnumerable<IArchivePredicate> GetPredicates(PredicateContainer container);

        /// <summary>
        /// Get the command string for the Archive Job to use
        /// </summary>
        /// <param name="predicate">Archive predicate</param>
        /// <returns>A command string for executing the query</returns>
        string GetArchiveCommandString(IArchivePredicate predicate);

        /// <summary>
        /// Get the row estimate command string for the Archive Job to use
        /// </summary>
        /// <param name="predicate">Archive predicate</param>
        /// <returns>A SQL string for getting the estimate by row count</returns>
        string GetRowEstimateCommandString(IArchivePredicate predicate);
    }
}
