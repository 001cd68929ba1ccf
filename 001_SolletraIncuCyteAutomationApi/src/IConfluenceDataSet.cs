/*
 * Scan confluence result: a mean over the vessel and the individual confluence entries.
 */
using System.Collections.Generic;

namespace Solletra.IncuCyte.AutomationApi
{
    public interface IConfluenceDataSet
    {
        double MeanVesselConfluence { get; }

        IEnumerable<IConfluenceData> AllConfluenceValues { get; }
    }
}
