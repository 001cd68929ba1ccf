using System;
using System.Collections.Generic;
using System.Linq;

namespace Solletra.IncuCyte.DataModel.Meta
{
    /// <summary>
    /// Holds a database's tables keyed case-insensitively by name. Adding a table whose name
    /// already exists replaces the earlier entry.
    /// </summary>
    public class DatabaseMeta
    {
        private Dictionary<string, TableMeta> Store { get; set; }

        /// <summary>
        /// Constructor
        /// </summary>
        public DatabaseMeta()
        {
            Store = new Dictionary<string, TableMeta>(StringComparer.OrdinalIgnoreCase);
        }

        public string DatabaseName { get; set; }

        /// <summary>
        /// Adds a TableMeta to a calculated key within the store collection.
        /// </summary>
        public void Add(TableMeta tm)
        {
            SnAssert.NotNull(tm);
            SnAssert.NotNullOrEmpty(tm.TableName);
            Store[tm.TableName] = tm;
        }

        /// <summary>
        /// Gets the TableMeta from the calculated key within the store collection or returns null if it can't be found.
        /// </summary>
        public TableMeta Get(string tableName)
        {
            // Null or empty names return null rather than throwing, as the dictionary would.
            if (String.IsNullOrEmpty(tableName)) return null;

            TableMeta value = null;
            Store.TryGetValue(tableName, out value);
            return value;
        }

        public IEnumerable<TableMeta> TableMetas
        {
            get
            {
                return Store.Values.Select(tm => tm);
            }
        }
    }
}
