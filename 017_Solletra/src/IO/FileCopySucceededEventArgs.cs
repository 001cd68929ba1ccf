namespace Solletra.IO
{
    /// <summary>
    /// Event arguments for CopySucceeded
    /// </summary>
    public class FileCopySucceededEventArgs : FileCopyBaseEventArgs
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="FileCopySucceededEventArgs"/> class.
        /// </summary>
        /// <param name="anItem">The item.</param>
        public FileCopySucceededEventArgs(ISourceFileNameDestinationFileName anItem)
            : base(anItem)
        {
        }

        /// <summary>
        /// Gets the description.
        /// </summary>
        /// <value>
        /// The description.
        /// </value>
        public override string Description
        {
            // The text has the form "Copy succeeded: src=... dest=...".
            get { return string.Format("Copy succeeded: src={0} dest={1}", Item.Source, Item.Destination); }
        }
    }
}
