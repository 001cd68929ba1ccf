/*
 * Runs one archive's analysis jobs through a task processing engine, holding the shared
 * archive-analysis guard while it runs. Starting takes the guard first and maps a failure to
 * OtherArchiveAlreadyAnalyzingException. It then starts the engine, releasing the guard and
 * rethrowing if that fails. The guard is released again when the engine reports all jobs complete
 * or when Stop runs, so it is held only while work is going.
 */
using System;
using Solletra.IncuCyte.Models.Domain.Analysis.Archives.Exceptions;
using Solletra.IncuCyte.Models.Domain.Analysis.Jobs.Processing;
using Solletra.Logging;

using Solletra.Threading.SingletonProcesses;
namespace Solletra.IncuCyte.Models.Domain.Analysis.Archives
{
	public class ArchiveAlysJobProcessor : IArchiveAlysJobProcessor
	{
		private AlysTaskProcessingServices				EngineServices;			// Exception Safe: Because could not be created by now
		private AlysTaskProcessingEngine				Engine;					// Exception Safe: Because could not be created by now
		private IncuCyteArchive				Archive;				// Exception Safe: Because could not be created by now
		private ArchiveActivitySingletonGuard			Guard;					// Exception Safe: Because could not be created by now

		public ArchiveAlysJobProcessor(IncuCyteArchive aArchive,
			ILoggerFactory aLogFactory, bool aSingleThreadArchiveAnalysis)
		{
			SnAssert.NotNull(aArchive, aLogFactory);
			Archive									= aArchive;
			EngineServices							= new AlysTaskProcessingServices(Archive);
			Engine									= new AlysTaskProcessingEngine(EngineServices, aLogFactory, aSingleThreadArchiveAnalysis);	// Throws
			// Releasing on completion frees the shared guard for another processor once the engine
			// drains its jobs.
			Engine.AllJobsComplete					+= (sender, e) => ResetGuard();
		}

		/// <summary>
		/// The field is cleared before disposing, so a second call from the completion event or
		/// Stop finds null and does nothing.
		/// </summary>
		private void ResetGuard()
		{
			var	aGuard								= Guard;
			Guard									= null;
			aGuard?.Dispose();
		}

		#region IArchiveAlysJobProcessor Members

		public bool	IsRunning
		{
			get { return Engine.IsRunning; }
		}

		public int?	CurrentAlysJobID
		{
			get { return Engine.CurrentAlysJobID; }
		}

		public void StartAfterLaunch()
		{
			if (!CanStart) return;
			StartCore();
		}

		public bool	CanStart
		{
			get { return !IsRunning; }
		}

		/// <exception cref="System.IO.IOException" />
		/// <exception cref="ArchiveAlysJobProcessorException" />
		/// <exception cref="VesselTypeNotFoundException" />
		/// <exception cref="IncuCyteStoreException" />
		/// <exception cref="AlysTaskProcessingEngineException" />
		public void	Start()
		{
			if (!CanStart) return;
			StartCore();
		}

		public bool	CanStop
		{
			get { return IsRunning; }
		}

		/// <exception cref="InvalidOperationException" />
		/// <exception cref="ObjectDisposedException" />
		/// <exception cref="AlysTaskProcessingEngineException" />
		public void Stop()
		{
			if (!CanStop) return;
			if (IsAnyoneAnalyzingThisArchive() & !Engine.IsRunning) throw new CantPauseOtherGuiAnalyzingThisArchiveException();
			// The finally block releases the guard even when Engine.Stop throws.
			try { Engine.Stop(); }
			finally { ResetGuard(); }
		}

		public void	PrepareForDeleteJob(int jobID)
		{
			Engine.MarkJobDeleted(jobID);
		}

		#endregion

		private bool IsAnyoneAnalyzingThisArchive()
		{
			// Briefly takes and releases the per-archive guard; being refused means some other
			// holder currently has this archive.
			try { using (new ArchiveActivitySingletonGuard(Archive.Uri)) { return false; } }
			catch (SingletonProcessException) { return true; }
		}

		private void StartCore()
		{
			try { Guard = ArchiveActivitySingletonGuard.AcquireAnyArchiveAnalysisRights(); }
			catch (SingletonProcessException) { throw new OtherArchiveAlreadyAnalyzingException(); }
			try { Engine.Start(); }
			catch { ResetGuard(); throw; }
		}
	}
}
