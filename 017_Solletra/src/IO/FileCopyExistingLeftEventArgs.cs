namespace Solletra.IO
{
    /// <summary>
    /// Event arguments for ExistingLeft
    /// </summary>
    public class FileCopyExistingLeftEventArgs : FileCopyBaseEventArgs
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="FileCopyExistingLeftEventArgs"/> class.
        /// </summary>
        /// <param name="anItem">The item.</param>
        public FileCopyExistingLeftEventArgs(ISourceFileNameDestinationFileName anItem)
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
            // The text has the form "Existing left: src=... dest=...".
            get { return string.Format("Existing left: src={0} dest={1}", Item.Source, Item.Destination); }
        }
    }
}
