namespace Solletra.Statistics
{
    /// <summary>
    /// Which statistic of a distribution is meant.
    /// </summary>
    public enum DistributionType
    {
        Mean,
        Median,
        Min,
        Max,
        StandardDeviation
    }
}
