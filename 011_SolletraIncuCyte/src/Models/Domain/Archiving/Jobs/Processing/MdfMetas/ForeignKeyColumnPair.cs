namespace Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.MdfMetas
{
	/// <summary>
	/// Describes a column pair for a table FK
	/// </summary>
	public class ForeignKeyColumnPair
	{
		/// <summary>
		/// Pairs a column in the referencing table with the column it points to.
		/// </summary>
		public string LocalColumnName;
		public string ForeignColumnName;
	}
}
