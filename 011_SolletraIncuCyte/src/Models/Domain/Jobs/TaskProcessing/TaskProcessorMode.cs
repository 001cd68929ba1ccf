namespace Solletra.IncuCyte.Models.Domain.Jobs.TaskProcessing
{
    /// <summary>
    ///     What should we do with the resulting image data?
    /// </summary>
    public abstract class TaskProcessorMode
    {
        /// <summary>
        ///     This tells the ImageProcessingTask whether to "unload" the images it
        ///     acquires after processing is complete. This is generally only used
        ///     during normal processing because multiple images are acquired at any time
        ///     and would otherwise cause the application to use up enough memory to crash.
        ///     During previewing, it's only one image, which can be retained
        /// </summary>
        public abstract bool UnloadAcquiredImagesAfterProcess { get; }

        /// <summary>
        /// True in both the job and preview modes shown here.
        /// </summary>
        public abstract bool UsesImageHistograms { get; }

        /// <summary>
        /// Should failed objects be collected and transferred into the sqlite file
        /// </summary>
        public abstract bool IncludeFailedObjects { get; }
    }
}
