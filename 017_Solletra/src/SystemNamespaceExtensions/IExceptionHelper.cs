using System;
using System.Net;
using System.Web.Services.Protocols;

namespace Solletra.SystemNamespaceExtensions
{
    /// <summary>
    /// Exception Helper .
    /// </summary>
    public interface IExceptionHelper
    {
        /// <summary>
        /// Gets the HRESULT of a also non existing exception.
        /// </summary>
        /// <param name="ex">The ex.</param>
        /// <returns></returns>
        int GetHResult(Exception ex);

        /// <summary>
        /// Gets the first "WebException" in next level inner exceptions chain.
        /// </summary>
        /// <param name="ex">The ex.</param>
        /// <returns></returns>
        WebException GetFirstWebException(Exception ex);

        /// <summary>
        /// Gets the first SoapException in next level inner exceptions.
        /// </summary>
        /// <param name="ex">The ex.</param>
        /// <returns></returns>
        SoapException GetFirstSoapException(Exception ex);

        /// <summary>
        /// Gets the prefix less first soap exception message.
        /// </summary>
        /// <param name="ex">The ex.</param>
        /// <returns></returns>
        string GetPrefixlessFirstSoapMessage(Exception ex);

        /// <summary>
        /// Determines whether [is item not found] [the specified ex].
        /// </summary>
        /// <param name="ex">The ex.</param>
        /// <returns><c>true</c> if [is item not found] [the specified ex]; otherwise, <c>false</c>.</returns>
        bool ItemNotFound(Exception ex);

        /// <summary>
        /// Tests whether a WebException:404:NotFound.
        /// </summary>
        /// <param name="webEx">The web ex.</param>
        /// <returns><c>true</c> if [is item not found] [the specified web ex]; otherwise, <c>false</c>.</returns>
        bool ItemNotFound(WebException webEx);

        /// <summary>
        /// This is true only when the first WebException in the chain has an HTTP status equal to
        /// one of the codes. An empty or null list gives false.
        /// </summary>
        bool HasAnyHttpStatusCode(Exception ex, params HttpStatusCode[] codes);
    }
}
