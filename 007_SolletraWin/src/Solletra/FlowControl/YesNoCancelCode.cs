namespace Solletra.FlowControl
{
    /// <summary>The answer to a yes/no/cancel question.</summary>
    public enum YesNoCancelCode
    {
        Yes,
        No,
        Cancel
    }
}
