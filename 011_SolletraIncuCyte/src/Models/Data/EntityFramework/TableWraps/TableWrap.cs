/*
 * Base class for table wrappers that create, update and delete entities of one LINQ to SQL table
 * and hand out a data accessor built on it. Inserts and updates save at once by calling
 * SubmitChanges on the table's context, which also writes any other changes pending on that
 * context. DeleteOnSubmit only queues a delete for the next such call.
 */
using System;
using System.Linq;
using Solletra.IncuCyte.Models.Data.EntityFramework.DataAccessors;

namespace Solletra.IncuCyte.Models.Data.EntityFramework.TableWraps
{
    public abstract class TableWrap<TTable, TDataAccessor> : ITableWrap<TTable, TDataAccessor>
        where TTable: class
        where TDataAccessor : IDataAccessor<TTable>
    {
        protected System.Data.Linq.Table<TTable> Table;

        protected Type TableType
        {
            // Reads the single generic argument of the runtime Table<TTable> type, so it equals
            // TTable. TableName is therefore the entity class name, e.g. AngVersion for a
            // JobTypeVersionsTableWrap<AngVersion>.
            get { return this.Table.GetType().GetGenericArguments().Single(); }
        }

        public string TableName
        {
            get { return this.TableType.Name; }
        }

        public TDataAccessor DataAccessor
        {
            // Creates a new accessor on every read by calling TDataAccessor's constructor with the
            // table. Activator throws MissingMethodException if TDataAccessor has no public
            // constructor that accepts it.
            get { return (TDataAccessor) Activator.CreateInstance(typeof (TDataAccessor), this.Table); }
        }

        protected TableWrap(System.Data.Linq.Table<TTable> table)
        {
            SnAssert.NotNull(table);
            this.Table = table;
        }

        public TTable CreateAndInsertNew(Action<TTable> populateBeforeInsertion)
        {
            // The entity needs a public parameterless constructor. The callback fills in the new
            // entity before it is queued for insertion.
            TTable newItem = (TTable)Activator.CreateInstance(this.TableType);

            populateBeforeInsertion(newItem);

            this.Table.InsertOnSubmit(newItem);
            this.Table.Context.SubmitChanges();
            return newItem;
        }

        public void UpdateExisting(Action<TTable> populateBeforeUpdate, int id)
        {
            // The callback's changes are saved only if the accessor returns an entity tracked by
            // this table's context.
            TTable item = this.DataAccessor.GetByID(id);

            populateBeforeUpdate(item);

            this.Table.Context.SubmitChanges();
        }

        public void DeleteOnSubmit(TTable item)
        {
            // Nothing is deleted until a later SubmitChanges on the same context, such as an
            // insert or update through any wrapper that shares it.
            this.Table.DeleteOnSubmit(item);
        }
    }
}
