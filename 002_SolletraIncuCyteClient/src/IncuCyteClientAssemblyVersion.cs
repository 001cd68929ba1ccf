using System;

namespace Solletra.IncuCyte.Client
{
    /// <summary>
    /// The version of this client library, which a device compares with its minimum client version.
    /// </summary>
    public static class IncuCyteClientAssemblyVersion
    {
        public static Version GetVersion()
        {
            return typeof(IncuCyteClientAssemblyVersion).Assembly.GetName().Version;
        }
    }
}
