/*
 * Lets any ILogger record an exception at a chosen level. Each extension turns the exception into
 * its full report through CreateExceptionMessage and passes that text as the message to the
 * matching level method.
 */
using System;

namespace Solletra.Logging
{
	/// <summary>
	/// Interface for <see cref="ILogger"/> extensions methods.
	/// </summary>
	public static class ILoggerExtensions
	{
		#region Public Extensions

		public static void TraceException(this ILogger logger, Exception ex)
		{
			logger.Trace(CreateExceptionMessage(ex));
		}

		public static void DebugException(this ILogger logger, Exception ex)
		{
			logger.Debug(CreateExceptionMessage(ex));
		}

		public static void InfoException(this ILogger logger, Exception ex)
		{
			logger.Info(CreateExceptionMessage(ex));
		}

		/// <summary>
		/// Declared without public, so unlike the other extensions it can be called only inside
		/// this class.
		/// </summary>
		static void WarnException(this ILogger logger, Exception ex)
		{
			logger.Warn(CreateExceptionMessage(ex));
		}

		public static void ErrorException(this ILogger logger, Exception ex)
		{
			logger.Error(CreateExceptionMessage(ex));
		}

		public static void FatalException(this ILogger logger, Exception ex)
		{
			logger.Fatal(CreateExceptionMessage(ex));
		}

		#endregion

		static string CreateExceptionMessage(Exception ex)
		{
			return ex.GetFullReport();
		}
	}
}
