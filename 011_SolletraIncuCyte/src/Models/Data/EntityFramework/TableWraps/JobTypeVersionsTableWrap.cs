/*
 * Adapts the generic TableWrap over a LINQ to SQL version table so that it can be used through the
 * IJobVersionMutable and IJobTypeVersionsDataAccessor interfaces. Each member hides its TableWrap
 * counterpart with new and forwards to it, converting between the concrete entity type and the
 * interface.
 */
using System.Data.Linq;
using Solletra.IncuCyte.Models.Data.EntityFramework.DataAccessors;
using Solletra.IncuCyte.Models.Domain.Jobs;

namespace Solletra.IncuCyte.Models.Data.EntityFramework.TableWraps
{
    /// <summary>
    /// The constraint requires a class that implements IJobVersionMutable. Because Action is
    /// contravariant, this lets an Action&lt;IJobVersionMutable&gt; be passed where the base
    /// expects an Action&lt;TJobVersionMutable&gt;.
    /// </summary>
    public class JobTypeVersionsTableWrap<TJobVersionMutable> : TableWrap<TJobVersionMutable, JobTypeVersionsDataAccessor<TJobVersionMutable>>, IJobTypeVersionsTableWrap, ITableWrap<IJobVersionMutable, IJobTypeVersionsDataAccessor>
        where TJobVersionMutable : class, IJobVersionMutable
    {
        public JobTypeVersionsTableWrap(Table<TJobVersionMutable> table) : base(table) {}

        public new IJobVersionMutable CreateAndInsertNew(System.Action<IJobVersionMutable> populateBeforeInsertion)
        {
            return (IJobVersionMutable)base.CreateAndInsertNew(populateBeforeInsertion);
        }

        public new void DeleteOnSubmit(IJobVersionMutable item)
        {
            // The cast throws InvalidCastException when item is an IJobVersionMutable of a class
            // other than TJobVersionMutable.
            base.DeleteOnSubmit((TJobVersionMutable)item);
        }

        public new void UpdateExisting(System.Action<IJobVersionMutable> populateBeforeUpdate, int id)
        {
            // Runs the same ID lookup and save as TableWrap.UpdateExisting; the callback sees the
            // entity only through its interface.
            base.UpdateExisting(populateBeforeUpdate, id);
        }

        public new IJobTypeVersionsDataAccessor DataAccessor
        {
            get
            {
                // Returns a new JobTypeVersionsDataAccessor<TJobVersionMutable> on every read,
                // created through TableWrap's Activator call and handed out as the interface.
                return base.DataAccessor;
            }
        }
    }
}
