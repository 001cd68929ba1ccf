/*
 * Plain holder for one column's schema description, which TableMeta stores by column name and
 * DatabaseMetaBuilder groups into tables. The numeric size and precision fields are nullable so
 * that a column can leave them unset. ToString shows only the column name.
 */
using System;

namespace Solletra.IncuCyte.DataModel.Meta
{
    public class ColumnMeta : IColumnMeta
    {
        public string DatabaseName { get; set; }
        public string TableName { get; set; }
        public string ColumnName { get; set; }
        public string ColumnDefault { get; set; }
        public string IsNullable { get; set; }
        public string DataType { get; set; }

        public int? CharacterMaxLength { get; set; }
        public byte? NumericPrecision { get; set; }
        public short? NumericPrecisionRadix { get; set; }
        public int? NumericScale { get; set; }
        public short? DateTimePrecision { get; set; }

        public override string ToString()
        {
            return String.Format("ColumnMeta ({0})", ColumnName);
        }
    }
}
