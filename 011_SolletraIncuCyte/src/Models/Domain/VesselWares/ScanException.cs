/*
 * Defines four serializable exception types for scan and tray-type failures, all deriving from
 * IncuCyteException and adding no state of their own. Each type repeats the same constructor set.
 * Each constructor passes message text, format strings with arguments, inner exceptions and
 * serialization data straight to the base. Message building and storage therefore live only in
 * IncuCyteException.
 */
using System;
using System.Runtime.Serialization;
using System.Security.Permissions;

namespace Solletra.IncuCyte.Models.Domain.VesselWares
{
    /// <summary>
    /// Adds no members, so callers can catch this case apart from other IncuCyteException errors
    /// while keeping the same message handling.
    /// </summary>
    [Serializable]
    public class SampleScanImmutableException : IncuCyteException
    {
        public SampleScanImmutableException() { }
		public SampleScanImmutableException(string message) : base(message) { }
		/// <summary>
		/// The format string and arguments reach the base unformatted; any formatting of them is
		/// done in IncuCyteException, not here.
		/// </summary>
		public SampleScanImmutableException(string messageFormat, params object[] args) : base(messageFormat, args) { }
		/// <summary>
		/// The inner exception comes first, ahead of the message, matching the base signature
		/// rather than the order used by System.Exception.
		/// </summary>
		public SampleScanImmutableException(Exception innerException, string message) : base(innerException, message) { }
		public SampleScanImmutableException(Exception innerException, string messageFormat, params object[] args) : base(innerException, messageFormat, args) { }
		/// <summary>
		/// Needed for the Serializable attribute: the runtime calls this protected constructor to
		/// rebuild the exception from SerializationInfo, and with no extra fields there is nothing
		/// beyond the base data to restore.
		/// </summary>
		protected SampleScanImmutableException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }

    [Serializable]
    public class ScanPatternNotFoundException : IncuCyteException
    {

        public ScanPatternNotFoundException() { }
        public ScanPatternNotFoundException(string message) : base(message) { }
		public ScanPatternNotFoundException(string messageFormat, params object[] args) : base(messageFormat, args) { }
		public ScanPatternNotFoundException(Exception innerException, string message) : base(innerException, message) { }
		public ScanPatternNotFoundException(Exception innerException, string messageFormat, params object[] args) : base(innerException, messageFormat, args) { }
		protected ScanPatternNotFoundException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) { }
    }

    [Serializable]
    public class InvalidScanPatternException : IncuCyteException
    {
        public InvalidScanPatternException() { }
        public InvalidScanPatternException(string message) : base(message) { }
		public InvalidScanPatternException(string messageFormat, params object[] args) : base(messageFormat, args) { }
		public InvalidScanPatternException(Exception innerException, string message) : base(innerException, message) { }
		public InvalidScanPatternException(Exception innerException, string messageFormat, params object[] args) : base(innerException, messageFormat, args) { }
		protected InvalidScanPatternException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) { }
    }

    [Serializable]
    public class TrayTypeNotFoundException : IncuCyteException
    {
        public TrayTypeNotFoundException() { }
        public TrayTypeNotFoundException(string message) : base(message) { }
		public TrayTypeNotFoundException(string messageFormat, params object[] args) : base(messageFormat, args) { }
		public TrayTypeNotFoundException(Exception innerException, string message) : base(innerException, message) { }
		public TrayTypeNotFoundException(Exception innerException, string messageFormat, params object[] args) : base(innerException, messageFormat, args) { }
		protected TrayTypeNotFoundException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) { }
    }
}
