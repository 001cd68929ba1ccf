/*
 * Lazy front for ArchiveAlysJobProcessor. The real processor is created on the first Start or
 * StartAfterLaunch, under a lock so that concurrent callers build at most one. Until then the
 * status members report a stopped processor: CanStart is true, CanStop and IsRunning are false,
 * and there is no current job. Stop and PrepareForDeleteJob do nothing in that state.
 */
namespace Solletra.IncuCyte.Models.Domain.Analysis.Archives
{
	public class ArchiveAlysJobProcessorRef : IArchiveAlysJobProcessor
	{
        /// <summary>
        /// Must be set before starting; it is read only when the processor is first built, so a
        /// later change does not reach an existing processor.
        /// </summary>
        public IncuCyteArchive Archive;                                             // Exception Safe - No unsafe exceptions thrown.
        private bool SingleThreadArchiveAnalysis;                                   // Exception Safe - No unsafe exceptions thrown.
        private object CreationLock;                                                // Exception Safe - No unsafe exceptions thrown.
        private ArchiveAlysJobProcessor Processor;                                  // Exception Safe - Default ctor (or no ctor).

		public ArchiveAlysJobProcessorRef(bool aSingleThreadArchiveAnalysis)
		{
			SingleThreadArchiveAnalysis				= aSingleThreadArchiveAnalysis;
			CreationLock							= new object();
		}

		public bool	CanStart
		{
			get { return Processor?.CanStart ?? true; }
		}

		public bool	CanStop
		{
			get { return Processor?.CanStop ?? false; }
		}

		public int?	CurrentAlysJobID
		{
			get { return Processor?.CurrentAlysJobID; }
		}

		public bool	IsRunning
		{
			get { return Processor?.IsRunning ?? false; }
		}

		#region IArchiveAlysJobProcessor Members

		public void	PrepareForDeleteJob(int jobID)
		{
			Processor?.PrepareForDeleteJob(jobID);
		}

		/// <exception cref="System.IO.IOException" />
		/// <exception cref="ArchiveAlysJobProcessorException" />
		/// <exception cref="VesselTypeNotFoundException" />
		/// <exception cref="IncuCyteStoreException" />
		/// <exception cref="AlysTaskProcessingEngineException" />
		public void	Start()
		{
			EnsureProcessor();
			Processor.Start();
		}

		private void EnsureProcessor()
		{
			lock (CreationLock)
			{
				if (null == Processor)
				{
					if (null == Archive)
					{
						// Without an archive no processor or logger factory can be built, so
						// starting fails here.
						throw new System.InvalidOperationException(@"Archive must be set before EnsureProcessor is called.");
					}
					Processor					= new ArchiveAlysJobProcessor(Archive, Archive.Stores().FactoryFactory.CreateLoggerFactory(), SingleThreadArchiveAnalysis);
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

		#endregion
	}
}
