namespace ElviRix
{
    /// <summary>
    /// Analysis model - Neurite
    /// </summary>
    public class NeuriteProcessingModelFactory
    {
    }
}
