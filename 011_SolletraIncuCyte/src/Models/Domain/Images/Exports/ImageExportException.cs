using System;
using System.Runtime.Serialization;

namespace Solletra.IncuCyte.Models.Domain.Images.Exports
{
    /// <summary>
    /// Exception class thrown to handle the exported images errors.
    /// </summary>
    [Serializable]
    public class ImageExportException : IncuCyteException
    {
        /// <summary>
        /// Constructs an instance.
        /// </summary>
        public ImageExportException()
            : base()
        {
        }
        /// <summary>
        /// Constructs an instance.
        /// </summary>
        /// <param name="message"></param>
        public ImageExportException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Constructs an instance.
        /// </summary>
        /// <param name="messageFormat"></param>
        /// <param name="args"></param>
        public ImageExportException(string messageFormat, params object[] args)
            : base(messageFormat, args)
        {
        }

        /// <summary>
        /// Constructs an instance.
        /// </summary>
        /// <param name="innerException"></param>
        public ImageExportException(Exception innerException)
            : base(innerException)
        {
        }
        /// <summary>
        /// Constructs an instance.
        /// </summary>
        /// <param name="innerException"></param>
        /// <param name="message"></param>
        public ImageExportException(Exception innerException, string message)
            : base(innerException, message)
        {
        }

        /// <summary>
        /// Constructs an instance.
        /// </summary>
        /// <param name="innerException"></param>
        /// <param name="messageFormat"></param>
        /// <param name="args"></param>
        public ImageExportException(Exception innerException, string messageFormat, params object[] args)
            : base(innerException, messageFormat, args)
        {
        }

        /// <summary>
        /// Constructs an instance.
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        protected ImageExportException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}
