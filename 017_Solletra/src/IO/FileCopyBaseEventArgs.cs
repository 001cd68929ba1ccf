using System;

namespace Solletra.IO
{
    /// <summary>
    /// Base event arguments for file copy events.
    /// </summary>
    public abstract class FileCopyBaseEventArgs : EventArgs
    {
        /// <summary>
        /// Source and destination are in here.
        /// </summary>
        public ISourceFileNameDestinationFileName Item;
        //---
        private bool _cancel;

        /// <summary>
        /// Gets the description.
        /// </summary>
        /// <value>
        /// The description.
        /// </value>
        public abstract string Description { get; }

        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="FileCopyBaseEventArgs"/>
        /// is cancel.
        /// Setting to true aborts the copying process.
        /// </summary>
        /// <value>
        ///   <c>true</c> if cancel; otherwise, <c>false</c>.
        /// </value>
        public bool Cancel { get { return _cancel; } set { _cancel |= value; } }

        /// <summary>
        /// Initializes a new instance of the <see cref="FileCopyBaseEventArgs"/> class.
        /// </summary>
        /// <param name="anItem">The item.</param>
        public FileCopyBaseEventArgs(ISourceFileNameDestinationFileName anItem)
        {
            // Every event must carry an item. The Description overrides read Item without checking
            // it.
            SnAssert.NotNull(anItem);
            Item = anItem;

            // Cancel can only be switched on. The setter ORs the new value in, so once it is true
            // a later handler cannot reset it to false.
            _cancel = false;
        }

    }
}
