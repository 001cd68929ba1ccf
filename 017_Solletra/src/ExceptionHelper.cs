/*
 * Inspects exceptions and their InnerException chains. It reads HResult by reflection and finds
 * the first WebException or SoapException in a chain. It tests HTTP status codes on a found
 * WebException, strips the ASP.NET server prefix from SOAP messages, and detects SQL Server
 * deadlocks by error number 1205. Each method returns 0, null or false when its input is null or
 * the thing it looks for is absent.
 */
using System;
using System.Data.SqlClient;
using System.Net;
using System.Reflection;
using System.Web.Services.Protocols;

namespace Solletra
{
    public static class ExceptionHelper
    {
        #region HResult Property Stuffs



        public static int GetHResult(Exception ex)
        {
            if (ex != null)
            {
                //HResult is a "private protected" field that has moved around in various versions of the .net framework 
                //This is a future proofing hack to get the right value irregardless which place HResult is stored on at runtime
                var property = ex.GetType().GetProperty("HResult",
                        BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);

                // The lookup includes both public and non-public flags, so null here means the
                // type has no instance property named HResult at all.
                if (property != null)
                {
                    try
                    {
                        var value = property.GetValue(ex, null);

                        // A failing read or conversion falls into the catch and gives 0, so 0
                        // means either a real zero or an unknown value.
                        return Convert.ToInt32(value);

                    }
                    catch
                    {
                        return 0;
                    }
                }
                else
                {
                    return 0;
                }
            }
            return 0;
        }

        #endregion

        /// <summary>
        /// Recurses down InnerException and returns the outermost match. E.g. for an IOException
        /// wrapping a WebException that wraps another WebException, the middle one is returned.
        /// </summary>
        public static WebException GetFirstWebException(Exception ex)
        {
            if(ex == null) return null;

            var webEx = ex as WebException;
            if(webEx != null) return webEx;

            if (ex.InnerException != null)
            {
                return GetFirstWebException(ex.InnerException);
            }

            return null;

        }

        public static SoapException GetFirstSoapException(Exception ex)
        {
            if (ex == null) return null;

            var soapEx = ex as SoapException;
            if (soapEx != null) return soapEx;

            if (ex.InnerException != null)
            {
                return GetFirstSoapException(ex.InnerException);
            }

            return null;

        }

        public static string GetPrefixlessFirstSoapMessage(Exception ex)
        {
            var soapEx = GetFirstSoapException(ex);
            
            // String.Replace with null removes every occurrence of the prefix, not only a leading
            // one.
            if (soapEx != null)
            {
                // This reads the message of the SoapException that was found, and it removes the
                // standard ASP.NET server prefix.
                return soapEx.Message.Replace("Server was unable to process request. ---> ", null);
            }
            else
            {
                return null;
            }

        }

        public static bool ItemNotFound(Exception ex)
        {
            // GetFirstWebException returns WebException, so overload resolution binds this call to
            // the WebException overload below rather than to itself.
            return ItemNotFound(GetFirstWebException(ex));
        }

        public static bool ItemNotFound(WebException webEx)
        {
            if (webEx != null)
            {
                // A WebException with no response, or with a response that is not HTTP, counts as
                // not found.
                var http = webEx.Response as HttpWebResponse;
                
                if(http == null) return false;

                return http.StatusCode == HttpStatusCode.NotFound;
            }
            return false;
        }

        public static bool HasAnyHttpStatusCode(Exception ex, params HttpStatusCode[] codes)
        {
            // Null or empty codes gives false before the chain is searched.
            if (codes == null || codes.Length == 0) return false;

            var webEx = GetFirstWebException(ex);
            if (webEx == null) return false;

            var http = webEx.Response as HttpWebResponse;
            if (http == null) return false;

            foreach (var c in codes)
            {
                if (http.StatusCode == c) return true;
            }

            return false;
        }

        public static bool IsSqlDeadlockEx(Exception ex)
        {
            bool isSqlDeadlockEx = false;

            var sqlEx = ex as SqlException;
            if (sqlEx != null)
            {
                // Only ex itself is examined; a SqlException wrapped inside another exception is
                // not looked for.
                if (sqlEx.Number == 1205)
                {
                    isSqlDeadlockEx = true;
                }
                else
                {
                    try
                    {
                        // There is no break, so the scan continues after a match; the flag only
                        // ever moves from false to true. If enumeration or the cast throws, the
                        // error is traced and the result found so far is returned.
                        foreach (var error in sqlEx.Errors)
                        {
                            if (((SqlError)error).Number == 1205)
                            {
                                isSqlDeadlockEx = true;
                            }
                        }
                    }
                    catch (Exception anyEx)
                    {
                        SnTrace.WriteLine(anyEx);
                    }
                }
            }
            return isSqlDeadlockEx;
        }

    }
}
