using System.Net.NetworkInformation;

namespace Solletra.IncuCyte.Models.Devices
{
    /// <summary>
    /// The outcome of pinging a device; only Success counts as reachable.
    /// </summary>
    public interface IPingReply
    {
        IPStatus Status { get; }
    }
}
