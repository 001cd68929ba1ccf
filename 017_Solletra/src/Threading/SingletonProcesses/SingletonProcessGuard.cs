using System;
using System.IO;
using System.Linq;

namespace Solletra.Threading.SingletonProcesses
{
    /// <summary>
    /// Thrown when the rights that a SingletonProcessGuard asks for are already held, by this
    /// process or another one.
    /// </summary>
    public class SingletonProcessException : Exception
    {
        public SingletonProcessException(string appID, Exception inner)
            : base("Another process or activity already holds \"" + appID + "\".", inner)
        {
            AppID = appID;
        }

        public string AppID { get; }
    }

    /// <summary>
    /// Holds, until disposed, the rights named by an application ID, so that one process (and one
    /// activity in it) at a time has them. The rights are an exclusive lock file per ID in the
    /// temp folder: the open file refuses a second guard in this process, and its lock refuses
    /// other processes. The constructor throws SingletonProcessException when they are taken.
    /// </summary>
    public class SingletonProcessGuard : IDisposable
    {
        private FileStream _lock;

        public SingletonProcessGuard(string appID)
        {
            SnAssert.NotNullOrWhiteSpace(appID);
            AppID = appID;
            var dir = Path.Combine(Path.GetTempPath(), "SingletonProcesses");
            Directory.CreateDirectory(dir);
            var invalid = Path.GetInvalidFileNameChars();
            var name = new string(appID.Select(c => invalid.Contains(c) ? '_' : c).ToArray());
            try
            {
                _lock = new FileStream(Path.Combine(dir, name + ".lock"), FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.None);
                _lock.Lock(0, 1);
            }
            catch (IOException ex)
            {
                _lock?.Dispose();
                _lock = null;
                throw new SingletonProcessException(appID, ex);
            }
        }

        public string AppID { get; }

        public void Dispose()
        {
            var held = _lock;
            _lock = null;
            if (held != null)
            {
                held.Unlock(0, 1);
                held.Dispose();
            }
        }
    }
}
