using System;
using System.Runtime.Serialization;

namespace Solletra.IncuCyte.Models.Domain.Images.Exceptions
{
	/// <summary>
	/// Whenever an image is loaded - the code often checks whether or not the image is the expected size, has
	/// fully loaded etc., and in some cases (this being one of them) it is important to distinguish between
	/// different scenarios in which the image (or job instance, vessel scan ID, channel, etc.) is unexpected.
	/// </summary>
	[Serializable]
	public class InjectedImageException : IncuCyteImageException
	{
		/// <summary>
		/// The default message is used when no detail about the unexpected image is known.
		/// </summary>
		public InjectedImageException()
			: base("The detected image is not what is expected.")
		{
		}

		public InjectedImageException(string messageFormat, params object[] args)
			: base(messageFormat, args)
		{}

		public InjectedImageException(Exception innerException) : base(innerException)
		{
		}

		public InjectedImageException(Exception innerException, string messageFormat, params object[] args)
			: base( innerException, messageFormat, args)
		{ }

		/// <summary>
		/// Serialization constructor, needed so the exception can cross serialization boundaries
		/// with its [Serializable] mark.
		/// </summary>
		protected InjectedImageException(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
	}
}
