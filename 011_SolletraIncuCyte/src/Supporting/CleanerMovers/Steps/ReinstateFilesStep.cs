/*
 * Copies files from a storage directory back into the local device's folders, and subclasses
 * choose which folders through GetDirNames. That method is called once on SpecialFolders made from
 * the storage directory and once on the device's own folders. The two results are paired by index,
 * so it must list the folders in the same order both times.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Solletra.IncuCyte.IO;

namespace Solletra.IncuCyte.Supporting.CleanerMovers.Steps
{
	public abstract class ReinstateFilesStep : CleanerMoverStep
	{
		protected abstract IEnumerable<string> GetDirNames(SpecialFolders sf);

		protected ReinstateFilesStep(DirectoryInfo aStorageDir)
		{
			SnAssert.NotNull(aStorageDir);
			SolletraFilesStorageDir = aStorageDir;
		}

		public DirectoryInfo SolletraFilesStorageDir { get; private set; }

		protected override void DoItImpl()
		{
			CopyCount = 0;

			var StashedSF = CreateSolletraFilesStorageSpecialFolders(SolletraFilesStorageDir);
			var StashedValueDirNames = GetDirNames(StashedSF).ToArray();

			var io = SpecialIO.CreateForLocalDevice();
			var DesginationDirNames = GetDirNames(io.Folders).ToArray();
			//There should be enough directories. This check is for asserting the next line
#pragma warning disable 642
			StashedValueDirNames.Length.Equals(DesginationDirNames.Length);
#pragma warning restore 642

			for(int i = 0; i < StashedValueDirNames.Length; i++)
			{
				// Only top-level files are copied, and a destination folder is created only when
				// its source folder has files. File.Copy does not overwrite, so an existing file
				// with the same name throws.
				var files = Directory.EnumerateFiles(StashedValueDirNames[i]);
				foreach(var file in files)
				{
					if(!Directory.Exists(DesginationDirNames[i]))
						Directory.CreateDirectory(DesginationDirNames[i]);
					var fi = new FileInfo(file);
					var destFilename = Path.Combine(DesginationDirNames[i], fi.Name);
					File.Copy(file, destFilename);
					++CopyCount;
				}
			}
		}

		protected override string GetTaskSpecificSuccessStatus()
		{
			if(CopyCount > 0)
				return string.Format("Copied {0} file{1}", CopyCount, CopyCount.s());

			return null;
		}

		int CopyCount;
	}
}
