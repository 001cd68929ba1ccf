/*
 * Defines two serializable exceptions for process-definition lookups, both deriving from the
 * domain not-found exception and passing each constructor's arguments unchanged to the base.
 */
using System;
using System.Runtime.Serialization;

namespace Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs {
	/// <summary>
	/// The protected constructor taking SerializationInfo follows the standard pattern that lets
	/// the exception be rebuilt when it is deserialized.
	/// </summary>
	[Serializable]
	public class ProcDefNotFoundException : DomainObjectNotFoundException {
		public ProcDefNotFoundException() {}
		public ProcDefNotFoundException(string messageFormat, params object[] args) : base(messageFormat, args) {}
		public ProcDefNotFoundException(Exception innerException) : base(innerException) {}
		public ProcDefNotFoundException(Exception innerException, string messageFormat, params object[] args) : base(innerException, messageFormat, args) {}
		protected ProcDefNotFoundException(SerializationInfo info, StreamingContext context) : base(info, context) {}
	}

	/// <summary>
	/// Also derives from the not-found exception, so a handler that catches that base type catches
	/// this one too.
	/// </summary>
	[Serializable]
	public class SingleProcDefExpectedException : DomainObjectNotFoundException {
		public SingleProcDefExpectedException() {}
		public SingleProcDefExpectedException(string messageFormat, params object[] args) : base(messageFormat, args) {}
		public SingleProcDefExpectedException(Exception innerException) : base(innerException) {}
		public SingleProcDefExpectedException(Exception innerException, string messageFormat, params object[] args) : base(innerException, messageFormat, args) {}
		protected SingleProcDefExpectedException(SerializationInfo info, StreamingContext context) : base(info, context) {}
	}
}
