namespace Solletra
{
  /// <summary>
  /// Base for objects that can be frozen at construction; setters call AssertEditable to refuse
  /// changes.
  /// </summary>
  public class ReadOnlyBase : IAssertEditable
  {
    protected ReadOnlyBase()
    {
    }

    /// <summary>
    /// ReadOnly is fixed here and cannot change afterwards.
    /// </summary>
    protected ReadOnlyBase(bool aReadOnly)
    {
      ReadOnly = aReadOnly;
    }

    /// <summary>
    /// IMPORTANT: Must be called as a first call in a Set method.
    /// </summary>
    public void AssertEditable()
    {
      if (ReadOnly)
      {
        throw new ReadOnlyException();
      }
    }

    public bool ReadOnly { get; private set; }

    /// <summary>
    /// True when the argument is not null.
    /// </summary>
    protected bool On(ReadOnlyBase engDef)
    {
      return engDef != null;
    }
  }
}
