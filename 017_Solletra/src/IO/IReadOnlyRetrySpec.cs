namespace Solletra.IO
{
    /// <summary>
    /// Retry Spec as may be used upon downloading / uploading files.
    /// 
    /// Retries are done like follows:
    /// try 1
    /// wait RetryWaitDurationMillisec
    /// try 2 (try 1 + 1)
    /// wait RetryWaitDurationMillisec
    /// try 3 (try 1 + 2)
    /// [...]
    /// try MaxAttemptCount (try 1 + x)
    /// </summary>
    /// <remarks>
    /// Upon implementing this interface as a read/write property
    /// please always bear in mind to make it clonable, so it can be safetyly shared among all threads.
    /// </remarks>
    public interface IReadOnlyRetrySpec
    {
        /// <summary>
        /// Gets the possible count of re-attempts 
        /// that may take place if there was a failure 
        /// like: reading, creating directory or writing failed.
        /// </summary>
        /// <value>
        /// The possible count of re-attempts.
        /// </value>
        int MaxAttemptCount { get; }

        /// <summary>
        /// Gets the delay in milliseconds between a retry execution.
        /// </summary>
        /// <value>
        /// The delay in milliseconds between a retry execution.
        /// </value>
        int RetryWaitDurationMillisec { get; }

    }
}
