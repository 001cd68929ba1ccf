namespace ElviRix
{
    /// <summary>
    /// Analysis model - Sub Population Gating
    /// </summary>
    public class SubPopGatingProcessingModelFactory
    {
    }
}
