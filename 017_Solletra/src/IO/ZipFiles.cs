/*
 * Zips a list of files into one archive with DotNetZip and can delete the sources afterwards. It
 * also extracts an archive into a folder after checking that every entry resolves inside that
 * folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Ionic.Zip;
using Solletra;

namespace Solletra.IO
{
    public static class ZipFiles
    {
        public static void CreateZipFile(string fileName, string sourceFileName, bool deleteOldFiles = true)
        {
            CreateZipFile(fileName, new List<string> {sourceFileName}, deleteOldFiles);
        }

        public static void CreateZipFile(string fileName, List<string> files, bool deleteOldFiles = true)
        {
            ZipFile zip = new ZipFile();
            foreach (var f in files)
            {
                // An empty in-archive directory places each file at the archive root, dropping its
                // folder path.
                zip.AddFile(f, string.Empty);
            }

            zip.Save(fileName);

            // Sources are deleted only after the archive is confirmed to exist on disk.
            if (!File.Exists(fileName))
            {
                throw new ApplicationException("Creation of the ZIP file failed for unknown reasons. Unable to find a file at: {0}".FormatSafe(fileName));
            }

            if (!deleteOldFiles)
            {
                return;
            }

            // If File.Delete throws, the remaining sources are left in place.
            foreach (var f in files)
            {
                File.Delete(f);
            }
        }

        public static void UnzipFile(string zipPath, string outputDirectoryPath)
        {
            if (!File.Exists(zipPath))
            {
                throw new FileNotFoundException("ZIP file not found at " + zipPath);
            }

            if (!Directory.Exists(outputDirectoryPath))
            {
                Directory.CreateDirectory(outputDirectoryPath);
            }

            using (ZipFile zip = ZipFile.Read(zipPath))
            {
                string basePath = Path.GetFullPath(outputDirectoryPath);
                // The trailing separator makes the prefix test match whole folders: base "C:\out\"
                // rejects "C:\out2\x", which a bare "C:\out" prefix would accept.
                if (!basePath.EndsWith(Path.DirectorySeparatorChar.ToString()))
                {
                    basePath += Path.DirectorySeparatorChar;
                }

                foreach (ZipEntry entry in zip)
                {
                    // GetFullPath resolves ".." segments, so an entry named "../x.txt" lands
                    // outside basePath and is rejected.
                    string targetPath = Path.GetFullPath(Path.Combine(basePath, entry.FileName));
                    if (!targetPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase))
                    {
                        throw new IOException("ZIP entry '" + entry.FileName + "' would be extracted outside of " + outputDirectoryPath);
                    }
                }

                // Runs only after all entries pass the check, so one bad entry aborts the call
                // before anything is extracted.
                zip.ExtractAll(outputDirectoryPath);
            }

        }
    }
}
