/*
 * Empties the device's data folders, then prunes the calibration image folders, keeping only
 * images whose names start with the ID of a calibration test still in the database. Each data
 * folder is deleted and recreated empty. Each of the three image folders is checked against the
 * IDs read from its own test table.
 */
using System;
using System.IO;
using System.Linq;
using Solletra.IncuCyte.IO;
using Solletra.IncuCyte.Models.Data.EntityFramework;

namespace Solletra.IncuCyte.Supporting.CleanerMovers.Steps
{
	public class ClearDataDirsStep : CleanerMoverStep
	{
		public override string FriendlyName
		{
			get { return "Clearing data folders"; }
		}

		protected override void DoItImpl()
		{
			SpecialFolders sf = SpecialFolders.CreateForLocalDevice();

			DeleteDirFiles(sf.ArchiveJobsTemp);
			DeleteDirFiles(sf.ImageStacks);
			DeleteDirFiles(sf.AlysJobs);
			DeleteDirFiles(sf.PlateMaps);
			DeleteDirFiles(sf.ScanData);
			DeleteDirFiles(sf.Util);

			PruneFlrCalTestImages(sf);
			PruneOpticsCalTestImages(sf);
			PruneSpatialCalTestImages(sf);
		}

		void DeleteDirFiles(string dir)
		{
			// The folder is recreated right after deletion, so code that expects it to exist finds
			// it present but empty.
			Solletra.IO.SnIO.DeleteDir(dir, 2, 1000, false);
			Directory.CreateDirectory(dir);
		}

		void PruneFlrCalTestImages(SpecialFolders sf)
		{
			string[] protectedPrefixes;
			using(var repositorySet = new Repositories.Locals.DeviceRepositorySet())
				protectedPrefixes = repositorySet.DbContext.MainDbContext.DB.FLRCalTests.Select(x => string.Format("{0}-", x.FlrCalTestID.ToString())).ToArray();

			DeleteFiles(sf.FlrCalImages, protectedPrefixes);
		}

		void PruneOpticsCalTestImages(SpecialFolders sf)
		{
			string[] protectedPrefixes;
			using(var repositorySet = new Repositories.Locals.DeviceRepositorySet())
				protectedPrefixes = repositorySet.DbContext.MainDbContext.DB.OpticsCalTests.Select(x => string.Format("{0}-", x.OpticsCalTestID.ToString())).ToArray();

			DeleteFiles(sf.OpticsCalImages, protectedPrefixes);
		}

		void PruneSpatialCalTestImages(SpecialFolders sf)
		{
			string[] protectedPrefixes;
			using(var repositorySet = new Repositories.Locals.DeviceRepositorySet())
				protectedPrefixes = repositorySet.DbContext.MainDbContext.DB.SpatialCalTests.Select(x => string.Format("{0}-", x.SpatialCalTestID.ToString())).ToArray();

			DeleteFiles(sf.SpatialCalImages, protectedPrefixes);
		}

		void DeleteFiles(string dir, string[] protectedPrefixes)
		{
			var DirInfo = new DirectoryInfo(dir);

			// Only top-level files are checked, so subfolders stay. With no tests in the table,
			// the prefix list is empty and every top-level file is deleted. The list is
			// materialized first, so the deletions do not happen while the folder is being
			// enumerated.
			var FileNames = DirInfo.EnumerateFiles("*", SearchOption.TopDirectoryOnly).Where(f => !StartsWithAny(f.Name, protectedPrefixes)).ToArray();
			foreach(var fi in FileNames)
				fi.Delete();
		}

		bool StartsWithAny(string filename, string[] prefixes)
		{
			foreach(string s in prefixes)
			{
				if(filename.StartsWith(s))
					return true;
			}

			return false;
		}
	}
}
