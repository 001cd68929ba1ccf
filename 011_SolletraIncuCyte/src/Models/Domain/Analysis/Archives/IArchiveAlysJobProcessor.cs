/*
 * Controls a start/stop job processor. CanStart and CanStop let callers check before calling Start
 * or Stop, and CurrentAlysJobID is nullable, so callers must handle no value.
 */
namespace Solletra.IncuCyte.Models.Domain.Analysis.Archives
{
	public interface IArchiveAlysJobProcessor
	{
		bool IsRunning { get; }
		int? CurrentAlysJobID { get; }
		void StartAfterLaunch();
		bool CanStart { get; }
		void Start();
		bool CanStop { get; }
		void Stop();
		void PrepareForDeleteJob(int jobID);
	}
}
