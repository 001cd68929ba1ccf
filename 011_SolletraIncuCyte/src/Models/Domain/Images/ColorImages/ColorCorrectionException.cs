using System;
using System.Runtime.Serialization;
namespace Solletra.IncuCyte.Models.Domain.Images.ColorImages
{
    /// <summary>
    /// Application speicific exception.
    /// </summary>
    [Serializable]
    public class ColorCorrectionException : IncuCyteException
    {
        /// <summary>
        /// Template ctor.
        /// </summary>
        public ColorCorrectionException()
        {
        }

        /// <summary>
        /// Template ctor.
        /// </summary>
        public ColorCorrectionException(string messageFormat, params object[] args) : base(messageFormat, args)
        {
        }

        /// <summary>
        /// Template ctor.
        /// </summary>
        public ColorCorrectionException(Exception innerException) : base(innerException)
        {
        }

        /// <summary>
        /// Template ctor.
        /// </summary>
        public ColorCorrectionException(Exception innerException, string messageFormat, params object[] args) : base(innerException, messageFormat, args)
        {
        }

        /// <summary>
        /// Template ctor.
        /// </summary>
        protected ColorCorrectionException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
