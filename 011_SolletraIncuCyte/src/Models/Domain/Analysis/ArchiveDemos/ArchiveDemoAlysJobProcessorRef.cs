using System;
using Solletra.Logging;

namespace Solletra.IncuCyte.Models.Domain.Analysis.ArchiveDemos
{
    /// <summary>
    /// This is a wrapper for the ArchiveDemoAlysJobProcessor that doesn't construct 
    /// a new ArchiveDemoAlysJobProcessor in its constructor (which requires knowing 
    /// the archive demo which may not be specified yet if we are trying to create 
    /// the ArchiveDemo object that has this analysis job processor(and we don't
    /// want the circular dependency)). The processor will be constructed when first 
    /// calling a method that needs the processor
    /// </summary>
    public class ArchiveDemoAlysJobProcessorRef : IArchiveDemoAlysJobProcessor
    {
        /// <summary>
        /// Must be assigned before Start or StartAfterLaunch, or EnsureProcessor throws
        /// InvalidOperationException.
        /// </summary>
        public IncuCyteArchiveDemo ArchiveDemo = null;
        private bool SingleThreadArchiveAnalysis;

        private readonly object CreationLock;
        private ArchiveDemoAlysJobProcessor Processor;

        public ArchiveDemoAlysJobProcessorRef(bool aSingleThreadArchiveAnalysis)
        {
            SingleThreadArchiveAnalysis = aSingleThreadArchiveAnalysis;
            CreationLock = new object();
        }
            
        /// <summary>
        /// Before the processor exists nothing is running, so starting is allowed and stopping,
        /// status and deletion calls do nothing.
        /// </summary>
        public bool CanStart => Processor?.CanStart ?? true;

        public bool CanStop => Processor?.CanStop ?? false;

        public int? CurrentAlysJobID => Processor?.CurrentAlysJobID;

        public bool IsRunning => Processor?.IsRunning ?? false;

        public void PrepareForDeleteJob(int jobID)
        {
            Processor?.PrepareForDeleteJob(jobID);
        }

        public void Start()
        {
            EnsureProcessor();
            Processor.Start();
        }

        /// <summary>
        /// Creates the processor on first use inside the lock; later calls reuse it and never
        /// create a second one.
        /// </summary>
        private void EnsureProcessor()
        {
            lock (CreationLock)
            {
                if (Processor == null)
                {
                    if (ArchiveDemo == null)
                    {
                        throw new InvalidOperationException($"{nameof(ArchiveDemo)} must be set before {nameof(EnsureProcessor)} is called.");
                    }
                    // The logger factory comes from the archive demo's own stores, which is why
                    // ArchiveDemo must already be set.
                    Processor = new ArchiveDemoAlysJobProcessor(ArchiveDemo, ArchiveDemo.Stores().FactoryFactory.CreateLoggerFactory(), SingleThreadArchiveAnalysis);
                }
            }
        }

        public void StartAfterLaunch()
        {
            EnsureProcessor();
            Processor.StartAfterLaunch();
        }

        public void Stop()
        {
            Processor?.Stop();
        }
    }
}
