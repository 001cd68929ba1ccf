/*
 * Exception derived from IncuCyteException, thrown by VesselScanDurationEstimator when its engine
 * reports failure. Constructors without a message fall back to DefaultMessage; the rest forward
 * caller text to the base.
 */
using System;
using System.Runtime.Serialization;

namespace Solletra.IncuCyte.Models.Domain.Vessels
{
    /// <summary>
    /// Serializable, with a protected constructor for rebuilding the exception after serialization.
    /// </summary>
    [Serializable]
    public class VesselScanDurationEstimationException : IncuCyteException
    {
        /// <summary>
        /// Used by the parameterless constructor and by the constructor that takes only an inner
        /// exception.
        /// </summary>
        private const string DefaultMessage = "Vessel ScanDuration Estimation Error";

        public VesselScanDurationEstimationException()
            : base(DefaultMessage)
        {
        }

        public VesselScanDurationEstimationException(string message)
            : base(message)
        {
        }

        public VesselScanDurationEstimationException(string messageFormat, params object[] args)
            : base(messageFormat, args)
        {
        }

        public VesselScanDurationEstimationException(Exception innerException, string message)
            : base(innerException, message)
        {
        }

        /// <summary>
        /// Wraps another failure under the default message.
        /// </summary>
        public VesselScanDurationEstimationException(Exception innerException)
            : base(innerException, DefaultMessage)
        {
        }

        public VesselScanDurationEstimationException(Exception innerException, string messageFormat, params object[] args)
            : base(innerException, messageFormat, args)
        {
        }

        /// <summary>
        /// For Serialization - do not use lightly.
        /// </summary>
        protected VesselScanDurationEstimationException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}
