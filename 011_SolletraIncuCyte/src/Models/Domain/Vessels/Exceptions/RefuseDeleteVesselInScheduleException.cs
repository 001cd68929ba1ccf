/*
 * Marker exception derived from IncuCyteException that adds no fields or behaviour. Its five
 * public constructors only forward their arguments to the matching base constructors, so callers
 * can tell it apart only by its type.
 */
using System;
using System.Runtime.Serialization;

namespace Solletra.IncuCyte.Models.Domain.Vessels.Exceptions
{
    /// <summary>
    /// Together with the protected SerializationInfo constructor below, this lets the runtime
    /// serialize the exception and rebuild it.
    /// </summary>
    [Serializable]
    public class RefuseDeleteVesselInScheduleException : IncuCyteException
    {
        public RefuseDeleteVesselInScheduleException()
        {
        }

        public RefuseDeleteVesselInScheduleException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Hands the base a format string and its arguments instead of a finished message.
        /// </summary>
        public RefuseDeleteVesselInScheduleException(string messageFormat, params object[] args)
            : base(messageFormat, args)
        {
        }

        public RefuseDeleteVesselInScheduleException(Exception innerException, string message)
            : base(innerException, message)
        {
        }

        public RefuseDeleteVesselInScheduleException(Exception innerException, string messageFormat, params object[] args)
            : base(innerException, messageFormat, args)
        {
        }

        /// <summary>
        /// For Serialization - do not use lightly.
        /// </summary>
        protected RefuseDeleteVesselInScheduleException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}
