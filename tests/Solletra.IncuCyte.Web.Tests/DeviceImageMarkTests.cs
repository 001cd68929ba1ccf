using System;
using System.Drawing;
using System.Linq;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.ImageMarking;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Xunit;

namespace Solletra.IncuCyte.Web.Tests
{
    /// <summary>
    /// On the device: a counting mark saved on the scanned vessel's image, after which the
    /// vessel still opens (its scan carries the mark group's count, which reads the scan pattern's
    /// images per well as the tinyint the column holds).
    /// </summary>
    public class DeviceImageMarkTests
    {
        [Fact]
        public void Scanned_vessel_with_a_counting_mark_opens_with_its_mark_count()
        {
            DeviceSite.Start();
            int vesselID = DeviceSite.ScannedVessel();
            var scanTime = new DateTime(2026, 12, 1, 10, 0, 0);
            var site = new Standard();
            int groupID = site.SaveTemplateImageMarkGroup(new TemplateImageMarkGroup { GroupName = "Dividing " + Guid.NewGuid().ToString("N"), GroupColorArgb = -65281 }).Value;
            var group = new VesselImageMarkGroup { ImageMarkGroupID = groupID, GroupName = "Dividing", VesselID = vesselID };
            var vesselGroup = site.SaveVesselImageMarkGroup(group);
            group.ImageMarkGroupID = vesselGroup.Value;
            var id = new ScanVesselImageStackIdentifier(vesselID, new ScanDateTime(scanTime), new Swell(0, 0), new SwellSite(0));

            var saved = site.SaveCountingMark(new ScanVesselImageStackIdentifierState(id), new VesselImageMarkState { Location = new PointF(300, 200), Group = group,
                User = new UserState { ID = 2 }, Swell = new SwellState(new Swell(0, 0)), Site = new SwellSiteState(new SwellSite(0)) });
            var vessel = site.GetScanVessel(vesselID, scanTime, false);

            Assert.True(vesselGroup.Status == "Succeeded", vesselGroup.ShortMessage);
            Assert.True(saved.Status == "Succeeded", saved.ShortMessage);
            Assert.True(vessel.Status == "Succeeded", vessel.ShortMessage);
            Assert.Contains(vessel.Value.ImageMarkMetrics, m => m.Metric.MetricType.Name == "Dividing - POI Count");
        }
    }
}
