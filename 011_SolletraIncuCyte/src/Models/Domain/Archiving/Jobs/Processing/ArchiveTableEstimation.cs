/*
 * Finds, by reflection over the executing assembly, the table definition types that derive from a
 * given type. It creates the concrete ones and sorts them into filtered and unfiltered lists. The
 * type scan runs once in the constructor, and GetEstimateTables creates fresh instances on each
 * call.
 */
using Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.IncuCyteDBs;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing
{
    public class ArchiveTableEstimation
    {
        Type[] _currentlyImplementedTables;


        public ArchiveTableEstimation(Type type)
        {
            _currentlyImplementedTables = ArchiveTableUtil.GetDbTableDefs(type);
        }

        public ArchiveEstimateTablesResult GetEstimateTables()
        {
            var retval = new ArchiveEstimateTablesResult();
            foreach (var metaTypeInAssembly in _currentlyImplementedTables)
            {
                if (metaTypeInAssembly.IsAbstract) { continue; }
                if (metaTypeInAssembly.IsInterface) { continue; }
                // The type needs a public parameterless constructor, and one that is not an
                // IncuCyteDbArchivedTable throws InvalidCastException here.
                var instApp = (IncuCyteDbArchivedTable)Activator.CreateInstance(metaTypeInAssembly);
                retval.AddTable(instApp);
            }
            return retval;
        }
    }

    public class ArchiveEstimateTablesResult
    {
        public List<IncuCyteDbArchivedTable> Filtered = new List<IncuCyteDbArchivedTable>();
        public List<IncuCyteDbArchivedTable> UnFiltered = new List<IncuCyteDbArchivedTable>();

        public void AddTable(IncuCyteDbArchivedTable table)
        {
            if (table.IsFiltered) { Filtered.Add(table); }
            else { UnFiltered.Add(table); }
        }
    }

    public static class ArchiveTableUtil
    {

        public static Type[] GetDbTableDefs(Type type)
        {
            var metas = System.Reflection.Assembly.GetExecutingAssembly().GetTypes()         
                .Where(t => type.IsAssignableFrom(t) && !t.Equals(type) && !Skip(t))
                .ToArray();
            return metas;            
        }

        private static bool Skip(Type t)
        {
            // Passing false ignores inherited attributes, so marking a base class does not make
            // its subclasses skip.
            foreach (var attr in t.GetCustomAttributes(false))
            {
                if (attr is DbTableDefSkipAttribute) { return true; }
            }
            return false;
        }

        
    }
}
