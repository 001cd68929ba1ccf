using System.Collections.Concurrent;

namespace Solletra.Threading
{
    /// <summary>
    /// One lock object per ID, made on first request and the same one ever after.
    /// </summary>
    public class LocksByInt32ID
    {
        private readonly ConcurrentDictionary<int, object> _locks = new ConcurrentDictionary<int, object>();

        public object GetLock(int id)
        {
            return _locks.GetOrAdd(id, _ => new object());
        }
    }
}
