/*
 * A closed set of two export formats, each pairing a display name with the delimiter written
 * between cells and the extension of the written file. The private constructor means Csv and
 * TabDelimited are the only instances, so formats can be compared by reference.
 */
using System.Collections.Generic;

namespace Solletra.IncuCyte.Client.Mvvm.ViewModels.GraphingExporting.ObjectDataCommon
{
    /// <summary>
    /// A file format of the object data export: the cell delimiter and file extension it writes.
    /// </summary>
    public class ObjectDataExportType
    {
        public static readonly ObjectDataExportType Csv = new ObjectDataExportType("Comma Separated (*.csv)", ",", ".csv");
        public static readonly ObjectDataExportType TabDelimited = new ObjectDataExportType("Tab Delimited (*.txt)", "\t", ".txt");

        /// <summary>
        /// Builds a new array on each read, always in the order Csv then TabDelimited.
        /// </summary>
        public static IEnumerable<ObjectDataExportType> All => new[] { Csv, TabDelimited };

        private ObjectDataExportType(string name, string cellDelimiter, string fileExtension)
        {
            Name = name;
            CellDelimiter = cellDelimiter;
            FileExtension = fileExtension;
        }

        public string Name { get; }

        public string CellDelimiter { get; }

        public string FileExtension { get; }

        /// <summary>
        /// Converting a format to text yields its label, for example "Tab Delimited (*.txt)".
        /// </summary>
        public override string ToString() => Name;
    }
}
