using System;
using System.Diagnostics;
using System.IO;

namespace SnNsisCheckRunningApps
{
    public class Program
    {
        /// <summary>
        ///     Check if any running processes has it's running location at the given path.
        /// </summary>
        /// <seealso
        ///     cref="http://nsis.sourceforge.net/Check_if_a_file_is_in_use_(and_close_it)" />
        /// <param name="args">
        ///     args1    is    applcaition install/uninstall location.
        /// </param>
        /// <returns>Exit code 1 if a matching running process was found.</returns>
        public static void Main(string[] args)
        {
            if (args.Length < 1)
            {
                Environment.ExitCode = 0;
                return;
            }

            var locationToCheck = Path.GetFullPath(args[0]);

            if (!Directory.Exists(locationToCheck))
            {
                Environment.ExitCode = 0;
                return;
            }

            // Every match is printed and the exit code stays 1 once set; with no match it keeps
            // its default of 0.
            foreach (var process in Process.GetProcesses())
                try
                {
                    // Reading MainModule can throw for processes this one may not inspect, such as
                    // system or other-bitness processes; the catch skips those.
                    var processLocation = Path.GetDirectoryName(process.MainModule.FileName);
                    // A kernel thread's module name has no folder; "" would prefix every path.
                    if (processLocation.Length == 0)
                        continue;

                    if ((processLocation == locationToCheck)
                        || (processLocation.StartsWith(locationToCheck)))
                    {
                        Environment.ExitCode = 1;
                        Console.Out.WriteLine(process.MainModule.FileName);
                    }
                }
                catch (Exception)
                {
                }
        }
    }
}
