namespace Solletra
{
  /// Use EnumClass to implement an "enumerated class".
  /// 
  /// One use is when "enum" states are needed to both characterize 
  /// an item, and be set by user intervention in a GUI. If done
  /// as Forms, then there will be the deep-copy problem of keeping
  /// the styles across multiple copies. EnumClass to the rescue.
  /// 
  public abstract class EnumClass
  {
    /// <summary>
    /// Protected so only subclasses define the enumerated instances.
    /// </summary>
    protected EnumClass() { }
  }
}
