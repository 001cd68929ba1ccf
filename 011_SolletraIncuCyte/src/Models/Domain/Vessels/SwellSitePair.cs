/*
 * Pairs a swell with one of its sites as a value object. Equality and hashing combine both parts.
 * The state class carries the same two parts as plain data, and the second constructor turns that
 * data back into a pair.
 */
using System;

namespace Solletra.IncuCyte.Models.Domain.Vessels
{
    public class SwellSitePair
    {
        public SwellSitePair(Swell swell, SwellSite site)
        {
            // Both parts must be present, because Equals and GetHashCode dereference them without
            // checks.
            SnAssert.NotNull(swell, site);

            Swell = swell;
            SwellSite = site;
        }

        public SwellSitePair(SwellSitePairState state) : this(new Swell(state.Swell), new SwellSite(state.SwellSite)) { }

        public SwellSitePair(int row0, int col0, int swellSite0) : this(new Swell(row0, col0), new SwellSite(swellSite0)) { }

        public override bool Equals(object obj)
        {
            var p = obj as SwellSitePair;
            if (p == null) return false;

            return p.Swell.Equals(Swell) && p.SwellSite.Equals(SwellSite);
        }

        public override int GetHashCode()
        {
            // XOR of the two hashes keeps equal pairs hashing equal, as long as each part's hash
            // agrees with its own Equals.
            return SwellSite.GetHashCode() ^ Swell.GetHashCode();
        }

        public Swell Swell { get; private set; }
        public SwellSite SwellSite { get; private set; }
    }

    public class SwellSitePairState
    {
        public SwellState Swell;
        public SwellSiteState SwellSite;

        public SwellSitePairState() { }

        public SwellSitePairState(SwellState swell, SwellSiteState site)
        {
            Swell = swell;
            SwellSite = site;
        }
    }
}
