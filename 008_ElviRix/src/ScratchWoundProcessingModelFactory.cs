namespace ElviRix
{
    /// <summary>
    /// Analysis model - Scratch Wound
    /// </summary>
    public class ScratchWoundProcessingModelFactory
    {
    }
}
