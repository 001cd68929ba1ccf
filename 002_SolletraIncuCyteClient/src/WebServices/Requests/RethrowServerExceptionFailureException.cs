/*
 * Defines an IncuCyteException subtype whose constructors each forward their arguments unchanged
 * to the matching base constructor, adding no state of their own.
 */
using System;
using System.Runtime.Serialization;

namespace Solletra.IncuCyte.Client.WebServices.Requests
{
    /// <summary>
    /// Serializable, together with the protected SerializationInfo constructor, so instances can be
    /// serialized and rebuilt.
    /// </summary>
    [Serializable]
    public class RethrowServerExceptionFailureException : IncuCyteException
    {
        public RethrowServerExceptionFailureException()
        {
        }

        public RethrowServerExceptionFailureException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// messageFormat and args are passed straight through, and the base class decides how they
        /// combine.
        /// </summary>
        public RethrowServerExceptionFailureException(string messageFormat, params object[] args)
            : base(messageFormat, args)
        {
        }

        /// <summary>
        /// The inner exception comes before the message, following the base constructor's order
        /// rather than System.Exception's.
        /// </summary>
        public RethrowServerExceptionFailureException(Exception innerException, string message)
            : base(innerException, message)
        {
        }

        public RethrowServerExceptionFailureException(Exception innerException, string messageFormat, params object[] args)
            : base(innerException, messageFormat, args)
        {
        }

        protected RethrowServerExceptionFailureException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}
