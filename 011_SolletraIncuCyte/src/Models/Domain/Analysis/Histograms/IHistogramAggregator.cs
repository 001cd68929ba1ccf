using System;
using System.Collections.Generic;
using System.IO;

using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.Histograms.Collection;

namespace Solletra.IncuCyte.Models.Domain.Analysis.Histograms
{
    /// <summary>
    /// Interface for a Histogram Aggregator.
    /// </summary>
    /// <remarks>
    /// An Aggregator object is responsible for aggregating the contents of multiple
    /// histogram files into a single file containing an aggregated histogram.
    /// </remarks>
    public interface IHistogramAggregator : IDisposable
    {
        /// <summary>
        /// Aggregates the given histogram files for one job, scan time and task, and returns the
        /// aggregated pairs.
        /// </summary>
        List<AggregatedHistogramPair> AggregateLocal( 
            int jobID, 
            ScanDateTime sdt, 
            int taskID,
            IEnumerable<FileInfo> imageHistograms );

        /// <summary>
        /// Can be set to ask a running aggregation to stop.
        /// </summary>
        bool IsCanceled{ get; set; }
    }
}
