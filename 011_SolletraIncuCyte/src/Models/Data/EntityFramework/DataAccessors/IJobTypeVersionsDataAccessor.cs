/*
 * Declares an accessor for mutable job versions that adds no members to the generic IDataAccessor
 * contract.
 */
using Solletra.IncuCyte.Models.Domain.Jobs;

namespace Solletra.IncuCyte.Models.Data.EntityFramework.DataAccessors
{
    public interface IJobTypeVersionsDataAccessor : IDataAccessor<IJobVersionMutable>
    {
    }
}
