using System.Diagnostics;
using System.IO;
using System.Text;

using IcIO = Solletra.IncuCyte.IO;
using SnIO = Solletra.IO.SnIO;

namespace Solletra.IncuCyte.Server.MyIncuCyte.IO
{
	/// <summary>
	/// File utility functions.
	/// </summary>
	public static partial class File
	{
		/// <summary>
		/// Returns false if error occured.
		/// </summary>
		/// <returns>Returns false if error occured.</returns>
		public static bool Write(string path, string s, bool append)
		{
			// The writer is ASCII, so any character outside ASCII reaches the file as '?'.
			try
			{
				// If file doesn't exists (append == false), this creates it.

				using (TextWriter file = new StreamWriter(path, append, Encoding.ASCII))
				{
					file.Write(s);
				}

				return true;
			}
			catch
			{
				// Every failure comes back as false and the exception is dropped; callers see only
				// the flag.
				return false;
			}
		}



		/// <summary>
		/// Creates file stream for read. Returns null if error occcured.
		/// </summary>
		public static FileStream ToFileStream(string path)
		{
			try
			{
				// The caller owns the returned stream and must dispose it; null means the open
				// failed.
				return new FileStream(path, FileMode.Open, FileAccess.Read);
			}
			catch
			{
				return null;
			}
		}


		#region GetFileProductVersion
		public static string GetFileProductVersion(string filename)
		{
			// A missing file gives null here, as does a file whose version info has no product
			// version.
			if ( System.IO.File.Exists(filename) )
			{
				FileVersionInfo fviMivoVio = FileVersionInfo.GetVersionInfo(filename);

				if ( fviMivoVio != null )
				{
					return fviMivoVio.ProductVersion;
				}
			}

			return null;
		}

		public static string GetMivoVioFileProductVersion()
		{
			return GetFileProductVersion(SpecialFiles.MivoVio);
		}

		public static string GetJobProcessorFileProductVersion()
		{
			return GetFileProductVersion(SpecialFiles.JobProcessor);
		}
		#endregion
	}
}
