/*
 * Defines an exception for image-save failures that is hidden from COM, whose constructors forward
 * a message, an inner exception or serialization data to SolletraApplicationException.
 */
#region Using Directives

using System;
using System.Runtime.InteropServices;
using Solletra;

#endregion

namespace IncuCyteUtils
{
    [Serializable]
    [ComVisible(false)]
    public class SaveImageException : SolletraApplicationException
    {
        public SaveImageException()
            : base("An error occurred saving an image.")
        {
        }

        public SaveImageException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Takes the inner exception before the message, the reverse of the usual .NET Exception
        /// constructor order.
        /// </summary>
        public SaveImageException(Exception innerException, string message)
            : base(innerException, message)
        {
        }

        /// <summary>
        /// Called when a serialized instance is rebuilt.
        /// </summary>
        protected SaveImageException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }
    }
}
