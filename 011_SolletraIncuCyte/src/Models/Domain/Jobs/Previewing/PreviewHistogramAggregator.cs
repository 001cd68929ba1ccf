using System;
using System.Collections.Generic;
using System.Linq;
using Solletra.IncuCyte.Models.Domain.Analysis.Histograms;
using Solletra.IncuCyte.Models.Domain.Images;

namespace Solletra.IncuCyte.Models.Domain.Jobs.Previewing
{
    /// <summary>
    /// A preview covers one image stack, so its well histogram is that stack's bin counts, written
    /// as little-endian 32-bit values like the stored job histograms.
    /// </summary>
    public class PreviewHistogramAggregator : IPreviewHistogramAggregator
    {
        public byte[] AggregatePreviewHistogramData(IEnumerable<uint> data, IScanVesselImageStackIdentifier ident)
        {
            return data.SelectMany(BitConverter.GetBytes).ToArray();
        }
    }
}
