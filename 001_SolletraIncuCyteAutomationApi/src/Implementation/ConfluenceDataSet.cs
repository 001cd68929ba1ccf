/*
 * Settable IConfluenceDataSet; AllConfluenceValues is null unless assigned, so enumerating it
 * unset throws.
 */
using System.Collections.Generic;

namespace Solletra.IncuCyte.AutomationApi.Implementation
{
    public class ConfluenceDataSet : IConfluenceDataSet
    {
        public double MeanVesselConfluence { get; set; }

        public IEnumerable<IConfluenceData> AllConfluenceValues { get; set; }
    }
}
