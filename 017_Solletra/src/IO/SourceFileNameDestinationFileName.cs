using System;

namespace Solletra.IO
{
    /// <summary>
    /// A reasonable implementation of the ISourceFileNameDestinationFileName.
    /// Please note that it implements nothing of IEditable.
    /// </summary>
    public class SourceFileNameDestinationFileName : ISourceFileNameDestinationFileName
    {
        /// <summary>
        /// Gets or sets the source.
        /// </summary>
        /// <value>
        /// The source.
        /// </value>
        public string Source { get; set; }

        /// <summary>
        /// Gets or sets the destination.
        /// </summary>
        /// <value>
        /// The destination.
        /// </value>
        public string Destination { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="SourceFileNameDestinationFileName"/> class.
        /// </summary>
        public SourceFileNameDestinationFileName()
            : this(null, null)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SourceFileNameDestinationFileName"/> class.
        /// </summary>
        /// <param name="aSource">A source.</param>
        /// <param name="aDestination">A destination.</param>
        public SourceFileNameDestinationFileName(string aSource, string aDestination)
        {
            Source = aSource;
            Destination = aDestination;
        }

        /// <summary>
        /// Gets the description.
        /// </summary>
        /// <value>
        /// The description.
        /// </value>
        public string Description
        {
            // Description is shown by ToString. Its text comes from FormatSafe with Source and
            // Destination.
            get { return "Src={0} Dest={1}".FormatSafe(Source, Destination); }
        }
        /// <summary>
        /// Returns a <see cref="System.String" /> that represents this instance.
        /// </summary>
        /// <returns>
        /// A <see cref="System.String" /> that represents this instance.
        /// </returns>
        public override string ToString()
        {
            return Description;
        }


    }
}
