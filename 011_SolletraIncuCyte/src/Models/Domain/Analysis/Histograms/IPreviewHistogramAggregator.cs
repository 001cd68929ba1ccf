/*
 * Turns unsigned values for one image stack into a byte array of aggregated preview histogram
 * data.
 */
using System.Collections.Generic;

using Solletra.IncuCyte.Models.Domain.Images;

namespace Solletra.IncuCyte.Models.Domain.Analysis.Histograms
{
    public interface IPreviewHistogramAggregator
    {
        byte[] AggregatePreviewHistogramData( IEnumerable<uint> data, IScanVesselImageStackIdentifier ident );
    }
}
