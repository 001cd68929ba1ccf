/*
 * Identifies an archive by the full path of its header file and derives from it the archive
 * folder, the folder name and a shortened display path. FromDirectoryInfo turns a directory into
 * this form by picking one header through GetBestArchHeader. The constructor requires that header
 * file to exist and throws otherwise, so every instance points at a file that was present when it
 * was built.
 */
using Solletra.IncuCyte.Models.Domain;
using Solletra.IncuCyte.Models.Domain.Archiving;
using Solletra.IncuCyte.Models.Domain.Archiving.IO;
using Solletra.IncuCyte.Models.Domain.Diagnostics;
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.IO;
using System.Linq;
using Solletra.IncuCyte;

namespace Solletra.IncuCyte
{
    public class IncuCyteArchiveUri
    {
        /// <summary>
        /// Throws InvalidIcArchUriException if the directory is missing or holds no header files.
        /// Otherwise it joins the chosen header's name to the directory path.
        /// </summary>
        public static IncuCyteArchiveUri FromDirectoryInfo(DirectoryInfo di)
        {
            SnAssert.NotNull(di);

            if (!di.Exists) throw new InvalidIcArchUriException(
                "{0} does not exist.", di.FullName
            );

            var archHeaders = ArchIO.GetArchHeaders(di);
            var header = GetBestArchHeader(di.Name, archHeaders);

            if(header == null) { 
                throw new InvalidIcArchUriException(
                    "{0} does not have any archive headers.", 
                    di.FullName
                );
            }

            return new IncuCyteArchiveUri(
                Path.Combine(di.FullName, header.Name));
        }

        /* updated for version 3 archives where headers are versioned */
        public static FileInfo GetBestArchHeader(string prefered, IEnumerable<FileInfo> files)
        {
            // Null or empty input yields null. A case-insensitive match on the folder name plus
            // the extension wins; failing that, the first file in the sequence is used.
            if(files == null || !files.Any())
            {
                return null;
            }
            prefered += ".icarch"; // prefered is a dir name like DRC_1, so appfilename is DRC_1.icarch
            var namedFile = files.Where(fi => prefered.Equals(fi.Name, StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
            if(namedFile != null)
            { 
                return namedFile;
            }
            return files.First();
        }

        /// <summary>
        /// FileInfo fills ArchiveDir with the header's folder path and Name with that folder's own
        /// name, so the header must sit directly inside the archive folder.
        /// </summary>
        public IncuCyteArchiveUri(string aHeaderFileFullName)
        {
            SnAssert.NotNullOrEmpty(aHeaderFileFullName);
            this.ArchiveHeaderFullName = aHeaderFileFullName;
            var fileInfo = new FileInfo(this.ArchiveHeaderFullName);
            if (!fileInfo.Exists)
                throw new IncuCyteArchiveSessionCreateException(
                    "Archive file at {0} cannot be found!".FormatSafe(aHeaderFileFullName)
                );
            this.ArchiveHeaderName = fileInfo.Name;
            this.ArchiveDir = fileInfo.DirectoryName;
            this.Name = fileInfo.Directory.Name;
        }

        public string ArchiveDir { get; private set; }
        public string Name { get; private set; }

        public string ArchiveHeaderFullName { get; private set; }
        public string Value { get { return ArchiveHeaderFullName; } }
        public string ArchiveHeaderName { get; private set; }
        private string _ArchiveHeaderShortName;

        public string ArchiveHeaderShortName
        { get
            {
                // Computed on first read with a 30-character limit, then cached.
                if (this._ArchiveHeaderShortName == null && this.ArchiveHeaderFullName != null)
                    this._ArchiveHeaderShortName = this.GetArchiveHeaderName(maxlength: 30);
                return this._ArchiveHeaderShortName;
            }
        }

        /// <summary>
        /// Paths within maxlength come back unchanged. Longer ones keep the first three characters,
        /// then "...", then the tail, for a total of maxlength: a 40-character path with maxlength
        /// 30 gives its first 3 characters, "..." and its last 24. When the header file name alone
        /// is longer than maxlength, no prefix is kept and the result is "..." plus the last
        /// maxlength minus 3 characters.
        /// </summary>
        public string GetArchiveHeaderName(int maxlength)
        {
            if (this.ArchiveHeaderFullName.Length <= maxlength)
                return this.ArchiveHeaderFullName;

            int nFirstPartLen = this.ArchiveHeaderName.Length > maxlength ? 0 : 3;
            int nLastPartLen = maxlength - nFirstPartLen;
            string firstPart = this.ArchiveHeaderFullName.Substring(0, nFirstPartLen);
            string revPath = new string(this.ArchiveHeaderFullName.Substring(nFirstPartLen, this.ArchiveHeaderFullName.Length - nFirstPartLen).Reverse().ToArray());
            string lastPart = new string(revPath.Substring(0, nLastPartLen).Reverse().ToArray());
            var sb = new System.Text.StringBuilder(lastPart);
            sb[0] = '.';
            sb[1] = '.';
            sb[2] = '.';
            sb.Insert(0, firstPart);

            return sb.ToString();
       }

               public override string ToString()
                {
                    return this.ArchiveHeaderFullName;
                }
    }
}
