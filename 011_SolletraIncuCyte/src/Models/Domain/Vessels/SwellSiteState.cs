/*
 * Holds a zero-based site index as settable data and hands its text, equality and hash to a
 * SwellSite built from it, so a state and the domain object agree. An extension method finds the
 * largest site in a sequence.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Solletra.IncuCyte.Models.Domain.Vessels
{
	public class SwellSiteState
	{
		public SwellSiteState() { }

		public SwellSiteState(int aValueZeroBased)
		{
			ValueZeroBased = aValueZeroBased;
		}

		public SwellSiteState(SwellSite s) : this(s.ValueZeroBased) { }

		public int ValueZeroBased { get; set; }

		public override string ToString()
		{
			return new SwellSite(this).ToString();
		}

		public override bool Equals(object obj)
		{
			var other = obj as SwellSiteState;
			// Another state is converted first. Any other object is passed through unchanged,
			// leaving SwellSite.Equals to decide.
			return new SwellSite(this).Equals(other != null ? new SwellSite(other) : obj);
		}

		public override int GetHashCode()
		{
			return new SwellSite(this).GetHashCode();
		}
	}

	public static class SwellSiteExtensions
	{
		public static SwellSite GetMax(this IEnumerable<SwellSite> values)
		{
			if (values == null || !values.Any())
				return null;

			// Returns a new site, e.g. indices 0, 3 and 1 give a site with index 3. Null or empty
			// input returns null earlier.
			return new SwellSite(values.Max(ss => ss.ValueZeroBased));
		}
	}
}
