using System;

namespace Solletra.IO
{
    /// <summary>
    /// Event arguments for FailedEventArgs.
    /// </summary>
    public class FileCopyFailedEventArgs : FileCopyBaseEventArgs
    {
        /// <summary>
        /// Exception that is the reason of failure.
        /// </summary>
        public Exception Error;
        public FileCopyFailureMode FailureMode;

        /// <summary>
        /// Gets the description.
        /// </summary>
        /// <value>
        /// The description.
        /// </value>
        public override string Description
        {
            // Description reads Error.Message, which relies on Error never being null. The
            // constructor asserts this.
            get { return string.Format("Copy failed: src={0} dest={1} when={2} [{3}]", Item.Source, Item.Destination, FailureMode, Error.Message); }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FileCopyFailedEventArgs"/> class.
        /// </summary>
        /// <param name="anItem">The item.</param>
        /// <param name="anEx">A ex.</param>
        /// <param name="aFailureMode">A failure mode.</param>
        public FileCopyFailedEventArgs(ISourceFileNameDestinationFileName anItem,  Exception anEx,
             FileCopyFailureMode aFailureMode)
            : base(anItem)
        {
            // A failure event must carry its cause.
            SnAssert.NotNull(anEx);
            Error = anEx;

            FailureMode = aFailureMode;
        }
    }
}
