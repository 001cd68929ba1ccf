/*
 * Defines the exception for errors when changing a vessel's initial scan, derived from
 * SolletraApplicationException. Every constructor forwards to the matching base constructor, and
 * the overloads given no message use the default text below.
 */
using System;
using System.Runtime.Serialization;

namespace Solletra.IncuCyte.Models.Domain
{
    [Serializable]
    public class ChangeVesselInitialScanException : SolletraApplicationException
    {
        private const string DefaultMessage = "Change Vessel Initial Scan Error";

        public ChangeVesselInitialScanException() : base(DefaultMessage)
        {
        }

        public ChangeVesselInitialScanException(string message) : base(message)
        {
        }

        public ChangeVesselInitialScanException(string messageFormat, params object[] args) : base(messageFormat, args)
        {
        }

        public ChangeVesselInitialScanException(Exception innerException, string message) : base(innerException, message)
        {
        }

        public ChangeVesselInitialScanException(Exception innerException) : base(innerException, DefaultMessage)
        {
        }
        /// <summary>
        /// The inner exception goes first, then the format string and its arguments, all passed to
        /// the base as given.
        /// </summary>
        public ChangeVesselInitialScanException(Exception innerException, string messageFormat, params object[] args) : base(innerException, messageFormat, args)
        {
        }

        /// <summary>
        /// Serialization constructor, used when the [Serializable] exception is rebuilt from stored
        /// data.
        /// </summary>
        protected ChangeVesselInitialScanException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
