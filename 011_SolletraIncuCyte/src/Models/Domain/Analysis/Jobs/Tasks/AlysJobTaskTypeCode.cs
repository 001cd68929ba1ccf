namespace Solletra.IncuCyte.Models.Domain.Analysis.Jobs.Tasks
{
    /// <summary>
    /// Zero is the default value of a task type that has not been set.
    /// </summary>
    public enum AlysJobTaskTypeCode
    {
        /// <summary>
        /// Unknown task type
        /// </summary>
        Uninitialized = 0,

        /// <summary>
        /// Image Analysis
        /// </summary>
        ImageAnalysis = 1,

        /// <summary>
        /// Histogram Aggregation
        /// </summary>
        HistogramAggregation = 2,
    }
}
