/*
 * Holds a non-blank full path to a database file and derives the archive directory three folder
 * levels above the file: for A/B/C/99/x.sdf, GetArchDir returns A/B.
 */
using System.IO;

namespace Solletra.IncuCyte.Models.Domain.Archiving
{
	public class ArchIcDbSdfFileName
	{
		public ArchIcDbSdfFileName(string aFullFileName)
		{
			SnAssert.NotNullOrWhiteSpace(aFullFileName);
			FullFileName = aFullFileName;
		}

		public string FullFileName
		{
			get;
			private set;
		}

		public DirectoryInfo GetArchDir()
		{
			FileInfo fi = new FileInfo(FullFileName);
			DirectoryInfo di = fi.Directory.Parent.Parent; // We parse off ".../99/icdbsdf.sdf" off the original name.
			return di;
		}
	}
}
