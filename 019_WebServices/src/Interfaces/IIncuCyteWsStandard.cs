namespace WebServices.Interfaces
{
    /// <summary>
    /// The interface for the IncuCyte Web Service functionality.
    /// </summary>
    public interface IIncuCyteWsStandard
    {
        /// <summary>
        /// Callers share this single web-service proxy rather than creating their own.
        /// </summary>
        WebServices.IncuCyteWS.Standard.Standard Connection { get; }
    }
}
