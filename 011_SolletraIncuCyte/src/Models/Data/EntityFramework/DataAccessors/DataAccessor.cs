/*
 * Wraps a sequence of records and finds items either as the first one or by integer ID, and each
 * subclass only says how an item's ID is read. The throwing lookups First and GetByID call their
 * OrDefault counterparts. They turn a null result into the exception built by
 * CreateNotFoundException, whose message names the element type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solletra.IncuCyte.Models.Domain;

namespace Solletra.IncuCyte.Models.Data.EntityFramework.DataAccessors
{
    public abstract class DataAccessor<TData> : IDataAccessor<TData>
        where TData : class
    {
        protected IEnumerable<TData> Data { get; }

        /// <summary>
        /// This is read from the runtime type of Data, so a List&lt;T&gt; yields T. Single throws
        /// unless that runtime type has exactly one generic argument.
        /// </summary>
        protected Type DataType { get { return this.Data.GetType().GetGenericArguments().Single(); } }
        public string DataName { get { return DataType.Name; } }

        public DataAccessor(IEnumerable<TData> data)
        {
            this.Data = data;
        }

        protected abstract int GetIdOfItem(TData item);

        protected virtual DomainObjectNotFoundException CreateNotFoundException(string msg)
        {
            return new DomainObjectNotFoundException(msg);
        }

        public TData FirstOrDefault()
        {
            return Data.FirstOrDefault();
        }

        public bool Any()
        {
            return Data.Any();
        }

        public TData First()
        {
            var rv = FirstOrDefault();
            if (rv == null) throw CreateNotFoundException("There are no " + this.DataName + ".");
            return rv;
        }

        public TData GetByIdOrDefault(int id)
        {
            return Data.Where(item => GetIdOfItem(item) == id).FirstOrDefault();
        }

        public TData GetByID(int id)
        {
            var rv = GetByIdOrDefault(id);
            if (rv == null) throw CreateNotFoundException(String.Format("{0} ID={1} not found.", this.DataName, id));
            return rv;
        }

        public bool Exists(int id)
        {
            return GetByIdOrDefault(id) != null;
        }
    }
}
