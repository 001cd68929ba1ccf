namespace Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.MdfMetas
{
	/// <summary>
	/// Describes a column in a table.
	/// </summary>
	public class MdfDbColumn
	{
		/// <summary>
		/// The name of the column.
		/// </summary>
		public string ColumnName;
		/// <summary>
		/// Type and nullability as the schema reports them.
		/// </summary>
		public string DataType;
		public bool IsNullable;

		public override string ToString()
		{
			// Prints just the name, for logs.
			return ColumnName;
		}
	}
}
