/*
 * Creates SQL Server backups of three databases and packages them as zip archives. PrepareBackup
 * writes .bak files to a local program folder, zips them and moves the zip to the local Util
 * folder. It returns a URL under the remote Util location of the given server. CleanupBackup later
 * takes that URL and deletes the matching local file by name. CreateBackupsForConfigurator
 * separately backs up only the databases that exist into a configurator folder, under one
 * timestamped archive.
 */
using System;
using System.IO;
using System.Linq;
using Solletra.IncuCyte.IO;
using Ionic.Zip;

namespace Solletra.IncuCyte.Data.SqlServers
{
    public class IncuCyteSqlServerDbSetBackuper
    {
        public string PrepareBackup(string connectionServerName)
        {
            var spec = SpecialFolders.CreateForLocalDevice();
            var dest = spec.ProgSolletra;

            // Names carry DateTime.Now.Ticks so that repeated backups in the same folder get
            // distinct names.
            var iczDbBakName = @"IncuCyteDB-" + DateTime.Now.Ticks;
            var icpDbBakName = @"ArchiveJobDB-" + DateTime.Now.Ticks;
            var utilDbBakName = @"UtilityDB-" + DateTime.Now.Ticks;
            var iczDbBakFile = iczDbBakName + ".bak";
            var icpDbBakFile = icpDbBakName + ".bak";
            var utilDbBakFile = utilDbBakName + ".bak";
            var iczDb = Path.Combine(dest, iczDbBakFile);
            var icpDb = Path.Combine(dest, icpDbBakFile);
            var utilDb = Path.Combine(dest, utilDbBakFile);

            IncuCyteSqlServerDbSet.BackupIncuCyteDB(iczDb);
            IncuCyteSqlServerDbSet.BackupArchiveJobDB(icpDb);
            IncuCyteSqlServerDbSet.BackupUtilityDB(utilDb);

            var zipFileName = string.Format("db-{0}.zip", DateTime.Now.Ticks);
            var zipFile = Path.Combine(dest, zipFileName);

            // Entries are added with an empty directory path, so the archive holds the bare .bak
            // file names.
            using (var zip = new ZipFile(zipFile))
            {
                zip.AddFile(iczDb, string.Empty);
                zip.AddFile(icpDb, string.Empty);
                zip.AddFile(utilDb, string.Empty);
                zip.Save();
            }

            var publicBakFolder = spec.Util;
            var publicBakFile = Path.Combine(publicBakFolder, zipFileName);

            // Copies without overwrite, so an existing file of the same name in Util makes this
            // throw before the deletes below run.
            File.Copy(zipFile, publicBakFile);

            File.Delete(iczDb);
            File.Delete(icpDb);
            File.Delete(utilDb);
            File.Delete(zipFile); // original not needed anymore.

            var urlMaker = IcPathUriMaker.CreateForRemoteDevice(connectionServerName);

            // The zip name is appended directly to the remote Util URI, so the last segment of the
            // returned URL is the zip name, which CleanupBackup relies on.
            return string.Format("{0}{1}", urlMaker.UriSet.Util, zipFileName);
        }

        /// <summary>
        /// Uses only the file name from the URL's path and looks for it in the local Util folder. A
        /// failed delete is traced, not thrown.
        /// </summary>
        public void CleanupBackup(string backupUrl)
        {
            var backUriBak = new Uri(backupUrl);
            var zipFilename = Path.GetFileName(backUriBak.LocalPath);

            var localPublicBackFile = Path.Combine(SpecialFolders.CreateForLocalDevice().Util, zipFilename);

            if (File.Exists(localPublicBackFile))
            {
                try
                {
                    File.Delete(localPublicBackFile);
                }
                catch (Exception x)
                {
                    ExceptionTracer.One.WriteLine(x);
                }
            }
        }

        public void CreateBackupsForConfigurator(IncuCyteSqlServerDbSet dbSet)
        {
            var folder = SpecialFolders.CreateForLocalDevice().SolletraFilesBackupsConfigurator;
            // One timestamp string is shared by all three .bak names and the archive name, so the
            // files of one set can be matched.
            var now = DateTime.Now.ToUnambiguousYear2MonthDayHour24MinString();

            var dbBackups = new[]
            {
                new {Name = "IncuCyteDB", BackupPath = Path.Combine(folder, "IncuCyteDb-" + now + ".bak"), Exists = dbSet.IncuCyteDbExists},
                new {Name = "ArchiveJobDB", BackupPath = Path.Combine(folder, "ArchiveDb-" + now + ".bak"), Exists = dbSet.ArchiveJobDbExists},
                new {Name = "UtilityDB", BackupPath = Path.Combine(folder, "UtilityDb-" + now + ".bak"), Exists = dbSet.UtilityDbExists},
            };

            var backupZipName = "db-" + now + ".piz";

            using (var zipFile = new ZipFile(Path.Combine(folder, backupZipName)))
            {
                // Databases flagged as missing are skipped, and the folder is created only once
                // there is something to back up.
                foreach (var info in dbBackups.Where(d => d.Exists))
                {
                    if (!Directory.Exists(folder))
                    {
                        Directory.CreateDirectory(folder);
                    }

                    IncuCyteSqlServerDbSet.BackupDB(info.Name, info.BackupPath);
                    zipFile.AddFile(info.BackupPath, string.Empty);
                }

                // If no database exists, the archive is never saved and no file is written.
                if (zipFile.EntryFileNames.Count > 0)
                {
                    zipFile.Save();

                    // Entry names equal the .bak file names because of the empty directory path,
                    // so this deletes the loose backups once they are stored in the archive.
                    foreach (var ent in zipFile)
                    {
                        File.Delete(Path.Combine(folder, ent.FileName));
                    }
                }
            }
        }
    }
}
