using System;
using System.Collections.Generic;
using System.Linq;

namespace Solletra.IncuCyte.DataModel.Meta
{
    /// <summary>
    /// Holds a table's columns keyed case-insensitively by column name. A duplicate name replaces
    /// the earlier column.
    /// </summary>
    public class TableMeta
    {
        private Dictionary<string, IColumnMeta> Store { get; set; }

        /// <summary>
        /// Constructor
        /// </summary>
        public TableMeta()
        {
            Store = new Dictionary<string, IColumnMeta>(StringComparer.OrdinalIgnoreCase);
        }

        public string TableName { get; set; }

        /// <summary>
        /// Adds a ColumnMeta to a calculated key within the store collection.
        /// </summary>
        public void Add(IColumnMeta cm)
        {
            SnAssert.NotNull(cm);
            SnAssert.NotNullOrEmpty(cm.ColumnName);
            Store[cm.ColumnName] = cm;
        }

        /// <summary>
        /// Gets the ColumnMeta from the calculated key within the store collection or returns null if it can't be found.
        /// </summary>
        public IColumnMeta Get(string columnName)
        {
            if (String.IsNullOrEmpty(columnName)) return null;

            IColumnMeta value = null;
            Store.TryGetValue(columnName, out value);
            return value;
        }

        public IEnumerable<IColumnMeta> ColumnMetas
        {
            get
            {
                return Store.Values.Select(cm => cm);
            }
        }
    }
}
