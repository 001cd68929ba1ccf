/*
 * Writes timestamped messages to the trace and to the IncuCyteWsErrorLog file. A lazily made
 * NextBool, built with MaxLogEntries, decides on each call whether to append. When it returns
 * false, the current file is copied to a "Prev" backup and then overwritten.
 */
using System;
using System.IO;

using IcIO = Solletra.IncuCyte.IO;
using FlowControl = Solletra.FlowControl;
using SnIO = Solletra.IO.SnIO;

namespace Solletra.IncuCyte.Server.MyIncuCyte.IO
{
	static public class IncuCyteWsErrorLog
	{
		const int MaxLogEntries = 200;


		static FlowControl.NextBool _LogNextBool;
		static FlowControl.NextBool LogNextBool
		{
			get
			{
				if ( _LogNextBool == null )
				{
					_LogNextBool = FlowControl.NextBool.AllButNotEnd(true, MaxLogEntries);
				}

				return _LogNextBool;
			}
		}


		public static string WriteLine(string message)
		{
			string messageString =
				"{0}{1}:{0}{2}{0}".FormatSafe(Environment.NewLine, DateTime.Now, message);


			SnTrace.WriteLine(messageString);


			FileInfo mainFileInfo = new FileInfo(File.SpecialFiles.IncuCyteWsErrorLog);
			bool append = LogNextBool.GetNext();

			if ( !append )
			{
				try
				{
					FileInfo backupFileInfo = SnIO.PrefixSuffixFilename(mainFileInfo, null, "Prev");


					// The old backup is deleted first because FileInfo.CopyTo without overwrite
					// throws if the target already exists.
					if ( backupFileInfo.Exists )
					{
						backupFileInfo.Delete();
					}

					mainFileInfo.CopyTo(backupFileInfo.FullName);
				}
				catch ( Exception ex )
				{
					SnTrace.WriteLine(ex.GetFullReport());
				}
			}


			// This runs even when the backup failed, since the catch only traces. With append
			// false, the file's old content is replaced.
			File.Write(mainFileInfo.FullName, messageString, append);


			return messageString;
		}


		public static string WriteLine(Exception ex)
		{
			if ( ex != null )
			{
				return WriteLine(ex.GetFullReport());
			}

			return null;
		}
	}
}
