/*
 * Carries the bright-field objects of one well site and turns them into a dictionary keyed by that
 * site.
 */
using System.IO.Compression;
using System.Collections.Generic;
using Solletra.IncuCyte.Models.Domain.Vessels;

namespace Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.SegmentBrightField
{
    public class SphBfObjectTransport
    {
        public int Row0;
        public int Column0;
        public int Site0;
        public List<SphBfObject> Objects;

        public static Dictionary<SwellSitePair, IEnumerable<ISphBfObject>> ToSphBrightFieldObjectDictionary(SphBfObjectTransport value)
        {
            Dictionary<SwellSitePair, IEnumerable<ISphBfObject>> result = new Dictionary<SwellSitePair, IEnumerable<ISphBfObject>>();
            // The result has exactly one entry, and it stores the same list instance rather than a
            // copy.
            SwellSitePair key = new SwellSitePair(value.Row0, value.Column0, value.Site0);
            result.Add(key, value.Objects);
            return result;
        }
    }
}
