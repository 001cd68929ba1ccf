using System.Collections.Generic;
using System.Text;
using System.Linq;

namespace Solletra.IncuCyte.Models.Data.Management
{
	/// <summary>
	/// A collection of 'DO Update[version]' and 'SKIP Update[version]' descriptions for use when the ReleaseUpdater discovers
	///		what version of the IncuCyte DB has been applied to the connected IncuCyte Database
	/// </summary>
	public class UpdateDoSkipSet
	{
		/// <summary>
		/// Convenience factory method that requests the 'Do' the specified database update identified by the passed version
		/// </summary>
		/// <param name="version">the full string description, including 'v' if that's the naming convention e.g. "v2017.1a1"</param>
		/// <returns></returns>
		public static UpdateDoSkipSet FromSingleDo(string version)
		{
			var ret = new UpdateDoSkipSet();
			ret.Do(version);
			return ret;
		}

		/// <summary>
		/// Insertion order is kept and duplicates are allowed. The description lists names in that
		/// order.
		/// </summary>
		private List<UpdateDoSkip> Set = new List<UpdateDoSkip>();

		/// <summary>
		/// ctor!
		/// </summary>
		public UpdateDoSkipSet()
		{
		}

		/// <summary>
		/// Sets a request to 'Do' the specified database update identified by the passed version
		/// </summary>
		/// <param name="version">the full string description, including 'v' if that's the naming convention e.g. "v2017.1a1"</param>
		public void Do(string version)
		{
			SnAssert.NotNullOrWhiteSpace(version);
			var item = UpdateDoSkip.Do(version);
			Set.Add(item);
		}

		/// <summary>
		/// Sets a request to 'Skip' the specified database update identified by the passed version
		/// </summary>
		/// <param name="version">the full string description, including 'v' if that's the naming convention e.g. "v2017.1a1"</param>
		public void Skip(string version)
		{
			SnAssert.NotNullOrWhiteSpace(version);
			var item = UpdateDoSkip.Skip(version);
			Set.Add(item);
		}

		/// <summary>
		/// Returns the entire set of update specs, could just be "DO Update..." or "SKIP Update..." descriptions
		/// </summary>
		public IEnumerable<UpdateDoSkip> Values
		{
			// This returns the list itself, not a copy.
			get { return Set; }
		}

		/// <summary>
		/// The entire set of update specs, as long as they are descriptions of update specs being requested to apply/perform
		/// </summary>
		public IEnumerable<UpdateDoSkip> Dos
		{
			// Dos and Skips are lazy filters over the live list, so items added later show up on
			// the next enumeration.
			get { return Set.Where(ds => ds.DidNotSkip); }
		}

		/// <summary>
		/// The entire set of update specs, as long as they are descriptions of update specs requested to skip/not apply/not perform
		/// </summary>
		public IEnumerable<UpdateDoSkip> Skips
		{
			get { return Set.Where(ds => ds.Skipped); }
		}

		/// <summary>
		/// Convenience method that produces a human-friendly describing list of what was originally applied and what was originally Skipped
		/// </summary>
		/// <remarks>
		/// Delegates to GetDescription(string doSkipListSeparator)
		/// </remarks>
		public string GetDescription()
		{
			return GetDescription(" | ");
		}

		/// <summary>
		/// Convenience method that produces a human-friendly describing list of what was originally applied and what was originally Skipped
		/// </summary>
		public string GetDescription(string doSkipListSeparator)
		{
			// The spec calls for
			//	"Updates applied: v2017.1a1, v2017.1b2, v2017.1b3, v2017.1"
			// OR
			//	"Updates skipped: v2017.1a1, v2017.1b2, v2017.1b3, v2017.1"
			// OR
			//	"Updates applied: v2017.1b2, v2017.1b3 | Updates skipped: v2017.1a1, v2017.1"

			IEnumerable<UpdateDoSkip> dos = Dos;
			// Any() and the later Select each enumerate the filter again.
			var hasDos = dos.Any();

			IEnumerable<UpdateDoSkip> skips = Skips;
			var hasSkips = skips.Any();

			// An empty set gives an empty string, not a bare heading.
			if (!hasDos && !hasSkips)
				return "";

			var builder = new StringBuilder();

			if (hasDos)
			{
				var doNames = dos.Select(ds => ds.UpdateName);
				builder.AppendFormat(@"Updates applied: {0}", doNames.Delimit());
			}

			// The separator goes only between the two sections. A null or empty separator becomes
			// a single space so the headings stay apart.
			if (hasDos && hasSkips)
			{
				// Must have set this.
				if (string.IsNullOrEmpty(doSkipListSeparator))
					doSkipListSeparator = " ";

				builder.Append(doSkipListSeparator);
			}

			if (hasSkips)
			{
				var skipNames = skips.Select(ds => ds.UpdateName);
				builder.AppendFormat(@"Updates skipped: {0}", skipNames.Delimit());
			}

			return builder.ToString();
		}
	}
}
