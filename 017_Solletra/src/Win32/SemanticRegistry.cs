/*
 * Reads and writes the DisableAutoDaylightTimeSet value under the local machine's time zone
 * information registry key, exposing it as a bool property.
 */
using Microsoft.Win32;

namespace Solletra.Win32
{
    public class SemanticRegistry
    {
        private const string TimeZoneInformationRegistryLocation = "SYSTEM\\CurrentControlSet\\Control\\TimeZoneInformation\\";
        private const string DisableAutoDaylightValueName = "DisableAutoDaylightTimeSet";

        /// <summary>
        /// This is for disabling Daylight savings by setting a Registry Key / Value.
        /// </summary>
        public bool IsDaylightSavingsDisabled
        {
            get
            {
                var key = Registry.LocalMachine.OpenSubKey(TimeZoneInformationRegistryLocation, false);
                // A missing key or value reads as 0, and only a stored value of 1 counts as
                // disabled; any other number gives false.
                if (key != null && (int)key.GetValue(DisableAutoDaylightValueName, 0) == 1)
                {
                    return true;
                }
                return false;
            }
            set
            {
                // Opened writable, since the setter changes the value.
                var key = Registry.LocalMachine.OpenSubKey(TimeZoneInformationRegistryLocation, true);
                if (key != null)
                {
                    if (value)
                    {
                        key.SetValue(DisableAutoDaylightValueName, 1);
                    }
                    else
                    {
                        // Clearing deletes the value instead of writing 0; false as the second
                        // argument means a missing value raises no error.
                        key.DeleteValue(DisableAutoDaylightValueName, false);
                    }
                }
                else
                {
                    Registry.LocalMachine.CreateSubKey(TimeZoneInformationRegistryLocation)
                        .SetValue(DisableAutoDaylightValueName, 1);
                }
            }
        }
    }
}
