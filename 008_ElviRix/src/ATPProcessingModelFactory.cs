namespace ElviRix
{
    /// <summary>
    /// Analysis model - ATP
    /// </summary>
    public class ATPProcessingModelFactory
    {
    }
}
