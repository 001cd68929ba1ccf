/*
 * Generic table wrappers for job-type proc defs that expose the typed base TableWrap through the
 * IJobTypeProcDefsTableWrap interface. The one-parameter form fixes the data accessor to
 * JobTypeProcDefsDataAccessor<T>. The two-parameter form casts between the interface and the
 * concrete row type on every call.
 */
using System;
using System.Data.Linq;
using Solletra.IncuCyte.Models.Data.EntityFramework.DataAccessors.ProcDefs;
using Solletra.IncuCyte.Models.Data.EntityFramework.Interfaces;

namespace Solletra.IncuCyte.Models.Data.EntityFramework.TableWraps {
    /// <summary>
    /// A general implementation for JobTypeProcDef.
    /// </summary>
    /// <typeparam name="TJobTypeProcDef">The JobTypeProcDef type.</typeparam>
    public class JobTypeProcDefsTableWrap<TJobTypeProcDef> : JobTypeProcDefsTableWrap<TJobTypeProcDef, JobTypeProcDefsDataAccessor<TJobTypeProcDef>>
        where TJobTypeProcDef : class, IJobTypeProcDef {

        /// <summary>
        /// Supplies JobTypeProcDefsDataAccessor&lt;TJobTypeProcDef&gt; as the accessor type, so
        /// callers name only the row type.
        /// </summary>
        public JobTypeProcDefsTableWrap(Table<TJobTypeProcDef> table) : base(table) {
        }
    }

    public class JobTypeProcDefsTableWrap<TJobTypeProcDef, TJobTypeProcDefsDataAccessor> : TableWrap<TJobTypeProcDef, TJobTypeProcDefsDataAccessor>, IJobTypeProcDefsTableWrap
        where TJobTypeProcDef : class, IJobTypeProcDef
        where TJobTypeProcDefsDataAccessor : JobTypeProcDefsDataAccessor<TJobTypeProcDef> {

        public JobTypeProcDefsTableWrap(Table<TJobTypeProcDef> table) : base(table) {
        }

        /// <summary>
        /// Hides the base accessor with an interface view. The cast succeeds only if the base
        /// accessor implements IJobTypeProcDefsDataAccessor.
        /// </summary>
        public new IJobTypeProcDefsDataAccessor DataAccessor => (IJobTypeProcDefsDataAccessor)base.DataAccessor;

        /// <summary>
        /// The base creates the row, runs the callback and inserts it; the result is handed back as
        /// the interface.
        /// </summary>
        public IJobTypeProcDef CreateAndInsertNew(Action<IJobTypeProcDef> populateBeforeInsertion) {
            return (IJobTypeProcDef)base.CreateAndInsertNew(populateBeforeInsertion);
        }

        public void DeleteOnSubmit(IJobTypeProcDef item) {
            // The item must really be a TJobTypeProcDef; any other IJobTypeProcDef implementation
            // makes this cast throw InvalidCastException.
            base.DeleteOnSubmit((TJobTypeProcDef)item);
        }

        public void UpdateExisting(Action<IJobTypeProcDef> populateBeforeUpdate, int id) {
            base.UpdateExisting(populateBeforeUpdate, id);
        }
    }
}
