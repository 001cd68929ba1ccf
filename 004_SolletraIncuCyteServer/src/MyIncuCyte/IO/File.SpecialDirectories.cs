/*
 * Builds the program's folder paths once, each ending in the platform separator so that file names
 * can be appended directly.
 */
using System.IO;


namespace Solletra.IncuCyte.Server.MyIncuCyte.IO
{
    using IcIO = Solletra.IncuCyte.IO;
	public static partial class File
	{
		public static class SpecialDirectories
		{
			static IcIO.SpecialIO _SpecialIO = null;
			/// <summary>
			/// Creates the SpecialIO for the local device on first use and reuses it afterwards.
			/// </summary>
			static IcIO.SpecialIO SpecialIO
			{
				get
				{
					if ( _SpecialIO == null )
					{
						_SpecialIO = IcIO.SpecialIO.CreateForLocalDevice();
					}

					return _SpecialIO;
				}
			}


			/// <summary>
			/// Static initializers run in declaration order, so Logs and Settings must stay below
			/// this field; declared above it, they would read null.
			/// </summary>
			static readonly string SolletraFiles = SpecialIO.Folders.SolletraFiles + Path.DirectorySeparatorChar;

			public static readonly string ProgSolletra = IncuCyteConstants.DirPathes.ProgSolletraDirDefault + Path.DirectorySeparatorChar;

			public static readonly string JobProcessor = ProgSolletra + "JobProcessor" + Path.DirectorySeparatorChar;

			public static readonly string Logs = SolletraFiles + "Logs" + Path.DirectorySeparatorChar;
			public static readonly string Settings = SolletraFiles + "Settings" + Path.DirectorySeparatorChar;
			public static readonly string Tools = ProgSolletra + "Tools" + Path.DirectorySeparatorChar;

			public static readonly string Licensing = Settings;
		}
	}
}
