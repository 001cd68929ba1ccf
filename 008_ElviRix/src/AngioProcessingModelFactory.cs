namespace ElviRix
{
    /// <summary>
    /// Analysis model - Angiogenesis
    /// </summary>
    public class AngioProcessingModelFactory
    {
    }
}
