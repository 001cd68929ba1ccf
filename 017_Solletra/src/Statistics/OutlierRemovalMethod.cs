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
        Aggressive
    }
}
