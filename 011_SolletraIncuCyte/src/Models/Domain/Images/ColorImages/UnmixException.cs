using System;
using System.Runtime.Serialization;
namespace Solletra.IncuCyte.Models.Domain.Images.ColorImages
{
    /// <summary>
    /// Application specific exception.
    /// </summary>
    [Serializable]
    public class UnmixException : IncuCyteException
    {
        /// <summary>
        /// Template ctor.
        /// </summary>
        public UnmixException()
        {
        }

        /// <summary>
        /// Template ctor.
        /// </summary>
        public UnmixException(string messageFormat, params object[] args) : base(messageFormat, args)
        {
        }


        /// <summary>
        /// Template ctor.
        /// </summary>
        public UnmixException(Exception innerException) : base(innerException)
        {
        }


        /// <summary>
        /// Template ctor.
        /// </summary>
        public UnmixException(Exception innerException, string messageFormat, params object[] args) : base(innerException, messageFormat, args)
        {
        }


        /// <summary>
        /// Template ctor.
        /// </summary>
        protected UnmixException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
