namespace Solletra.IO.FileCopying
{
  //----------------------------------------------
  #region Single Copy Items....
  /// <summary>
  /// Represents a base/an "invariant" to any
  /// derived file copying item, which can be added/handled
  /// by a <see cref="FilesCopier"/>
  /// </summary>
  public abstract class FileCopierItem
  {
    /// <summary>
    /// Each subclass calls the matching copier Add overload, so a new item type needs its own
    /// overload.
    /// </summary>
    public abstract void Add(FilesCopier copier);
  }
  #endregion Single Copy Items....

}
