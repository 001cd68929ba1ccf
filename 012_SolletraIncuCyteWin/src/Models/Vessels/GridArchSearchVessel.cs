/*
 * Wraps a search vessel with details of the archive it came from, given either one by one or from
 * an ArchMap. The main constructor derives three values from the local archive path: its root, its
 * file name with the .icarch text removed, and its directory. These derived values are fixed at
 * construction, even though the path property itself stays settable. An extension method counts
 * how many distinct archive paths a set of these vessels comes from.
 */
using System;
using System.IO;
using Solletra.IncuCyte.Client.Models.Vessels;
using Solletra.IncuCyte.Models.Domain.Archiving;
using Solletra.IncuCyte.Models.Domain.Vessels;
using System.Collections.Generic;
using System.Linq;

namespace Solletra.IncuCyte.Win.Models.Vessels
{
    public class GridArchSearchVessel : GridSourcedSearchVessel
	{
		public GridArchSearchVessel(
            DateTime  aArchiveCreatedAt,
            int       aArchiveJobID,
            string    aArchiveUniqueIdentifier,
            int?      aArchiverID,
            string    aArchiverName,
            string    aMapLocalArchiveUri,
            string    aSourceDeviceMachineName,
            string    aSourceDeviceSerialNumber,
            string    aSourceSystemIdentifier,
            string    aWebServiceVersion,
            bool      aHasErrors,
            ISearchVessel v
        )
            : base(aSourceDeviceMachineName, aSourceDeviceSerialNumber, aSourceSystemIdentifier, v)
		{
			this.ArchiveCreatedAt = aArchiveCreatedAt;
			this.ArchiveJobID = aArchiveJobID;
			this.ArchiveUniqueIdentifier = aArchiveUniqueIdentifier;
			this.ArchiverID = aArchiverID;
			this.ArchiverName = aArchiverName;
            this.MapLocalArchiveUri = aMapLocalArchiveUri;
            // Path.GetPathRoot returns the root, such as a drive, or an empty string when the path
            // is relative.
            this.MapLocalArchiveDrive = Path.GetPathRoot(this.MapLocalArchiveUri);
			this.WebServiceVersion = aWebServiceVersion;
            // FileInfo throws on a null or empty path, so a usable MapLocalArchiveUri is required
            // here.
            FileInfo info = new FileInfo(this.MapLocalArchiveUri);
            string name = info.Name;
			// Replace removes every occurrence of .icarch in the name, not only a trailing
			// extension, so "a.icarch" gives "a".
			this.ArchiveName = name.Replace(".icarch", null);
            this.ArchiveDirectoryName = info.DirectoryName;
            this.HasErrors = aHasErrors;
        }

		/// <summary>
		/// Passes each ArchMap field on to the main constructor, converting the creation time with
		/// ToDateTime.
		/// </summary>
		public GridArchSearchVessel(
            ArchMap archMap,
            ISearchVessel v
        )
            : this(
                  archMap.ArchiveCreatedAt.ToDateTime(),
                  archMap.ArchiveJobID,
                  archMap.ArchiveUniqueIdentifier,
                  archMap.ArchiverID,
                  archMap.ArchiverName,
                  archMap.MapLocalArchiveUri,
                  archMap.SourceDeviceMachineName,
                  archMap.SourceDeviceSerialNumber,
                  archMap.SourceSystemIdentifier,
                  archMap.WebServiceVersion,
                  archMap.HasErrors,
                  v
            )
		{}

		public DateTime ArchiveCreatedAt { get; set; }

		public int ArchiveJobID { get; set; }

		/// <summary>
		/// Has no setter; it is computed once from MapLocalArchiveUri.
		/// </summary>
		public string ArchiveName { get; }

        public bool HasErrors { get; set; }

        public string ArchiveUniqueIdentifier { get; set; }

		public int? ArchiverID { get; set; }

		public string ArchiverName { get; set; }

		/// <summary>
		/// Also fixed at construction, so it does not follow later changes to MapLocalArchiveUri.
		/// </summary>
		public string MapLocalArchiveDrive { get; }

        public string MapLocalArchiveUri { get; set; }

        public string WebServiceVersion { get; set; }

        public string ArchiveDirectoryName { get; set; }
    }

    public static class GridArchSearchVesselExtensions
    {
        /// <summary>
        /// Compares paths with ordinal, case-sensitive string equality, so two paths that differ
        /// only in letter case count as two archives.
        /// </summary>
        public static int SourceArchMapCount(this IEnumerable<GridArchSearchVessel> vessels) =>
            vessels.Select(v => v.MapLocalArchiveUri).Distinct().Count();
    }
}
