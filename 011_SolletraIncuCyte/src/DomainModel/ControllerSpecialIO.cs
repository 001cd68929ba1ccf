/*
 * Builds the local folder paths and web-share URL format strings for one drive letter and an
 * optional platform name. Each property is computed on its first read and cached in its own
 * backing field. Both inputs are set only in a constructor, so the cached values stay consistent
 * for the life of the instance. A non-null platform name adds one more segment to every top-level
 * folder path and every URL format.
 */
using System.IO;
using System.Text;

namespace Solletra.IncuCyte.DomainModel
{
	public class ControllerSpecialIO
	{
		public string SolletraFolderDriveLetter { get; private set; }
		public string PlatformSwitchingPlatformName { get; private set; }

		/// <summary>
		/// Uses the default drive letter and no platform, so no path or URL gets a platform
		/// segment.
		/// </summary>
		public ControllerSpecialIO()
			: this(IncuCyteConstants.DirPathes.SolletraFilesDriveLetterDefault, null)
		{
		}

		public ControllerSpecialIO(string anSolletraFolderDriveLetter, string aPlatformSwitchingPlatformName)
		{
			// Only the drive letter must be non-null; a null platform name is a valid input that
			// drops the platform segment.
			SnAssert.NotNull(anSolletraFolderDriveLetter);

			SolletraFolderDriveLetter = anSolletraFolderDriveLetter;
			PlatformSwitchingPlatformName = aPlatformSwitchingPlatformName;
		}
		
		private string _solletraFolderDriveRoot;
		public string SolletraFileFolderDriveRoot
		{
			get
			{
				// With drive "D:" on Windows this gives "D:\".
				if (_solletraFolderDriveRoot == null)
					_solletraFolderDriveRoot = SolletraFolderDriveLetter + Path.DirectorySeparatorChar;
				return _solletraFolderDriveRoot;
			}
		}

		private string _solletraFolderPath;
		public string SolletraFileFolderPath
		{
			get
			{
				// The trailing separator matters: BuildTopLevelFolderPath appends folder names
				// straight after it.
				if (_solletraFolderPath == null)
					_solletraFolderPath = SolletraFolderDriveLetter + Path.DirectorySeparatorChar + "SolletraFiles" + Path.DirectorySeparatorChar;

				return _solletraFolderPath;
			}
		}

		private string _scansFolderPath;
		public string ScansFolderPath
		{
			get
			{
				// The ?? assignment builds the path once and returns the cached string on later
				// reads; the other folder properties work the same way.
				return _scansFolderPath ?? (_scansFolderPath = BuildTopLevelFolderPath("ScanData"));
			}
		}

		private string _jobsFolderPath;
		public string AlysJobsFolderPath
		{
			get
			{
				return _jobsFolderPath ?? (_jobsFolderPath = BuildTopLevelFolderPath("Jobs"));
			}
		}

		private string _utilFolderPath;
		public string UtilFolderPath
		{
			get
			{
				return _utilFolderPath ?? (_utilFolderPath = BuildTopLevelFolderPath("Util"));
			}
		}

		private string _plateMapsFolderPath;
		public string PlateMapsFolderPath
		{
			get
			{
				return _plateMapsFolderPath ?? (_plateMapsFolderPath = BuildTopLevelFolderPath("PlateMaps"));
			}
		}

		/// <summary>
		/// With drive "D:" and platform "P1", "ScanData" gives "D:\SolletraFiles\ScanData\P1\";
		/// without a platform, "D:\SolletraFiles\ScanData\".
		/// </summary>
		private string BuildTopLevelFolderPath(string folderName)
		{
			var truePath = new StringBuilder();
			// No separator is added before folderName because SolletraFileFolderPath already ends
			// with one.
			truePath.AppendFormat("{0}{1}{2}", SolletraFileFolderPath, folderName, Path.DirectorySeparatorChar);

			if (PlatformSwitchingPlatformName != null)
				truePath.AppendFormat("{0}{1}", PlatformSwitchingPlatformName, Path.DirectorySeparatorChar);

			return truePath.ToString();
		}

		private string _imagesShareUrlFormat;
		public string ImageShareUrlStringFormat
		{
			get
			{
				if (_imagesShareUrlFormat == null)
				{
					// {0} is a placeholder that callers fill with a host. The result always ends
					// in '/', so a platform name such as "P1" yields ".../Images/P1/".
					_imagesShareUrlFormat = "http://{0}/IncuCyteWS/Images/";

					// URLs always use '/' here, not Path.DirectorySeparatorChar as the file paths
					// do.
					if (PlatformSwitchingPlatformName != null)
						_imagesShareUrlFormat += PlatformSwitchingPlatformName + "/";
				}

				return _imagesShareUrlFormat;
			}
		}

		private string _jobsShareUrlFormat;
		public string AlysJobShareUrlStringFormat
		{
			get
			{
				if (_jobsShareUrlFormat == null)
				{
					_jobsShareUrlFormat = "http://{0}/IncuCyteWS/Jobs/";

					if (PlatformSwitchingPlatformName != null)
						_jobsShareUrlFormat += PlatformSwitchingPlatformName + "/";
				}

				return _jobsShareUrlFormat;
			}
		}

		private string _utilShareUrlFormat;
		public string UtilShareUrlStringFormat
		{
			get
			{
				if (_utilShareUrlFormat == null)
				{
					_utilShareUrlFormat = "http://{0}/IncuCyteWS/Util/";

					if (PlatformSwitchingPlatformName != null)
						_utilShareUrlFormat += PlatformSwitchingPlatformName + "/";
				}

				return _utilShareUrlFormat;
			}
		}

		private string _plateMapShareUrlFormat;
		public string PlateMapsShareUrlStringFormat
		{
			get
			{
				if (_plateMapShareUrlFormat == null)
				{
					_plateMapShareUrlFormat = "http://{0}/IncuCyteWS/PlateMaps/";

					if (PlatformSwitchingPlatformName != null)
						_plateMapShareUrlFormat += PlatformSwitchingPlatformName + "/";
				}

				return _plateMapShareUrlFormat;
			}
		}

    }
}
