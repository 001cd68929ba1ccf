namespace Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.MdfMetas
{
	/// <summary>
	/// Describes one primary key column. A composite key needs several entries.
	/// </summary>
	public class MdfDbPrimaryKey
	{
		/// <summary>
		/// The key name.
		/// </summary>
		public string KeyName;

		/// <summary>
		/// The column supporting this PK.
		/// </summary>
		public string KeyColumnName;
	}
}
