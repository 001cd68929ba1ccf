using Solletra.IncuCyte.Models.Data.EntityFramework.DataAccessors.ProcDefs;
using Solletra.IncuCyte.Models.Data.EntityFramework.Interfaces;

namespace Solletra.IncuCyte.Models.Data.EntityFramework.TableWraps
{
    /// <summary>
    /// The per-job-type processing definition tables, handled alike through IJobTypeProcDef.
    /// </summary>
    public interface IJobTypeProcDefsTableWrap : ITableWrap<IJobTypeProcDef, IJobTypeProcDefsDataAccessor>
    {
    }
}
