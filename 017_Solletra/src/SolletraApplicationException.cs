/*
 * Application exception whose message can be built from a format and arguments through
 * StringHelper.One.FormatSafely, with an optional inner exception. The attribute and the protected
 * constructor let it be serialized.
 */
using System;
using System.Runtime.Serialization;

namespace Solletra
{
    [Serializable]
    public class SolletraApplicationException : ApplicationException
    {
        public SolletraApplicationException()
        {
        }

        public SolletraApplicationException(string messageFormat, params object[] args)
            : base(SystemNamespaceExtensions.StringHelper.One.FormatSafely(messageFormat, args))
        {
        }

        /// <summary>
        /// Only an inner exception is given, so the message is the fixed text "Error".
        /// </summary>
        public SolletraApplicationException(Exception innerException)
            : base("Error", innerException)
        {
        }

        public SolletraApplicationException(Exception innerException, string messageFormat, params object[] args)
            : base(SystemNamespaceExtensions.StringHelper.One.FormatSafely(messageFormat, args), innerException)
        {
        }

        /// <summary>
        /// Called by the serialization runtime to rebuild an instance from its stored data.
        /// </summary>
        protected SolletraApplicationException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}
