namespace Solletra.IncuCyte.Models.Domain.Analysis.Jobs.Processing
{
    /// <summary>
    /// These values are stored, so existing numbers must not change.
    /// </summary>
    public enum TaskQueueItemStatus
    {
        /// <summary>
        /// Pending status
        /// </summary>
        Pending = 0,

        /// <summary>
        /// Started status
        /// </summary>
        Started = 1,

        /// <summary>
        /// Deleted status
        /// </summary>
        Deleted = 2,

        /// <summary>
        /// Failed status
        /// </summary>
        Failed = 3,
    }
}
