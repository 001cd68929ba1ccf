/*
 * Defines an exception type derived from IncuCyteException; each constructor passes its message,
 * format arguments, inner exception or serialization data straight to the base class and adds no
 * state of its own.
 */
using System;
using System.Runtime.Serialization;

namespace Solletra.IncuCyte.Win.Imaging
{
    [Serializable]
    public class NoImagesToBlendException : IncuCyteException
    {
        public NoImagesToBlendException()
        {
        }

        public NoImagesToBlendException(String message) : base(message)
        {
        }

        public NoImagesToBlendException(String messageFormat, params Object[] args) : base(messageFormat, args)
        {
        }

        public NoImagesToBlendException(Exception innerException, String message)
            : base(innerException, message)
        {
        }

        /// <summary>
        /// The inner exception comes first here, which is the reverse of the (message, inner) order
        /// used by System.Exception.
        /// </summary>
        public NoImagesToBlendException(Exception innerException, String messageFormat, params Object[] args)
            : base(innerException, messageFormat, args)
        {
        }

        // This constructor is needed for serialization.
        protected NoImagesToBlendException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
