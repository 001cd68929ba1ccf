/*
 * Runs a WQL query for one property of Win32_BaseBoard and returns that property of the first
 * instance as text. It returns null when there is no instance or the value is null.
 */
using System.Management;

namespace Solletra.OSes.Windows.Wmi
{
    /// <summary>
    /// Reads the main board (Win32_BaseBoard) through WMI.
    /// </summary>
    public static class WmiBaseBoardReader
    {
        public static string ReadProduct() => Read("Product");

        public static string ReadSerialNumber() => Read("SerialNumber");

        private static string Read(string property)
        {
            using (var searcher = new ManagementObjectSearcher("select " + property + " from Win32_BaseBoard"))
            {
                foreach (ManagementObject obj in searcher.Get())
                {
                    return obj[property]?.ToString();
                }
            }
            return null;
        }
    }
}
