namespace Solletra.Messaging.WebServices
{
    /// <summary>
    /// The response of a device web service call.
    /// </summary>
    public interface IWebServicesResponse : IResponse
    {
        string ExceptionTypeAssemblyQualifiedName { get; }
    }

    /// <summary>
    /// Lets an exception fill in a response (see ExceptionExtensions.ApplyTo).
    /// </summary>
    public interface IWebServicesResponseEditable
    {
        void ExceptionStatus();
        string ExceptionTypeAssemblyQualifiedName { set; }
        string ShortMessage { set; }
        string LongMessage { set; }
    }

    /// <summary>
    /// Throws when a response does not report success.
    /// </summary>
    public interface IAssertWebServicesResponseSuccess
    {
        void AssertSuccess(IWebServicesResponse response);
    }
}
