/*
 * Holds a column name and value that cannot be changed after construction, and renders them as a
 * "{0} = {1}" pair string.
 */
namespace Solletra.IncuCyte.Models.Data.EntityFramework.Extensions
{
	public class ColumnNameValuePair
	{
		public ColumnNameValuePair( string colName, string colVal )
		{
			ColumnName = colName;
			ColumnValue = colVal;
		}

		public string ColumnName
		{
			get;
			private set;
		}

		public string ColumnValue
		{
			get;
			private set;
		}

		public string AsPair() => "{0} = {1}".FormatSafe( ColumnName, ColumnValue );
	}
}
