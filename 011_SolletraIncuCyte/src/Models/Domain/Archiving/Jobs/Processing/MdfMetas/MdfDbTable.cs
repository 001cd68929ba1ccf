using System.Collections.Generic;

namespace Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.MdfMetas
{
	/// <summary>
	/// Reflects all the information about a table we care about.
	/// </summary>
	public class MdfDbTable
	{
		/// <summary>
		/// Table metadata read from the job database schema.
		/// </summary>
		public string TableName;
		/// <summary>
		/// These lists start null and must be filled by whoever builds the object.
		/// </summary>
		public List<MdfDbForeignKey> ForeignKeys;
		public List<MdfDbPrimaryKey> PrimaryKeyColumns;
		public List<string> IdentityColumns;
		/// <summary>
		/// A container of all the columns about us.
		/// </summary>
		public List<MdfDbColumn> Columns;		
		/// <summary>
		/// The matching table on the archive side, used when copying into it.
		/// </summary>
		public IDbTable ArchiveTable;

		public override string ToString()
		{
			return TableName;
		}

	}
}
