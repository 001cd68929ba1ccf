using System;
using System.Runtime.Serialization;

namespace Solletra.IncuCyte.Models.Data.Management
{
	/// <summary>
	/// Generic exception type to cover any errors generated when performing
	///	data managements needed for the IncuCyte system
	/// </summary>
	[Serializable]
	public class DataManagementException : IcDataException
	{
		/// <summary>
		/// Exception ctor
		/// </summary>
		public DataManagementException()
		{
		}

		/// <summary>
		/// Exception ctor
		/// </summary>
		/// <param name="messageFormat"></param>
		/// <param name="args"></param>
		public DataManagementException(string messageFormat, params object[] args)
			: base(messageFormat, args)
		{
		}

		/// <summary>
		/// Exception ctor
		/// </summary>
		/// <param name="innerException"></param>
		public DataManagementException(Exception innerException)
			: base(innerException)
		{
		}

		/// <summary>
		/// Exception ctor
		/// </summary>
		/// <param name="innerException"></param>
		/// <param name="messageFormat"></param>
		/// <param name="args"></param>
		public DataManagementException(Exception innerException, string messageFormat, params object[] args)
			: base(innerException, messageFormat, args)
		{
		}

		/// <summary>
		/// Serialization ctor for use in remoting architecture.
		/// </summary>
		/// <param name="info">SerializationInfo</param>
		/// <param name="context">StreamingContext</param>
		protected DataManagementException(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
