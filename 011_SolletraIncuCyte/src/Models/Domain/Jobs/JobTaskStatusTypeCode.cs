// ReSharper disable InconsistentNaming
namespace Solletra.IncuCyte.Models.Domain.Jobs
{
    /// <summary>
    /// Per-task outcomes: 1 and 2 are Incomplete and Complete, and each value from 3 to 13 records
    /// its own failure cause, from a missing image to a timeout.
    /// </summary>
    public enum JobTaskStatusTypeCode
    {
        Incomplete = 1,
        Complete = 2,
        FailedImageNotFound = 3,
        FailedProcessing = 4,
        FailedSaveTaskResult = 5,
        FailedUnknown = 6,
        FailedValuesOutOfRange = 7,
        ScratchWoundInitialMaskNotFound = 8,
        FailedManually = 9,
        FailedLoadImage = 10,
        FailedTaskSeenLimit = 11,
        FailedBySystem = 12,
        Timeout = 13
    }
}
// ReSharper restore InconsistentNaming
