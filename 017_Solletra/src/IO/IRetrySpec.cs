namespace Solletra.IO
{
    /// <summary>
    /// Read-write version of the readonly interface.
    /// </summary>
    public interface IRetrySpec : IReadOnlyRetrySpec
    {
        /// <summary>
        /// Gets or sets the possible count of re-attempts 
        /// that may take place if there was a failure 
        /// like: reading, creating directory or writing failed.
        /// </summary>
        /// <value>
        /// The possible count of re-attempts.
        /// </value>
        new int MaxAttemptCount { get; set; }

        /// <summary>
        /// Gets or sets the delay in milliseconds between a retry execution.
        /// </summary>
        /// <value>
        /// The delay in milliseconds between a retry execution.
        /// </value>
        new int RetryWaitDurationMillisec { get; set; }

    }
}
