namespace Solletra.IncuCyte.Models.Domain.Graphing
{
    public interface IMetricDescriber
    {
        /// <summary>
        /// Name of the metric
        /// </summary>
        string MetricName { get; }

        /// <summary>
        /// The minimal description of the metric
        /// </summary>
        string MinimalDescription { get; }

        /// <summary>
        /// The full description of the metric
        /// </summary>
        string FullDescription { get; }
    }
}
