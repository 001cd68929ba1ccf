namespace Solletra.Messaging
{
    /// <summary>
    /// The outcome of a service call: Status is a <see cref="ResponseStatusCode"/> name.
    /// </summary>
    public interface IResponse
    {
        string Status { get; }
        string ShortMessage { get; }
        string LongMessage { get; }
    }

    public enum ResponseStatusCode
    {
        Succeeded = 1,
        Failed,
        Exception
    }
}
