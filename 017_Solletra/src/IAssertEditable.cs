namespace Solletra
{
    /// <summary>
    /// Refuses changes to a read-only object; setters call AssertEditable first.
    /// </summary>
    public interface IAssertEditable
    {
        void AssertEditable();
    }
}
