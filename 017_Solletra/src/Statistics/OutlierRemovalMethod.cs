namespace Solletra.Statistics
{
    /// <summary>
    /// How eagerly <see cref="Outliers.Remove"/> drops values: not at all, only clear outliers
    /// (passive), or also milder ones (aggressive).
    /// </summary>
    public enum OutlierRemovalMethod
    {
        None,
        Passive,
        Aggressive,
        /// <summary>Values beyond two standard deviations; removed as <see cref="Passive"/> does.</summary>
        Std2,
        /// <summary>Values outside the inter-quartile fences; removed as <see cref="Passive"/> does.</summary>
        InterQuartileRange
    }
}
