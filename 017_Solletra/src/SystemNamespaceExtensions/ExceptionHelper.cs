using System;
using System.Net;
using System.Reflection;
using System.Web.Services.Protocols;

namespace Solletra.SystemNamespaceExtensions
{
    /// <summary>
    /// Exception Helper .
    /// </summary>
    public class ExceptionHelper : IExceptionHelper
    {
        /// <summary>
        /// One shared instance.
        /// </summary>
        private static ExceptionHelper _one;
        /// <summary>
        /// Gets the one shared instance.
        /// </summary>
        public static IExceptionHelper One
        {
            get
            {
                // The instance is created on first access and reused by every later call.
                if (_one == null)
                {
                    _one = new ExceptionHelper();
                }
                return _one;
            }
        }

        /// <summary>
        /// Gets the HRESULT of a also non existing exception.
        /// </summary>
        /// <param name="ex">The ex.</param>
        /// <returns></returns>
        public int GetHResult(Exception ex)
        {
            // This reads the HResult property through reflection and asks for public and
            // non-public instance members. If no such property is found, the result is 0.
            int hResult;
            if (ex != null)
            {
                var hrFi = ex.GetType().GetProperty("HResult", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
                if (hrFi != null)
                {
                    // If the read or the conversion to int throws, the error is swallowed and the
                    // result is 0.
                    try { hResult = Convert.ToInt32(hrFi.GetValue(ex, null)); }
                    catch { hResult = 0; }
                }
                else
                {
                    return 0;
                }
            }
            else
            {
                // A null exception gives 0 and does not throw.
                return 0;
            }
            return hResult;
        }

        /// <summary>
        /// Gets the first "WebException" in next level inner exceptions chain.
        /// </summary>
        /// <param name="ex">The ex.</param>
        /// <returns></returns>
        public WebException GetFirstWebException(Exception ex)
        {
            // A null exception gives null, so callers can pass any exception without checking it
            // first.
            if (ex == null)
            {
                return null;
            }

            // The exception itself is tested before its inner chain. The walk follows
            // InnerException until a WebException is found or the chain ends.
            var webEx = ex as WebException;
            if (webEx != null)
            {
                return webEx;
            }
            else
            {
                if (ex.InnerException != null)
                {
                    return GetFirstWebException(ex.InnerException);
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Gets the first SoapException in next level inner exceptions.
        /// </summary>
        /// <param name="ex">The ex.</param>
        /// <returns></returns>
        public SoapException GetFirstSoapException(Exception ex)
        {
            if (ex == null)
            {
                return null;
            }

            // The walk works the same way as in GetFirstWebException, testing the exception first
            // and then its inner chain.
            var spEx = ex as SoapException;
            if (spEx != null)
            {
                return spEx;
            }
            else
            {
                if (ex.InnerException != null)
                {
                    return GetFirstSoapException(ex.InnerException);
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Gets the prefix less first soap exception message.
        /// </summary>
        /// <param name="ex">The ex.</param>
        /// <returns></returns>
        public string GetPrefixlessFirstSoapMessage(Exception ex)
        {
            // The test looks for a SoapException anywhere in the chain, and the message below is
            // read from that SoapException.
            var soapEx = GetFirstSoapException(ex);
            if (soapEx != null)
            {
                // Process exception.La excepción siempre debería de ser SOAPException.
                const string prefix = "Server was unable to process request. ---> ";
                // Replace with null removes every occurrence of the prefix. For example, "Server
                // was unable to process request. ---> Item missing" becomes "Item missing".
                return soapEx.Message.Replace(prefix, null);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Determines whether [is item not found] [the specified ex].
        /// </summary>
        /// <param name="ex">The ex.</param>
        /// <returns><c>true</c> if [is item not found] [the specified ex]; otherwise, <c>false</c>.</returns>
        public bool ItemNotFound(Exception ex)
        {
            // This is true only when a WebException in the chain carries an HTTP 404 response.
            return ItemNotFound(GetFirstWebException(ex));
        }

        /// <summary>
        /// Tests whether a WebException:404:NotFound.
        /// </summary>
        /// <param name="webEx">The web ex.</param>
        /// <returns><c>true</c> if [is item not found] [the specified web ex]; otherwise, <c>false</c>.</returns>
        public bool ItemNotFound(WebException webEx)
        {
            if (webEx != null)
            {
                // A WebException with no response, or with a response that is not an
                // HttpWebResponse, counts as not found = false.
                var httpResp = webEx.Response as HttpWebResponse;
                if (httpResp == null)
                {
                    return false;
                }

                return httpResp.StatusCode == HttpStatusCode.NotFound;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// This is true when the first WebException in the chain has an HTTP response whose status
        /// matches any of the given codes.
        /// </summary>
        public bool HasAnyHttpStatusCode(Exception ex, params HttpStatusCode[] codes)
        {
            // A null or empty code list always gives false.
            if (codes == null || codes.Length == 0)
            {
                return false;
            }
            var webEx = GetFirstWebException(ex);
            if (webEx == null)
            {
                return false;
            }
            var httpResp = webEx.Response as HttpWebResponse;
            if (httpResp == null)
            {
                return false;
            }
            foreach (var cd in codes)
            {
                if (httpResp.StatusCode == cd)
                {
                    return true;
                }
            }
            return false;
        }
    }
}
