namespace Solletra.IncuCyte.Exports.Sequences {
  using System.Collections.Generic;

  /// <summary>
  /// The logic for writing sequences of images to a standard exportable format like Tiff, Bitmap, or Jpeg is 
  /// identical up to the point of disk file naming and writing, which we separate from the rest, so that we don't
  /// have to replicate it.
  /// </summary>
  /// <remarks>This is a monolithic container class - we could refactor into a cleaner
  /// separation of concerns as it's already there.</remarks>
  public interface ISequenceWriter : ISequenceEventer {
    /// <summary>
    /// Names written so far, useful after Finish or Abort.
    /// </summary>
    IEnumerable<string> WrittenFilenames { get; }

    /// <summary>
    /// Add the image bytes with an arbitrary/distinct name.
    /// The extension of this files-written is up to the caller, including whether or not to have a dot!
    /// </summary>
    void Add(ISequenceItem item, string filenameWithoutExtension);
    /// <summary>
    /// Finish and Abort are the two ways to end a sequence after the Add calls.
    /// </summary>
    void Finish();
    void Abort();
  }
}
