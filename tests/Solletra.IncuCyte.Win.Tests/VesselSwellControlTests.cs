/*
 * Gives the sector selection control a mocked drawing spec whose vessel type is a real six-well
 * plate and whose scan pattern is null. It then checks that setting Vessel keeps the spec and
 * leaves the available sectors empty. Only VesselType and ScanPattern are set up, so any other
 * member the control reads gets the mock's default.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Moq;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Acquisition;
using Solletra.IncuCyte.Models.Domain.Scans;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Models.Domain.VesselWares;
using Xunit;

namespace Solletra.IncuCyte.Win.Tests
{
    /// <summary>
    /// A job's vessel before any of its scan patterns is read (JobDetailsVesselSpec.ScanPattern is
    /// null until then) is shown in the sector selector instead of failing in the Vessel setter.
    /// </summary>
    public class VesselSwellControlTests
    {
        [Fact]
        public void AVesselWithoutAScanPatternIsShown()
        {
            var plate = new VesselTypeState
            {
                ID = 7, Name = "Plate 6", TypeCode = VesselTypeCategoryCode.Plate, Available = true,
                ValidSwells = new[] { 0, 1 }.SelectMany(r => new[] { 0, 1, 2 }.Select(c => new SwellState(r, c))).ToList(),
                SizeInSwells = new Size(3, 2), SwellSize = new SizeF(30, 30), SwellSeparation = new SizeF(39, 39),
                OuterVertices = new VertexList(new PointF[0]), InnerVertices = new VertexList(new PointF[0]), CatalogEntries = new List<string>(),
                ManufacturerName = "Maker", WellShape = WellShapeTypeCode.Round, PlateWellDepth = 10,
                ValidVesselScanTypesCodes = new List<AcquisitionTypeCode> { AcquisitionTypeCode.Standard }, Magnification = ObjectiveMagnificationCode.x10,
            };
            var spec = new Mock<IVesselDrawingSpec>();
            spec.Setup(s => s.VesselType()).Returns(VesselTypeCategoryCode.Plate.CreateVesselType(plate));
            // The cast gives Returns a typed null, which the mock then hands back on every
            // ScanPattern call.
            spec.Setup(s => s.ScanPattern()).Returns((ScanPattern)null);

            using (var control = new VesselSwellSelectionControl())
            {
                control.Vessel = spec.Object;

                Assert.Same(spec.Object, control.Vessel);
                // Assert.Empty also fails on null, so the control must expose an empty sector
                // list, not a missing one.
                Assert.Empty(control.AvailableSectors);
            }
        }
    }
}
