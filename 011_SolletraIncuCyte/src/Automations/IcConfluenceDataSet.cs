/*
 * Holds IcConfluenceData entries, rejecting a null sequence, and averages their usable values on
 * each read of MeanVesselConfluence. The sequence is enumerated anew on every read.
 */
using System.Collections.Generic;
using System.Linq;
using Solletra.IncuCyte.Models;

namespace Solletra.IncuCyte.Automations
{
    public class IcConfluenceDataSet
    {
        public IcConfluenceDataSet(IEnumerable<IcConfluenceData> confluenceVals)
        {
            SnAssert.NotNull(confluenceVals);
            AllConfluenceValues = confluenceVals;
        }

        public IEnumerable<IcConfluenceData> AllConfluenceValues { get; private set; }

        public double MeanVesselConfluence
        {
            get
            {
                var realVals = new List<float>();
                foreach (var val in AllConfluenceValues)
                {
                    if (val != null && val.Value != null && !float.IsNaN((val.Value).Value)) realVals.Add((val.Value).Value);
                }
                // Null entries, null values and NaN are skipped, so 10, null, NaN and 20 give 15.
                // With nothing usable the result is NaN, because Average throws on an empty list.
                return realVals.Any() ? realVals.Average() : float.NaN;
            }
        }
    }
}
