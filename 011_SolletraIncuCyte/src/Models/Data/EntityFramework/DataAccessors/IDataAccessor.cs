/*
 * Generic read contract over one data type. It covers whole-set checks (First, FirstOrDefault,
 * Any) and lookups and existence tests by integer id.
 */
namespace Solletra.IncuCyte.Models.Data.EntityFramework.DataAccessors
{
    public interface IDataAccessor<TData>
    {
        TData FirstOrDefault();

        bool Any();

        TData First();

        TData GetByIdOrDefault(int id);

        TData GetByID(int id);

        bool Exists(int id);
    }
}
