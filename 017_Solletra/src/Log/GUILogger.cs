/*
 * Provides one process-wide logger for the GUI log file and serializes its writes: each WriteLog
 * overload takes a shared lock before delegating to the base Logger, so entries from concurrent
 * callers are appended one at a time.
 */
using System;
using System.Runtime.CompilerServices;

namespace Solletra.Log
{
	public sealed class GUILogger : Logger
	{
		static readonly GUILogger _logger;
		static readonly object _lock;

		static GUILogger()
		{
			_logger = new GUILogger();
			_lock = new Object();
		}
		
		GUILogger()
			: base(SolletraConstants.Program.GUILogFileName)
		{
		}

		public static GUILogger Instance {
			get { return _logger; }
		}

		public override void WriteLog(string message,
									[CallerMemberName] string callingMethod = null,
									[CallerFilePath] string callingFilePath = null,
									[CallerLineNumber] int callingFileLineNumber = 0)
		{
			lock (_lock)
			{
				// The caller-info values are passed on explicitly, so the header names the
				// original caller rather than this override.
				base.WriteLog(message, callingMethod, callingFilePath, callingFileLineNumber);
			}
		}

		public override void WriteLog(Exception ex,
									[CallerMemberName] string callingMethod = null,
									[CallerFilePath] string callingFilePath = null,
									[CallerLineNumber] int callingFileLineNumber = 0)
		{
			lock (_lock)
			{
				base.WriteLog(ex, callingMethod, callingFilePath, callingFileLineNumber);
			}
		}

		public override void WriteLog(string message, Exception ex,
									[CallerMemberName] string callingMethod = null,
									[CallerFilePath] string callingFilePath = null,
									[CallerLineNumber] int callingFileLineNumber = 0)
		{
			lock (_lock)
			{
				base.WriteLog(message, ex, callingMethod, callingFilePath, callingFileLineNumber);
			}
		}

	}

}
