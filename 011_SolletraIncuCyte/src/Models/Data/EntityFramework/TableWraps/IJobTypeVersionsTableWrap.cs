using Solletra.IncuCyte.Models.Data.EntityFramework.DataAccessors;
using Solletra.IncuCyte.Models.Domain.Jobs;

namespace Solletra.IncuCyte.Models.Data.EntityFramework.TableWraps
{
    /// <summary>
    /// The per-job-type version tables, handled alike through IJobVersionMutable.
    /// </summary>
    public interface IJobTypeVersionsTableWrap : ITableWrap<IJobVersionMutable, IJobTypeVersionsDataAccessor>
    {
    }
}
