using System;
using System.Diagnostics;
using System.Reflection;
using Solletra.Threading.SingletonProcesses;

namespace Solletra.OSes.Windows
{
    /// <summary>
    /// The program's single-instance lock, named after the entry assembly: the first process to
    /// ask takes it and keeps it until it exits; every later process is refused.
    /// </summary>
    public static class SnMutex
    {
        private static SingletonProcessGuard _guard;

        private static readonly Lazy<bool> Owner = new Lazy<bool>(() =>
        {
            var name = Assembly.GetEntryAssembly()?.GetName().Name ?? Process.GetCurrentProcess().ProcessName;
            try
            {
                _guard = new SingletonProcessGuard("SnMutex." + name);
                return true;
            }
            catch (SingletonProcessException)
            {
                return false;
            }
        });

        /// <summary>Whether this process holds the lock (taken on first use).</summary>
        public static bool IsMutexOwner => Owner.Value;
    }
}
