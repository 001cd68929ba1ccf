/*
 * Hands out increasing numbers under a lock; the first call returns 1, since the increment
 * precedes the return.
 */
namespace Solletra.Collections
{
    public class NextULong
    {
        private object Lock;
        private ulong Value;
        public NextULong()
        {
            Lock = new object();
        }

        public ulong GetNext()
        {
            lock (Lock)
            {
                Value++;
                return Value;
            }
        }
    }
}
