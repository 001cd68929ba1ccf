namespace Solletra.IncuCyte.Models.Domain.Scans.Channels
{
    /// <summary>
    /// The scan vessel a colour channel was collected on.
    /// </summary>
    public interface IColorImageChannelScanVessel : IImageChannelScanVessel
    {
    }
}
