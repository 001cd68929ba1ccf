/*
 * Declares the flags and events that long-running operations share. Most state flags come in
 * pairs: a read-only interface for observers and a derived one whose new property adds a setter.
 * IIncrementalProcess ties status, progress and ending together. It reports progress through
 * ProcessUpdate with a FloatPercentage and status text, then ends with ProcessFinished or
 * ProcessAborted, which names the initiator and gives a description.
 */
using System.Threading.Tasks;
using Solletra.SystemNamespaceExtensions;

namespace Solletra.FlowControl
{
    public interface IReadOnlyBusy
    {
        bool IsBusy { get; }
    }

    public interface IBusy : IReadOnlyBusy
    {
        /// <summary>
        /// Hiding the base property with new means code holding an IBusy sees a settable IsBusy,
        /// while a class can implement both interfaces with a single public property.
        /// </summary>
        new bool IsBusy { get; set; }
    }

    public interface IReadOnlyMuteable
    {
        bool IsMuted { get; }
    }

    public interface IMuteable : IReadOnlyMuteable
    {
        new bool IsMuted { get; set; }
    }

    public interface IReadOnlySuspendable
    {
        bool IsSuspended { get; }
    }

    public interface ISuspendable : IReadOnlySuspendable
    {
        new bool IsSuspended { get; set; }
    }

    /// <summary>
    /// Unlike the other flags, this one has no read-only half, so anyone holding the interface can
    /// set it.
    /// </summary>
    public interface ICancelable
    {
        bool IsCanceled { get; set; }
    }

    public enum YesNoCancelCode
    {
        Yes,
        No,
        Cancel
    }

    public enum ProcessStatus
    {
        NotStarted,
        Running,
        Finished,
        Aborted
    }

    /// <summary>
    /// Who stopped a process: the user, the process itself, or a local process it waited on.
    /// </summary>
    public enum ProcessAbortedInitiator
    {
        User,
        Internal,
        LocalProcess
    }

    public delegate void ProcessUpdateHandler(IIncrementalProcess sender, FloatPercentage completeAmount, string status);

    public delegate void ProcessFinishedHandler(IIncrementalProcess sender);

    public delegate void ProcessAbortedHandler(IIncrementalProcess sender, ProcessAbortedInitiator initiator, string description);

    /// <summary>
    /// A process that runs on its own thread and reports progress, then finishes or aborts.
    /// </summary>
    public interface IIncrementalProcess
    {
        ProcessStatus Status { get; }
        bool CanAbort { get; }
        bool CanCancel { get; }
        void Start();
        Task<bool> StartAsync();
        void Abort();
        event ProcessUpdateHandler ProcessUpdate;
        event ProcessFinishedHandler ProcessFinished;
        event ProcessAbortedHandler ProcessAborted;
    }
}
