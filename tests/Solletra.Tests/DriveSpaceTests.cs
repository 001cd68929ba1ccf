using System.IO;
using Solletra.IO;
using Xunit;

namespace Solletra.Tests
{
    /// <summary>
    /// The drive checks the archive job processor and the Archive tab make of an archive folder:
    /// on a platform without drive letters a rooted folder is on a local drive.
    /// </summary>
    public class DriveSpaceTests
    {
        [Fact]
        public void RootedFolderIsOnALocalDriveAndARelativeOneIsRefused()
        {
            string dir = Path.GetTempPath();

            Assert.True(SnIO.MappedDriveAndUncIO.GetAvailableFreeSpace_bytes(dir) > 0);
            Assert.Equal(string.Empty, SnIO.MappedDriveAndUncIO.GetVolumeSerialNumber(dir));
            Assert.Throws<UnexpectedCaseException>(() => SnIO.MappedDriveAndUncIO.GetAvailableFreeSpace_bytes("archives/Run1"));
        }
    }
}
