/*
 * Gives lookup by ID over job-version records of any class that implements IJobVersionMutable,
 * reading each item's ID from its ID property. The explicit interface members forward to the
 * inherited generic methods, so a caller holding only IDataAccessor<IJobVersionMutable> gets the
 * same results and not-found exceptions.
 */
using System.Collections.Generic;
using Solletra.IncuCyte.Models.Data.EntityFramework.Interfaces;
using Solletra.IncuCyte.Models.Data.EntityFramework.Specialties;
using Solletra.IncuCyte.Models.Domain.Jobs;

namespace Solletra.IncuCyte.Models.Data.EntityFramework.DataAccessors
{
    public class JobTypeVersionsDataAccessor<TJobVersionMutable>
        : DataAccessor<TJobVersionMutable>, IJobTypeVersionsDataAccessor, IDataAccessor<IJobVersionMutable>
        where TJobVersionMutable : class, IJobVersionMutable
    {
        public JobTypeVersionsDataAccessor(IEnumerable<TJobVersionMutable> data) : base(data)
        {
        }

        protected override int GetIdOfItem(TJobVersionMutable item)
        {
            return item.ID;
        }

        /// <summary>
        /// These are explicit because they differ from the inherited public methods only in return
        /// type, and C# overloading cannot express that.
        /// </summary>
        IJobVersionMutable IDataAccessor<IJobVersionMutable>.First()
        {
            return this.First();
        }

        IJobVersionMutable IDataAccessor<IJobVersionMutable>.FirstOrDefault()
        {
            return this.FirstOrDefault();
        }

        IJobVersionMutable IDataAccessor<IJobVersionMutable>.GetByID(int id)
        {
            return this.GetByID(id);
        }

        IJobVersionMutable IDataAccessor<IJobVersionMutable>.GetByIdOrDefault(int id)
        {
            return this.GetByIdOrDefault(id);
        }
    }
}
