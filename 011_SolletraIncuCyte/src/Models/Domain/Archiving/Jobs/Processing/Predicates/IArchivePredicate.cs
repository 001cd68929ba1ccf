/*
 * Exposes one archive predicate as its SQL value string.
 */
namespace Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.Predicates
{
    public interface IArchivePredicate
    {
        string SqlValue { get; }
    }
}
