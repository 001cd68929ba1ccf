namespace Solletra.IncuCyte.Models.Domain.Analysis.ArchiveDemos
{
    /// <summary>
    /// StartAfterLaunch, Start and Stop are declared to throw an invalid-threading exception.
    /// </summary>
    public interface IArchiveDemoAlysJobProcessor
    {
        bool IsRunning { get; }

        int? CurrentAlysJobID { get; }

        /// <exception cref="Solletra.Threading.IncuCyteInvalidActiveThreadingException"></exception>
        void StartAfterLaunch();

        /// <summary>
        /// Check CanStart before Start.
        /// </summary>
        bool CanStart { get; }
        
        /// <exception cref="Solletra.Threading.IncuCyteInvalidActiveThreadingException"></exception>
        void Start();

        /// <summary>
        /// Check CanStop before Stop.
        /// </summary>
        bool CanStop { get; }

        /// <exception cref="Solletra.Threading.IncuCyteInvalidActiveThreadingException"></exception>
        void Stop();

        /// <summary>This is an important method to call before deleting (deleting IncuCyteDB record on job</summary>
        void PrepareForDeleteJob(int jobID);
    }
}
