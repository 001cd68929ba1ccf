using System;
using Solletra.IncuCyte.Models.Domain.Analysis.ArchiveDemos.Exceptions;
using Solletra.IncuCyte.Models.Domain.Analysis.Jobs.Processing;
using Solletra.Logging;

using Solletra.Threading.SingletonProcesses;
namespace Solletra.IncuCyte.Models.Domain.Analysis.ArchiveDemos
{
    /// <summary>
    /// Runs analysis jobs for one archive or demo, holding a machine-wide singleton guard while the
    /// engine runs so only one instance analyses at a time.
    /// </summary>
    public class ArchiveDemoAlysJobProcessor : IArchiveDemoAlysJobProcessor
    {
        private readonly AlysTaskProcessingServices EngineServices;
        private readonly AlysTaskProcessingEngine Engine;
        private readonly IncuCyteArchiveDemo ArchiveDemo;

        /// <summary>
        /// Null whenever this instance does not hold the analysis rights; set only by StartCore and
        /// cleared by ResetGuard.
        /// </summary>
        private ArchiveDemoActivitySingletonGuard Guard;

        public ArchiveDemoAlysJobProcessor(IncuCyteArchiveDemo aArchiveDemo, ILoggerFactory aLogFactory, bool aSingleThreadArchiveAnalysis)
        {
            SnAssert.NotNull(aArchiveDemo, aLogFactory);
            ArchiveDemo  = aArchiveDemo;
            EngineServices = new AlysTaskProcessingServices(ArchiveDemo);
            Engine = new AlysTaskProcessingEngine(EngineServices, aLogFactory, aSingleThreadArchiveAnalysis);
            // When the engine finishes every job on its own, the guard is released so another
            // instance can start analysing.
            Engine.AllJobsComplete += Engine_AllJobsComplete;
        }

        private void Engine_AllJobsComplete(object sender, EventArgs e)
        {
            ResetGuard();
        }

        /// <summary>
        /// Clears the field before disposing so a second call (engine completion racing Stop) finds
        /// null and does not dispose the same guard twice.
        /// </summary>
        private void ResetGuard()
        {
            var guard = Guard;
            Guard = null;
            guard?.Dispose();
        }

        public bool IsRunning => Engine.IsRunning;

        public int? CurrentAlysJobID => Engine.CurrentAlysJobID;

        /// <summary>
        /// Starts the analysis thread. This should be called when 
        /// the infrastructure has loaded after an app restart. This 
        /// will be called with the assumption that the analysis thread 
        /// doesn't currently have the singleton guard required to 
        /// start and so this does not require a guard scope.
        /// </summary>
        public void StartAfterLaunch()
        {
            if (!CanStart)
            {
                return;
            }
            StartCore();
        }

        /// <summary>
        /// Determines whether the analysis thread can start. 
        /// </summary>
        public bool CanStart => !IsRunning;

        /// <summary>
        /// Starts the analysis engine. You need to later call Stop()
        /// </summary>
        public void Start()
        {
            if (!CanStart)
            {
                return;
            }
            StartCore();
        }

        /// <summary>
        /// Determines whether we it's okay to suspend analysis.
        /// </summary>
        public bool CanStop => IsRunning;

        /// <summary>
        /// Stops the analysis thread.
        /// </summary>
        public void Stop()
        {
            if (!CanStop)
            {
                return;
            }

            // Probing the guard only succeeds if nobody holds it; if someone does and this engine
            // is not running, the holder is another instance, which this one cannot pause.
            if (IsAnyoneAnalyzingThisArchiveDemo() && !Engine.IsRunning)
            {
                throw new CantPauseOtherGuiAnalyzingThisArchiveDemoException();
            }

            // The guard is released even if stopping the engine throws, otherwise the machine-wide
            // lock would stay held until the process exits.
            try
            {
                Engine.Stop();
            }
            finally
            {
                ResetGuard();
            }
        }

        /// <summary>
        /// If an analysis job that is being be processed will be deleted while 
        /// some analysis jobs remain, then this cancels the pending processing 
        /// of that job right away so that it won't waste time doing processing 
        /// which is no longer needed since the job will eventually be terminated.
        /// </summary>
        /// <param name="jobID"></param>
        public void PrepareForDeleteJob(int jobID)
        {
            Engine.MarkJobDeleted(jobID);
        }

        // This returns true if someone else (like another archive demo 
        // GUI/client program instance) is analyzing this archive demo 
        // as opposed to if this archive demo is going to be paused.
        private bool IsAnyoneAnalyzingThisArchiveDemo()
        {
            try
            {
                using (new ArchiveDemoActivitySingletonGuard(ArchiveDemo.Uri))
                {
                    // Nobody owns the singleton guard(meaning we successfully acquired it and will release it right away).
                    return false;
                }
            }
            catch (SingletonProcessException)
            {
                return true;
            }
        }

        // Does not do any precondition validation.
        private void StartCore()
        {
            try
            {
                Guard = ArchiveDemoActivitySingletonGuard.AcquireAnyAnalysisRights();
            }
            catch (SingletonProcessException)
            {
                throw new OtherArchiveDemoAlreadyAnalyzingException();
            }
            try
            {
                Engine.Start();
            }
            catch
            {
                ResetGuard();
                throw;
            }
            return;
        }
    }
}
