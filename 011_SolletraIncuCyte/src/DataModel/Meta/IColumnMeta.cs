namespace Solletra.IncuCyte.DataModel.Meta {
  using System;

  /// <summary>
  /// Metadata for a column providing essential description.
  /// This information is derived from standard information_schema values.
  /// </summary>
  public interface IColumnMeta {
    /// <summary>
    /// The text in the trailing comments is the matching information_schema column name.
    /// </summary>
    string DatabaseName { get; set; } // DATABASE_NAME
    string TableName { get; set; } // TABLE_NAME
    string ColumnName { get; set; } // COLUMN_NAME
    string ColumnDefault { get; set; }
    /// <summary>
    /// Holds the text "YES" or "NO" in upper case, not a bool, so compare strings exactly.
    /// </summary>
    string IsNullable { get; set; } // "YES/NO" uppercase
    string DataType { get; set; }
    /// <summary>
    /// Nullable because information_schema leaves these null for types they do not apply to.
    /// </summary>
    int? CharacterMaxLength { get; set; }
    Byte? NumericPrecision { get; set; }
    short? NumericPrecisionRadix { get; set; }
    int? NumericScale { get; set; }
    short? DateTimePrecision { get; set; }
  }
}
