namespace Solletra.IO
{
    /// <summary>
    /// Specifies Source and destination Fully qualified file names.
    /// 
    /// Note: It is NOT IEditable, however may be realized via sub classing
    /// of implementing classes, providing of course a BeginEdit and EndEdit
    /// set / restores.
    /// </summary>
    public interface ISourceFileNameDestinationFileName
    {
        /// <summary>
        /// Gets the source.
        /// </summary>
        /// <value>
        /// The source.
        /// </value>
        string Source { get; }

        /// <summary>
        /// Gets the destination.
        /// </summary>
        /// <value>
        /// The destination.
        /// </value>
        string Destination { get; }

    }
}
