using System;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;

namespace Solletra.IncuCyte.Server.ComInterop
{
    [ComVisible(false)]
    public static class IncuCyteServerComInteropInitializer
    {
        /// <summary>
        /// Initializes the System using the default path.
        /// </summary>
        public static void Initialize3rdParty()
        {
            // Fast path without the lock; the second check inside the lock stops the handler being
            // attached twice when threads race.
            if (_initialized)
            {
                return;
            }
            lock (_initializeLock)
            {
                if (_initialized)
                {
                    return;
                }
                AppDomain.CurrentDomain.AssemblyResolve +=
                    FindAssembly;
                // Set only after the handler is attached, so a caller that sees true never returns
                // before registration.
                _initialized = true;
            }
        }

        /// <summary>
        /// Gets the Default path for the Assemblies. This is the location of the
        /// current assembly + \Dlls.
        /// </summary>
        /// <returns>Default path for Assemblies.</returns>
        private static string GetDefaultAssembliesAndPathRoot()
        {
            return Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "Dlls");
        }

        /// <summary>
        /// FindAssembly event handler. This event gets called
        /// when .NET cannot find an assembly.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="args">Event Args.</param>
        /// <returns>The resolved assembly. Null if the assembly could not be resolved.</returns>
        private static Assembly FindAssembly(object sender, ResolveEventArgs args)
        {
            // Only the simple name is used, so version, culture and key are ignored and any
            // matching file is loaded.
            string requestedAssemblyName = new AssemblyName(args.Name).Name;

            // Don't try to resolve a resource assembly, we will fail and show
            // an incorrect error message
            if (requestedAssemblyName.EndsWith(".resources"))
            {
                return null;
            }
            string pathToAssemblyToResolve = null;

            // Look for the assembly in each subfolder of the default path.
            var subdirectories = Directory.GetDirectories(GetDefaultAssembliesAndPathRoot());
            // Subfolders are searched in the order the file system returns them; the first match
            // wins, and within a folder ".dll" is tried before ".exe".
            foreach(var subdir in subdirectories)
            {
                pathToAssemblyToResolve =
                    Path.Combine(subdir, requestedAssemblyName + ".dll");
                if(File.Exists(pathToAssemblyToResolve))
                {
                    break;
                }
                pathToAssemblyToResolve =
                    Path.Combine(subdir, requestedAssemblyName + ".exe");
                if(File.Exists(pathToAssemblyToResolve))
                {
                    break;
                }
                // Reset so a path from a failed probe is not taken as found when the loop ends.
                pathToAssemblyToResolve = null;
            }

            // No assembly could be resolved, we return null, and this will end 
            // up displaying a message about the assembly with the appropriate message.
            if (string.IsNullOrEmpty(pathToAssemblyToResolve))
            {
                // Returning null lets the runtime go on and report the load failure itself.
                return null;
            }
            // Since we found the assembly to resolve, we return it.
            return Assembly.LoadFrom(pathToAssemblyToResolve);
        }

        private static readonly object _initializeLock = new object();

        private static bool _initialized = false;
    }
}
