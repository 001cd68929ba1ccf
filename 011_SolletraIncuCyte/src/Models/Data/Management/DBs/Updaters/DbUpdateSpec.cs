using Solletra.IncuCyte.Models.Devices.Releases;
using System;
using System.Data;

namespace Solletra.IncuCyte.Models.Data.Management.DBs.Updaters
{
	/// <summary>
	/// A specification for updating a database to the next IncuCyte software version needed.
	/// </summary>
	public class DbUpdateSpec
	{
		// f.ex. DbUpdateSpec("v2017", "a", 1, ...)
		//			becomes
		//			name = "v2017a1"
		public DbUpdateSpec(string installRelease, string destRelease, int updateId, Action<IDbCommand>[] actions, IcRelease release)
				: this(installRelease, string.Format("{0}{1}", destRelease, updateId), actions, release)
		{
		}

		/// <summary>A step that only records its name.</summary>
		public DbUpdateSpec(string installRelease, string destRelease, int updateId, IcRelease release)
				: this(installRelease, destRelease, updateId, new Action<IDbCommand>[0], release)
		{
		}

		/// <summary>
		/// The suffix is appended directly: ("v2017", "a1") gives "v2017a1".
		/// </summary>
		public DbUpdateSpec(
			string version_major, string version_Suffix,
			Action<IDbCommand>[] actions, IcRelease release)
			: this(version_major + version_Suffix, actions, release)
		{
		}

		/// <summary>
		/// Nothing is validated. actions and release are stored as given.
		/// </summary>
		public DbUpdateSpec(string name, Action<IDbCommand>[] actions, IcRelease release)
		{
			Name = name;
			Actions = actions;
			Release = release;
		}

		/// <summary>
		/// Gets the list of sql-specific actions we need to perform on an IcDb IDbCommand (SqlCommand) to update a database
		/// to the next IncuCyte software version
		/// </summary>
		public Action<IDbCommand>[] Actions
		{
			get; private set;
		}

		/// <summary>
		/// Gets the name of this spec, unique in the list
		/// </summary>
		public string Name
		{
			get; private set;
		}

		/// <summary>
		/// Represents the IncuCyte product release that is associated with this database update
		/// </summary>
		public IcRelease Release
		{
			get; private set;
		}

		/// <summary>
		/// Converts to a name
		/// </summary>
		public override string ToString()
		{
			// Specs print as their names, for example "v2017a1".
			return Name;
		}
	}
}
