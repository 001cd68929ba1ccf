namespace Solletra.IncuCyte.Models.Domain.Archiving.Jobs
{
    /// <summary>
    /// Values may be stored, so do not renumber them; the Complete values through
    /// CompleteInsufficientDriveSpace all mark an ended job.
    /// </summary>
    public enum ArchiveJobStatusCode
    {
        CreatingJob = 1,
        CreateJobFailed = 2,
        CreatedJob = 3,
        ArchivingVessels = 4,
        ArchivingAnalysisJobs = 5,
        Complete = 6,
        CompleteWithErrors = 7,
        CompleteUnusable = 8,
        CompleteInsufficientDriveSpace = 9,
        CleanedUpOrphan = 10,
        DriveIsDirty = 11,
        DriveIsMissing = 12,
        UnknownArchiveJob = 13,
        // Set by the device's acquisition program when the user acts on a job from the client
        UserSetViaClientPending = 14,
        UserSetViaClientArchiving = 15,
        UserSetViaClientAborting = 16
    }
}
