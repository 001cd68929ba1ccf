/*
 * Base for searchable cal test records; each subclass supplies its own CalTestID.
 */
namespace Solletra.IncuCyte.Models.Domain.Diagnostics
{
    public abstract class SearchCalTest
    {
        public abstract int CalTestID { get; set; }
    }
}
