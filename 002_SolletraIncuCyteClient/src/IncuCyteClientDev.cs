using System.IO;

namespace Solletra.IncuCyte.Client
{
    /// <summary>
    /// The client's developer switches, on the pattern of IcDev: a switch is on only while
    /// developer behaviour is on and the developer's switch file exists.
    /// </summary>
    public static class IncuCyteClientDev
    {
        public static bool ShouldSuppressDeviceStatus
        {
            get
            {
                if (!SnDev.DoDeveloperBehavior(null))
                {
                    return false;
                }
                string path = SnDev.Developers.Current.ShouldSuppressDeviceStatusFileName;
                return !string.IsNullOrEmpty(path) && File.Exists(path);
            }
        }
    }
}
