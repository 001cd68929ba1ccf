using System.Collections.Generic;
using System.Data;

namespace Solletra.IncuCyte.Models.Data.Management.DBs.Reflections
{
	/// <summary>
	/// Looks at a database to discover the host for certain IncuCyte tables
	/// </summary>
	/// <remarks>
	/// Allows discovery of update names in a host database that might not be present in the IncuCyte Release Updater.
	/// 
	/// This case can occur with early databases after a software release since its Updater knows nothing of
	///	updates applied after its own release.
	///	
	///	Also aids in the case where an applied DbUpdate needs to be moved or renamed, we can still discover that it's applied
	///	</remarks>
	public static class DbUpdatesDiscoverer
	{
		/// <summary>
		/// Queries the given open connection database for the DbUpdates table 
		/// </summary>
		/// <param name="conn"></param>
		/// <returns>A discovery result</returns>
		public static DbUpdatesDiscoveryResult Discover(IDbConnection conn)
		{
			// One command serves both queries. The first reader is disposed before the second
			// ExecuteReader because the connection holds only one open reader at a time.
			using (var c = conn.CreateCommand())
			{
				// Does the table to hold our applied updates even exist?
				c.CommandText = "select * from information_schema.tables where table_name = 'DbUpdates';";
				// Only the existence of a row matters here. The table is matched by name alone, in
				// any schema.
				using (var reader = c.ExecuteReader(CommandBehavior.SingleRow))
				{
					// DbUpdates table not found - this database hasn't been given it yet.
					if (!reader.Read())
						return DbUpdatesDiscoveryResult.CreateTableNotFound();
				}

				// Query the table for all of the applied updates
				c.CommandText = "select UpdateName from DbUpdates order by DbUpdateID asc;";
				// The order by DbUpdateID matters: GetMostRecentVersion takes the last name as the
				// latest applied update.
				var found = new List<string>();
				using (var names = c.ExecuteReader())
				{
					while (names.Read())
					{
						found.Add(names[0].ToString());
					}
				}

				return DbUpdatesDiscoveryResult.CreateTableFound(found);
			}
		}
	}
}
