using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Win32;

namespace Solletra.OSes.Windows
{
    /// <summary>
    /// The .NET Framework versions the registry lists as installed.
    /// </summary>
    public static class DotNetVersion
    {
        private const string SetupKey = @"SOFTWARE\Microsoft\NET Framework Setup\NDP";

        /// <summary>
        /// E.g. "v2.0.50727, v4.0, v4.8" (each with its "v"); the running runtime's version when
        /// the registry lists none.
        /// </summary>
        public static string AllInstalledVersionsDisplayList
        {
            get
            {
                var versions = new List<string>();
                using (RegistryKey ndp = Registry.LocalMachine.OpenSubKey(SetupKey))
                {
                    if (ndp != null)
                    {
                        foreach (string name in ndp.GetSubKeyNames().Where(n => n.StartsWith("v")))
                        {
                            using (RegistryKey version = ndp.OpenSubKey(name))
                            {
                                string full = version?.GetValue("Version") as string ?? version?.OpenSubKey("Full")?.GetValue("Version") as string;
                                versions.Add(full != null ? "v" + full : name);
                            }
                        }
                    }
                }
                if (versions.Count == 0)
                {
                    versions.Add("v" + Environment.Version);
                }
                return string.Join(", ", versions);
            }
        }
    }
}
