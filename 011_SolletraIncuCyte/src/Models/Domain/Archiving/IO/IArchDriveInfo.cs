using System.IO;

namespace Solletra.IncuCyte.Models.Domain.Archiving.IO
{
    /// <summary>
    /// Archival implementation of drive info
    /// </summary>
    public interface IArchDriveInfo
    {
        #region properties

        /// <summary>
        /// Archival Property: Free Space Available
        /// </summary>
        long AvailableFreeSpace { get; }

        /// <summary>
        /// Archival Property: Type of drive.
        /// </summary>
        DriveType DriveType { get; }
    
        /// <summary>
        /// Archival Property: Drive is ready for use.
        /// </summary>
        bool IsReady { get; }

        /// <summary>
        /// Archival Property: Name of the drive.
        /// </summary>
        string DriveName { get; }

        /// <summary>
        /// Archival Property: Volume Label of the drive.
        /// </summary>
        string VolumeName { get; }

        /// <summary>
        /// Archival Property: Volume Serial Number of the drive.
        /// </summary>
        string VolumeSerialNumber { get; }

        #endregion
    }
}
