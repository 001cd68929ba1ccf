/*
 * Limits on thread count and on memory in megabytes.
 */
namespace Solletra.IncuCyte.Drawing.DeepView
{
    public class DvResourceLimits
    {
        public uint Threads;
        public uint MemoryMB;
    }
}
