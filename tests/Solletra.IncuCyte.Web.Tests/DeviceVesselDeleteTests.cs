using System;
using Xunit;

namespace Solletra.IncuCyte.Web.Tests
{
    /// <summary>
    /// The desktop's vessel-delete grid on the device: a copy of the scanned vessel, never
    /// archived, as the site reports and deletes it.
    /// </summary>
    public class DeviceVesselDeleteTests
    {
        private const string Columns = "[VesselTypeID], [AcquisitionTypeID], [WideMode], [FirstScanDateTime], [LastScanDateTime], [VesselDocumentationID], "
            + "[ImageMirrored], [ImageRotation], [DeletedAt], [ScanOpticsConfigID], [ObjectiveID], [Width_pixels], [Height_pixels], [MicronsPerPixel], [PhaseOn], "
            + "[ImmutablesOn], [AdherentCellByCell], [NonAdherentCellByCell], [IsAutomation], [CreatedAt], [ScheduleDurationMode], [IsScheduleDurationExpired]";

        // The grid marks a never archived vessel so, and the delete soft-deletes its row.
        [Fact]
        public void Never_archived_vessel_is_reported_and_deleted()
        {
            DeviceSite.Start();
            int source = DeviceSite.ScannedVessel();
            int id = Convert.ToInt32(DeviceSite.Rows("SELECT MAX(VesselID) FROM Vessels")[0][0]) + 1;
            DeviceSite.Execute("INSERT INTO [Vessels] ([VesselID], " + Columns + ") SELECT @id, " + Columns + " FROM [Vessels] WHERE [VesselID] = @source",
                "@id", id, "@source", source);
            var site = new Standard();

            var info = site.GetVesselArchivalInfo(new[] { id });
            var deleted = site.DeleteVessel(id, 2);

            Assert.Equal(new[] { id }, info.Value.NotArchivedVesselIDs);
            Assert.True(deleted.Status == "Succeeded", deleted.ShortMessage);
            Assert.IsType<DateTime>(DeviceSite.Rows("SELECT [DeletedAt] FROM [Vessels] WHERE [VesselID] = @id", "@id", id)[0][0]);
            Assert.Equal("Exception", site.DeleteVessel(id, 2).Status);
        }
    }
}
