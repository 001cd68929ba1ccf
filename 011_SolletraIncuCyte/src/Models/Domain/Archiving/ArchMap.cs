/*
 * Carries one archive map entry as plain settable properties, all filled by one public constructor
 * and detached from any data context. The vessel sequence is turned into an array once at
 * construction, while ArchiveName and CreatedAtDateTime are recomputed from MapLocalArchiveUri and
 * ArchiveCreatedAt on every read.
 */
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Vessels;
using System.IO;
using System.Linq;

namespace Solletra.IncuCyte.Models.Domain.Archiving
{
	/// <summary>
	/// This class represents the archive "map" entry in the incuCyte:Links.
	/// It imitates Archive, ArchiveJob and ArchiveUser Linq classes, without exposing their associated context.
	/// </summary>
	public class ArchMap
	{
		/// <summary>
		/// Parameterless construction is reachable only from inside the class; other code must
		/// supply every value through the full constructor.
		/// </summary>
		private ArchMap() { }
		public ArchMap(
			int aArchiveJobID, 
			DateTimeState aArchiveCreatedAt,
			string aArchiveUniqueIdentifier,
			int? aArchiverID,
			string aArchiverName,
			string aMapLocalArchiveUri,
			string aSourceDeviceMachineName,
			string aSourceDeviceSerialNumber,
			string aSourceSystemIdentifier,
			System.Collections.Generic.IEnumerable<SearchVessel> aVessels,
			string aWebServiceVersion,
			bool aHasErrors,
			string aVolumeName,
			bool aIsDemo
		)
		{
			ArchiveCreatedAt = aArchiveCreatedAt;
			ArchiveJobID = aArchiveJobID;
			ArchiveUniqueIdentifier = aArchiveUniqueIdentifier;
			ArchiverID = aArchiverID;
			ArchiverName = aArchiverName;
			IsDemo = aIsDemo;
			MapLocalArchiveUri = aMapLocalArchiveUri;
			SourceDeviceMachineName = aSourceDeviceMachineName;
			SourceDeviceSerialNumber = aSourceDeviceSerialNumber;
			SourceSystemIdentifier = aSourceSystemIdentifier;
			// ToArray enumerates aVessels once here, so later reads of Vessels do not re-run a
			// lazy query; a null aVessels throws at this point.
			Vessels = aVessels.ToArray();
			WebServiceVersion = aWebServiceVersion;
			HasErrors = aHasErrors;
			VolumeName = aVolumeName;
		}

		public DateTimeState ArchiveCreatedAt { get; set; }

		/// <summary>The creation time as the archive grid shows it.</summary>
		public System.DateTime? CreatedAtDateTime => DateTimeState.ToNullableDateTime(ArchiveCreatedAt);

		/// <summary>
		/// A null or empty URI is returned unchanged; otherwise the folder and extension are
		/// stripped, so "D:\Arch\Run1.icarch" gives "Run1".
		/// </summary>
		public string ArchiveName
		{
			get 
			{ 
				if (string.IsNullOrEmpty(MapLocalArchiveUri))
					return MapLocalArchiveUri;

				return Path.GetFileNameWithoutExtension(MapLocalArchiveUri); 
			}
		}

		public int ArchiveJobID { get; set; }

		public string ArchiveUniqueIdentifier { get; set; }

		public int? ArchiverID { get; set; }

		public string ArchiverName { get; set; }

		public bool IsDemo { get; set; }

		public string MapLocalArchiveUri { get; set; }

		public string SourceDeviceMachineName { get; set; }

		public string SourceDeviceSerialNumber { get; set; }

		public string SourceSystemIdentifier { get; set; }

		public SearchVessel[] Vessels { get; set; }

		public string WebServiceVersion { get; set; }

		public bool HasErrors { get; set; }

		public string VolumeName { get; set; }

		/// <summary>
		/// Returns the raw URI, which may be null, so string displays of an entry show its location
		/// rather than ArchiveName.
		/// </summary>
		public override string ToString()
		{
			return MapLocalArchiveUri;
		}
	}
}
