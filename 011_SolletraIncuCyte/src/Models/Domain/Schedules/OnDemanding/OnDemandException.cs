/*
 * Exception raised for on-demand schedule failures. The standard constructor set forwards the
 * message, format arguments and inner exception to ScheduleException. The two public fields
 * describe the schedule already in place. No constructor fills them, so they keep their defaults
 * (null and DateTime.MinValue) unless the throwing code assigns them.
 */
namespace Solletra.IncuCyte.Models.Domain.Schedules.OnDemanding
{
    using System;
    using System.Runtime.Serialization;

    [Serializable()]
    public class OnDemandException : ScheduleException
    {
        public string  CurentScheduleApplier;
        public DateTime CurrentScheduleCreatedAt;

        #region --- Constructors (Standard) ---
        public  OnDemandException() { }

        public  OnDemandException(
            string  message
        ): base(message) { }

        public  OnDemandException(
            string  messageFormat
        ,   params  object[] args
        ): base(messageFormat, args) { }

        public  OnDemandException(
            Exception innerException
        ,   string  message
        ): base(innerException, message) { }

        public  OnDemandException(
            Exception   innerException
        ,   string      messageFormat
        ,   params      object[] args
        ): base(innerException, messageFormat, args) { }

        protected OnDemandException(
            SerializationInfo   info
        ,   StreamingContext    context
        ): base(info, context) { }
        #endregion
    }
}
