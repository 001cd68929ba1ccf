/*
 * Appends timestamped entries to a file under the program's log directory, and can read or copy
 * that file. The constructor resolves the path and creates the directory when needed. Each
 * WriteLog call opens the file in append mode and writes a header built by GetFormattedHeader from
 * the caller-info attributes, in some overloads followed by the exception's full report. The file
 * is closed again after every write, and no handle is kept between calls.
 */
using System;
using System.IO;
using System.Runtime.CompilerServices;
using System.Text;

namespace Solletra.Log
{
	/// <summary>
	/// A general error logging object that can be used to log
	/// errors and other exceptions.
	/// </summary>
	public class Logger
	{
		#region Constructors

		public Logger(string logFile)
		{
			var dir = SolletraConstants.Program.LogDir;
			// If logFile is a rooted path, Path.Combine returns it unchanged and LogDir is
			// ignored.
			_logFile = Path.Combine(dir, logFile);
			// InitLogFile reads _logFile rather than its argument, so the field must be assigned
			// before this call.
			InitLogFile(_logFile);
		}

		#endregion

		#region Member Variables

		string _logFile;

		#endregion
			
		#region Properties

		public string LogFile {
			get { return _logFile; }
		}

		#endregion	

		#region Public Methods

		public virtual void WriteLog(string message,
									[CallerMemberName] string callingMethod = null,
									[CallerFilePath] string callingFilePath = null,
									[CallerLineNumber] int callingFileLineNumber = 0
									)
		{
			using (var sw = new StreamWriter(_logFile, true))
			{
				sw.Write(GetFormattedHeader(message, callingMethod, callingFilePath, callingFileLineNumber));
			}
		}

		public virtual void WriteLog(string message, Exception ex,
									[CallerMemberName] string callingMethod = null,
									[CallerFilePath] string callingFilePath = null,
									[CallerLineNumber] int callingFileLineNumber = 0)
		{
			using (var sw = new StreamWriter(_logFile, true))
			{
				sw.WriteLine(GetFormattedHeader(message, callingMethod, callingFilePath, callingFileLineNumber));
				sw.WriteLine(ex.GetFullReport());
			}
		}

		public virtual void WriteLog(Exception ex,
									[CallerMemberName] string callingMethod = null,
									[CallerFilePath] string callingFilePath = null,
									[CallerLineNumber] int callingFileLineNumber = 0)
		{
			using (var sw = new StreamWriter(_logFile, true))
			{
				// With no message, the header text falls back to the calling method name followed
				// by " Error".
				sw.WriteLine(GetFormattedHeader(callingMethod, callingFilePath, callingFileLineNumber));
				sw.WriteLine(ex.GetFullReport());
			}
		}

		/// <summary>
		/// Returns the log file contents as a single string.  If one does not exist, return empty string.
		/// </summary>
		public string GetLog(bool throwOnError = false)
		{
			var log = String.Empty;
			try
			{
				// A missing file yields an empty string, whatever throwOnError says.
				if (!File.Exists(_logFile))
					return "";

				using (var sr = new StreamReader(_logFile, Encoding.UTF8))
				{
					log = sr.ReadToEnd();
				}
			}
			catch (Exception ex)
			{
				// Read failures are traced and, unless throwOnError is set, swallowed, leaving the
				// caller an empty string.
				SnTrace.WriteLine(ex);
				if (throwOnError)
					throw;
			}
			return log;
		}

		public void CopyLog(string copyFile)
		{
			try
			{
				// GetLog runs without throwOnError, so a failed read copies an empty log; a failed
				// write is traced and rethrown.
				var log = GetLog();
				using (var sw = new StreamWriter(copyFile, true))
				{
					sw.Write(log);
				}
			}
			catch (Exception ex)
			{
				SnTrace.WriteLine(ex);
				throw;
			}
		}

		#endregion

		#region Utilities
		
		/// <summary>
		/// Errors while creating the directory are traced and swallowed, so the constructor does
		/// not throw for them.
		/// </summary>
		void InitLogFile(string logFile)
		{
			try
			{
				var dir = Path.GetDirectoryName(_logFile);
				if (!Directory.Exists(dir))
					Directory.CreateDirectory(dir);
			}
			catch (Exception ex)
			{
				SnTrace.WriteLine(ex);
			}
		}

		protected string GetFormattedHeader(string message,
											[CallerMemberName] string callingMethod = null,
											[CallerFilePath] string callingFilePath = null,
											[CallerLineNumber] int callingFileLineNumber = 0
											)
		{
			var msg = new StringBuilder();
			var text = String.IsNullOrWhiteSpace(message) ? callingMethod + " Error" : message;
			msg.AppendSafe(true, "{0} ({1}: {2}) - {3}", 
				DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
				Path.GetFileName(callingFilePath),
				callingFileLineNumber,
				text);

			return msg.ToString();
		}

		protected string GetFormattedHeader(				
											[CallerMemberName] string callingMethod = null,
											[CallerFilePath] string callingFilePath = null,
											[CallerLineNumber] int callingFileLineNumber = 0
											)
		{
			return GetFormattedHeader(null, callingMethod, callingFilePath, callingFileLineNumber);
		}
		#endregion
	}
}
