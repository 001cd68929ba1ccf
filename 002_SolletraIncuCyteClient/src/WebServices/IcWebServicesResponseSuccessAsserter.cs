/*
 * Turns a failed device response into an exception and lets a successful one pass. AssertSuccess
 * asks ResponseInterpreter first, checks for null only after that, and then tries to rebuild the
 * server's own exception from the type name and short message the response carries.
 * RebuildServerException returns null whenever it cannot build one, so the caller falls back to
 * the generic failure exception with the best message.
 */
using System;
using Solletra.IncuCyte.Client.WebServices.Requests;
using Solletra.Messaging;
using Solletra.Messaging.WebServices;

namespace Solletra.IncuCyte.Client.WebServices
{
    /// <summary>
    /// Throws when a device response does not report success. A server exception comes back as its
    /// own type where the client can build it from the message; any other failure as
    /// RethrowServerExceptionFailureException.
    /// </summary>
    public class IcWebServicesResponseSuccessAsserter : IAssertWebServicesResponseSuccess
    {
        public void AssertSuccess(IWebServicesResponse response)
        {
            // The null test comes after this call, so IsSuccess itself receives a null response.
            if (ResponseInterpreter.IsSuccess(response))
            {
                return;
            }
            if (response == null)
            {
                throw new RethrowServerExceptionFailureException("The device returned no response.");
            }
            // Taken before any rebuild attempt, so it is ready for the generic throw at the end.
            var message = ResponseInterpreter.GetBestMessage(response);
            if (ResponseInterpreter.IsException(response))
            {
                // The rebuilt exception gets only the short message, not the best message used by
                // the fallback.
                var rebuilt = RebuildServerException(response.ExceptionTypeAssemblyQualifiedName, response.ShortMessage);
                if (rebuilt != null)
                {
                    throw rebuilt;
                }
            }
            throw new RethrowServerExceptionFailureException(message);
        }

        private static Exception RebuildServerException(string typeName, string message)
        {
            try
            {
                // With false, Type.GetType returns null for an unknown or unloadable name instead
                // of throwing. The IsAssignableFrom test keeps out types that are not exceptions.
                var type = string.IsNullOrEmpty(typeName) ? null : Type.GetType(typeName, false);
                if (type == null || !typeof(Exception).IsAssignableFrom(type))
                {
                    return null;
                }
                // Constructors are tried in this order: (string), then (string, object[]) with an
                // empty array, then the parameterless one. A type with none of them makes
                // CreateInstance throw, and the catch turns that into null.
                if (type.GetConstructor(new[] { typeof(string) }) != null)
                {
                    return (Exception)Activator.CreateInstance(type, message);
                }
                if (type.GetConstructor(new[] { typeof(string), typeof(object[]) }) != null)
                {
                    return (Exception)Activator.CreateInstance(type, message, new object[0]);
                }
                return (Exception)Activator.CreateInstance(type);
            }
            catch (Exception ex)
            {
                // Any reflection failure is traced and swallowed, so the caller still throws its
                // generic failure.
                SnTrace.WriteLine(ex);
                return null;
            }
        }
    }
}
