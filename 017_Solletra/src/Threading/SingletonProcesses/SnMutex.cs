using System.Reflection;

namespace Solletra
{
    /// <summary>
    /// The running program's single-instance claim: the first question takes it for the life of
    /// the process (see <see cref="Threading.SingletonProcesses.SingletonProcessGuard"/>).
    /// </summary>
    public static class SnMutex
    {
        private static readonly object Sync = new object();
        private static bool? _isOwner;
        private static Threading.SingletonProcesses.SingletonProcessGuard _guard;

        /// <summary>False when another instance of this program holds the claim.</summary>
        public static bool IsMutexOwner
        {
            get
            {
                lock (Sync)
                {
                    if (!_isOwner.HasValue)
                    {
                        var name = (Assembly.GetEntryAssembly() ?? Assembly.GetExecutingAssembly()).GetName().Name;
                        try
                        {
                            _guard = new Threading.SingletonProcesses.SingletonProcessGuard("SnMutex-" + name);
                            _isOwner = true;
                        }
                        catch (Threading.SingletonProcesses.SingletonProcessException)
                        {
                            _isOwner = false;
                        }
                    }
                    return _isOwner.Value;
                }
            }
        }
    }
}
