/*
 * Declares the archiving exception hierarchy: ArchiveException derives from IncuCyteException, and
 * each other class derives from ArchiveException, so one catch of ArchiveException handles them
 * all. Every class repeats the same four public constructors, which forward their arguments
 * unchanged to the base, plus a protected serialization constructor that, together with the
 * Serializable attribute, lets instances be rebuilt when serialized across a boundary.
 */
using System;
using System.Runtime.Serialization;

namespace Solletra.IncuCyte.Models.Domain.Archiving
{
	/// <summary>
	/// Catching this type covers every more specific archive exception declared below, while
	/// IncuCyteException handlers still see it.
	/// </summary>
	[Serializable()]
	public class ArchiveException: IncuCyteException
	{
		public ArchiveException() {}
		/// <summary>
		/// messageFormat and args go to IncuCyteException as they are; no formatting happens in
		/// this class.
		/// </summary>
		public ArchiveException(string messageFormat, params object[] args): base(messageFormat, args) {}
		public ArchiveException(Exception innerException): base(innerException) {}
		public ArchiveException(Exception innerException, string messageFormat, params object[] args): base(innerException, messageFormat, args) {}

		/// <summary>
		/// Without this constructor, deserializing the exception throws SerializationException,
		/// since the runtime looks for this exact signature.
		/// </summary>
		protected ArchiveException(SerializationInfo info, StreamingContext context) : base(info, context) { }
	}

	/// <summary>
	/// Derives from ArchiveException and adds no members; only its type distinguishes it in a catch
	/// clause.
	/// </summary>
	[Serializable()]
	public class CreateIncuCyteDbTaskFailedException: ArchiveException
	{
		public CreateIncuCyteDbTaskFailedException() {}
		public CreateIncuCyteDbTaskFailedException(string messageFormat, params object[] args): base(messageFormat, args) {}
		public CreateIncuCyteDbTaskFailedException(Exception innerException): base(innerException) {}
		public CreateIncuCyteDbTaskFailedException(Exception innerException, string messageFormat, params object[] args): base(innerException, messageFormat, args) {}

		protected CreateIncuCyteDbTaskFailedException(SerializationInfo info, StreamingContext context) : base(info, context) { }
	}

	/// <summary>
	/// Same shape as its siblings; code that must react to this case catches it before a general
	/// ArchiveException handler.
	/// </summary>
	[Serializable()]
	public class InvalidIcArchUriException: ArchiveException
	{
		public InvalidIcArchUriException() {}
		public InvalidIcArchUriException(string messageFormat, params object[] args): base(messageFormat, args) {}
		public InvalidIcArchUriException(Exception innerException): base(innerException) {}
		public InvalidIcArchUriException(Exception innerException, string messageFormat, params object[] args): base(innerException, messageFormat, args) {}

		protected InvalidIcArchUriException(SerializationInfo info, StreamingContext context) : base(info, context) { }
	}

	/// <summary>
	/// Adds no state of its own, so any details about the failure must travel in the message or the
	/// inner exception.
	/// </summary>
	[Serializable()]
	public class InsufficientArchiveSpaceException: ArchiveException
	{
		public InsufficientArchiveSpaceException() {}
		public InsufficientArchiveSpaceException(string messageFormat, params object[] args): base(messageFormat, args) {}
		public InsufficientArchiveSpaceException(Exception innerException): base(innerException) {}
		public InsufficientArchiveSpaceException(Exception innerException, string messageFormat, params object[] args): base(innerException, messageFormat, args) {}

		protected InsufficientArchiveSpaceException(SerializationInfo info, StreamingContext context) : base(info, context) { }
	}


	/// <summary>
	/// Like the others, carries nothing beyond message and inner exception; its type alone tells
	/// handlers which case occurred.
	/// </summary>
	[Serializable()]
	public class ArchiveDirInsideArchiveProhibitedException: ArchiveException
	{
		public ArchiveDirInsideArchiveProhibitedException() {}
		public ArchiveDirInsideArchiveProhibitedException(string messageFormat, params object[] args): base(messageFormat, args) {}
		public ArchiveDirInsideArchiveProhibitedException(Exception innerException): base(innerException) {}
		public ArchiveDirInsideArchiveProhibitedException(Exception innerException, string messageFormat, params object[] args): base(innerException, messageFormat, args) {}

		protected ArchiveDirInsideArchiveProhibitedException(SerializationInfo info, StreamingContext context) : base(info, context) { }
	}

	/// <summary>
	/// Constructors mirror ArchiveException's one for one, so both the message-format and
	/// inner-exception forms are available when throwing.
	/// </summary>
	[Serializable()]
	public class NotSrSetArchiveJobStatusException: ArchiveException
	{
		public NotSrSetArchiveJobStatusException() { }
		public NotSrSetArchiveJobStatusException(string messageFormat, params object[] args) : base(messageFormat, args) { }
		public NotSrSetArchiveJobStatusException(Exception innerException) :base(innerException) { }
		public NotSrSetArchiveJobStatusException(Exception innerException, string messageFormat, params object[] args) : base(innerException, messageFormat, args) { }

		protected NotSrSetArchiveJobStatusException(SerializationInfo info, StreamingContext context) : base(info, context) { }
	}

	/// <summary>
	/// Also serializable through the protected constructor below, which each subclass must declare
	/// itself because constructors are not inherited.
	/// </summary>
	[Serializable()]
	public class ArchiveJobDeletedException: ArchiveException
	{
		public ArchiveJobDeletedException() {}
		public ArchiveJobDeletedException(string messageFormat, params object[] args): base(messageFormat, args) {}
		public ArchiveJobDeletedException(Exception innerException): base(innerException) {}
		public ArchiveJobDeletedException(Exception innerException, string messageFormat, params object[] args): base(innerException, messageFormat, args) {}

		protected ArchiveJobDeletedException(SerializationInfo info, StreamingContext context) : base(info, context) { }
	}
}
