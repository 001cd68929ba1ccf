using System.Collections.Generic;

namespace Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.MdfMetas
{
	/// <summary>
	/// Describes a foreign key.
	/// </summary>
	public class MdfDbForeignKey
	{
		/// <summary>
		/// The key name.
		/// </summary>
		public string KeyName;

		/// <summary>
		/// The table.
		/// </summary>
		public string ForeignTableName;
		/// <summary>
		/// The referencing table, the counterpart of ForeignTableName.
		/// </summary>
		public string LocalTableName;

		/// <summary>
		/// The columns supporting this FK.
		/// </summary>
		public List<ForeignKeyColumnPair> columns = new List<ForeignKeyColumnPair>();
	}
}
