using System;
using System.Collections.Generic;
using System.Linq;

namespace Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing
{
    /// <summary>
    ///  Validates that there is exactly a one-to-one relationship between the tables of the physical database
    ///  and the archive meta tables implemented in this assembly.
    ///  If not, an IncuCyteDbArchiveSdfException is thrown to notify a software developer that the archive meta classes are broken,
    ///  or something has changed causing the validation to fail.
    /// </summary>
    public class ArchiveTableValidation
    {
        private Type[] _currentlyImplementedTables;

        public ArchiveTableValidation(Type type)
        {
            _currentlyImplementedTables = ArchiveTableUtil.GetDbTableDefs(type);
        }

        public IEnumerable<Type> CurrentlyImplementedTables { get { return _currentlyImplementedTables; } }

        // ReSharper disable once SuggestBaseTypeForParameter
        public void ValidateTableNames(List<Models.Domain.Archiving.Jobs.Processing.MdfMetas.MdfDbTable> tables)
        {
            // Each physical table must have a type with the same name, ignoring case; the new
            // instance is attached to it.
            foreach (var dbTable in tables)
            {
                // When several types match, FirstOrDefault takes the first one.
                var metaTypeInAssembly = _currentlyImplementedTables.Where(it => it.Name.Equals(dbTable.TableName, StringComparison.CurrentCultureIgnoreCase)).FirstOrDefault();
                if (metaTypeInAssembly == null) { throw new IncuCyteDbArchiveSdfException(StringExtensions.FormatSafe("Can't find an archive meta table for {0}.", dbTable.TableName)); }
                dbTable.ArchiveTable = (IDbTable)Activator.CreateInstance(metaTypeInAssembly);
            }

            // The check also runs the other way, so a meta type with no physical table fails too;
            // an empty table list fails whenever any meta type exists.
            foreach (var meta in _currentlyImplementedTables)
            {
                var search = tables.Where(it => it.TableName.Equals(meta.Name, StringComparison.CurrentCultureIgnoreCase)).FirstOrDefault();
                if (search == null)
                {
                    throw new IncuCyteDbArchiveSdfException(StringExtensions.FormatSafe("Can't find an physical DB table for {0}.", meta.Name));
                }
            }
        }
    }

    /// <summary>
    /// Put this on a table type to keep it out of both estimation and validation.
    /// </summary>
    public class DbTableDefSkipAttribute : Attribute
    {
    }

}
