/*
 * Groups flat column descriptions into a DatabaseMeta made of TableMeta entries, creating each
 * table when its first column arrives.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Solletra.IncuCyte.DataModel.Meta
{
    public class DatabaseMetaBuilder
    {
        public DatabaseMeta Build(IEnumerable<IColumnMeta> columnMetas)
        {
	        // Takes the database name from the first column; an empty input builds an empty
	        // DatabaseMeta with a null name.
	        return columnMetas.Any() ? Build(columnMetas.First().DatabaseName, columnMetas) : Build(null, columnMetas);
        }

        public DatabaseMeta Build(string databaseName, IEnumerable<IColumnMeta> columnMetas)
        {
			var dm = new DatabaseMeta { DatabaseName = databaseName };
            foreach (var cm in columnMetas)
            {
                // Columns from other databases are skipped, with names compared without regard to
                // case, so mixed input keeps only one database.
                if (string.Equals(databaseName, cm.DatabaseName, StringComparison.OrdinalIgnoreCase))
                {
					var tm = dm.Get(cm.TableName);
                    if (tm == null)
                    {
                        tm = new TableMeta{TableName = cm.TableName};
                        dm.Add(tm);
                    }
                    tm.Add(cm);
                }
            }
            return dm;
        }
    }
}
