/*
 * Event data carrying one integer count of concurrent processors.
 */
namespace Solletra.IncuCyte.Models.Domain.Analysis.Jobs.Eventing
{
    using System;

    public class ConcurrentProcessorCountArgs : EventArgs
    {
        public int Count;
    }
}
