namespace Solletra.Text
{
    /// <summary>
    /// Text to show a user.
    /// </summary>
    public interface ITextProvider
    {
        string Text { get; }
    }

    public interface IStringProcessor
    {
        string Process(string s);
    }
}
