namespace Solletra.IncuCyte.Web
{
    /// <summary>
    /// Constants shared by the web service contracts
    /// </summary>
    public static class IncuCyteServiceConstants
    {
        /// <summary>
        /// Shared WCF contract namespace; changing it breaks clients that are bound to the current
        /// one.
        /// </summary>
        public const string IncuCyteWebServicesNamespace = "http://devices.example/IncuCyteWS/";
    }
}
