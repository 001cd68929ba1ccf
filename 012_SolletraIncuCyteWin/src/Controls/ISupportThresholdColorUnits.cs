namespace Solletra.IncuCyte.Win.Controls
{
    /// <summary>
    /// A segmentation editor whose threshold labels name the colour channel's units.
    /// </summary>
    public interface ISupportThresholdColorUnits
    {
        void SetColorUnits(string colorUnits);
    }
}
