namespace Solletra.Statistics
{
    /// <summary>
    /// How eagerly <see cref="Outliers.Remove"/> drops values: not at all, only clear outliers
    /// (passive), or also milder ones (aggressive); or by a fixed fence (Std2, InterQuartileRange).
    /// </summary>
    public enum OutlierRemovalMethod
    {
        None,
        Passive,
        Aggressive,
        /// <summary>Drops the values more than two standard deviations from the mean.</summary>
        Std2,
        /// <summary>Drops the values more than 1.5 inter-quartile ranges below the first or above the third quartile.</summary>
        InterQuartileRange
    }
}
