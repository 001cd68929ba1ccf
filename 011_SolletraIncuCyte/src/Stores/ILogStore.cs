using System.Collections.Generic;
using Solletra.IncuCyte.Models.Devices.Logs.System;
using System;

namespace Solletra.IncuCyte.Stores
{
	/// <summary>
	/// Reads and writes the device and client logs. The read overloads filter by count and
	/// information type, optionally by source, or by a date. Every Add method returns an int from
	/// the write, and the format/args overloads take a composite format string with its arguments,
	/// so braces in the text must match the args supplied.
	/// </summary>
	public interface ILogStore
		{
		/// <summary>
		/// Get the log entries requested 
		/// </summary>
		/// <param name="top">Up to</param>
		/// <param name="filter">Filter defined by information type</param>
		/// <returns></returns>
		IEnumerable<LogEntry> GetLogEntries(int top, LogEntryFilterTypeCode filter);

		/// <summary>
		/// Get the log entries requested 
		/// </summary>
		/// <param name="top">Up to</param>
		/// <param name="filter">Filter defined by information type</param>
		/// <param name="source">Filter defined by source of the log entry</param>
		/// <returns></returns>
		IEnumerable<LogEntry> GetLogEntries(int top, LogEntryFilterTypeCode filter, LogEntrySourceTypeCode source);

		/// <summary>
		/// Gets the log entries for the given date time, with no count limit or type filter, unlike
		/// the overloads above.
		/// </summary>
		IEnumerable<LogEntry> GetLogEntries(DateTime dt);

		#region Entry Writing
		/// <summary>
		/// Add a client side log entry
		/// </summary>
		/// <param name="format"></param>
		/// <param name="args"></param>
		/// <returns></returns>
		int AddClientEntry(string format, params object[] args);

		/// <summary>
		/// Add a client side error
		/// </summary>
		/// <param name="format"></param>
		/// <param name="args"></param>
		/// <returns></returns>
		int AddClientErr(string format, params object[] args);

		/// <summary>
		/// Add a IncuCyte client side error
		/// </summary>
		/// <param name="entry"></param>
		/// <returns></returns>
		int AddDeviceEntry(string entry);

		/// <summary>
		/// Add an IncuCyte generic error
		/// </summary>
		/// <param name="entry"></param>
		/// <returns></returns>
		int AddDeviceGenericErr(string entry);

		/// <summary>
		/// Add an IncuCyte camera error
		/// </summary>
		/// <param name="entry"></param>
		/// <returns></returns>
		int AddDeviceCameraErr(string entry);

		/// <summary>
		/// Add an IncuCyte drawer open error
		/// </summary>
		/// <param name="entry"></param>
		/// <returns></returns>
		int AddDeviceDrawerOpenErr(string entry);

		/// <summary>
		/// Add an IncuCyte drawer closing error
		/// </summary>
		/// <param name="entry"></param>
		/// <returns></returns>
		int AddDeviceDrawerCloseErr(string entry);

		/// <summary>
		/// Add IncuCyte Maintenance Log entry
		/// </summary>
		/// <param name="entry"></param>
		/// <returns></returns>
		int AddMaintenanceLogEntry(string entry);

		/// <summary>
		/// Add a cal test entry
		/// </summary>
		/// <param name="entry"></param>
		/// <returns></returns>
		int AddCalTest(string entry);

		/// <summary>
		/// Add an archive log entry
        /// </summary>
        /// <param name="format"></param>
        /// <param name="args"></param>
		/// <returns></returns>
		int AddArchiveEntry(string format, params object[] args);

		/// <summary>
		/// Add an archive error entry
		/// </summary>
		/// <param name="format"></param>
		/// <param name="args"></param>
		/// <returns></returns>
		int AddArchiveErr(string format, params object[] args);

		#endregion
		}
	}
