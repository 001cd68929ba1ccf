using Solletra.IncuCyte.Models.Data.Management.DBs.Updaters;
using Solletra.IncuCyte.Models.Devices.Releases;
using Solletra.IncuCyte.Models.Domain;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Solletra.IncuCyte.Models.Data.Management.DBs.Reflections
{
	/// <summary>
	/// The result of discovering DB Updates in a IncuCyte DB host
	/// </summary>
	public class DbUpdatesDiscoveryResult
	{
		/// <summary>
		/// Creates a discovery result that says IncuCyte DbUpdates support was not found in a IncuCyte database
		/// </summary>
		public static DbUpdatesDiscoveryResult CreateTableNotFound()
		{
			// Updates is an empty array, not null, when the table is missing.
			return new DbUpdatesDiscoveryResult(false, null);
		}

		/// <summary>
		/// Creates a discovery result that says IncuCyte DbUpdates support was found in a IncuCyte database
		/// and gives you the found updates to list
		/// </summary>
		public static DbUpdatesDiscoveryResult CreateTableFound(IEnumerable<string> appliedUpdates)
		{
			var list = ToArraySafe(appliedUpdates);
			return new DbUpdatesDiscoveryResult(true, list);
		}

		private static string[] ToArraySafe(IEnumerable<string> val)
		{
			if (val == null)
			{
				return new string[] { };
			}
			else
			{
				return val.ToArray();
			}
		}

		/// <summary>
		/// ctor!
		/// </summary>
		public DbUpdatesDiscoveryResult(bool aFoundTable, string[] appliedUpdates)
		{
			FoundTable = aFoundTable;

			// Updates is never null after construction, which lets callers enumerate it without
			// checks.
			if (appliedUpdates == null)
				appliedUpdates = new string[0];
			Updates = appliedUpdates;
		}

		/// <summary>
		/// Gets if DbUpdates table was found?  if no then the local resource is new or a DB update is running for the first time
		/// </summary>
		public bool FoundTable
		{
			get; private set;
		}

		/// <summary>
		/// Gets the list of updates that the database is known to have applied at the end of this resource's lifetime
		/// </summary>
		public string[] Updates
		{
			get; private set;
		}

		/// <summary>
		/// Parses the latest update name into a version
		/// </summary>
		/// <param name="specs"></param>
		/// <returns></returns>
		public IncuCyteVersion GetBestVersion(IEnumerable<DbUpdateSpec> specs)
		{
			// This is null only when no updates are recorded. A latest name missing from the specs
			// throws instead of falling back.
			var ret = GetMostRecentVersion(specs);

			// If we don't even have update names - let's just fall back to the original IncuCyte release of v2017.1
			if (ret == null)
			{
				// A missing or empty DbUpdates table is treated as the v2017A release.
				ret = IcReleaseCode.v2017A.ToIcRelease().AppVersion;
			}

			return ret;
		}

		/// <summary>
		/// Parses the latest update name into a version
		/// </summary>
		/// <param name="specs">the whole list of specs, we may be updating you to a level the current build doesn't know about - this is OK but there's no out-thrmaking this product for you when updating you to a level far beyond the original build's specs.  This is to encourage you to download current builds regularly so you have the latest specs.</param>
		/// <param name="tryParseUnknownUpdate">if the latest update is not found in the specs, just try and parse it as a version</param>
		/// <returns></returns>
		public IncuCyteVersion GetMostRecentVersion(IEnumerable<DbUpdateSpec> specs, bool tryParseUnknownUpdate = false)
		{
			if (Updates == null || !Updates.Any())
				return null;

			// Only the last name is used, which relies on discovery ordering rows by DbUpdateID
			// ascending. Earlier names are not checked against the specs.
			var latestUpdateName = Updates.Last();

			var spec = specs.GetSpecByName(latestUpdateName);
			if (spec == null)
			{
				// tryParseUnknownUpdate defaults to false, so GetBestVersion throws for an update
				// newer than the specs this build knows.
				if (tryParseUnknownUpdate)
				{
					try
					{
						return IncuCyteVersion.FromUpdateVersionDescription(latestUpdateName);
					}
					catch (Exception ex)
					{
						// Only the parse failure's message is kept, not the exception itself.
						throw new UnexpectedCaseException("Expected to find spec for name " + latestUpdateName + " but did not and failed to try/parse: " + ex.Message + ".");
					}
				}
				else
				{
					throw new UnexpectedCaseException("Expected to find spec for name " + latestUpdateName + " but did not.");
				}
			}

			return spec.Release.AppVersion;
		}
	}
}
