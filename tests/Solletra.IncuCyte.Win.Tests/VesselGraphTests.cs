/*
 * Builds a microplate graph with no data store behind it. A six-well plate type is made from a
 * VesselTypeState and set on an uninitialized ScanVessel through its private field. A mocked count
 * metric returns one value of 42 for any area. The graph specification view model gets its vessel,
 * scanned areas, metrics and preferences by reflection. Its windowing mock runs the window's
 * initializer on a prepared VesselGraphViewModel, so OpenVesselGraph fills that model
 * synchronously. The remaining tests build VesselGraphView and GraphImageExporterView directly and
 * read their view models or a private bar item.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using DevExpress.Mvvm;
using DevExpress.Mvvm.POCO;
using Moq;
using Solletra.IncuCyte.Client.Models.GraphingExporting;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.GraphingExporting;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Acquisition;
using Solletra.IncuCyte.Models.Domain.Graphing;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Metrics;
using Solletra.IncuCyte.Models.Domain.Scans;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Models.Domain.VesselWares;
using Solletra.IncuCyte.Win.Controls.GraphingExporting;
using Solletra.IncuCyte.Win.Mvvm.Views.GraphingExporting;
using Solletra.Mvvm.Services;
using Solletra.Mvvm.ViewModels;
using Xunit;

namespace Solletra.IncuCyte.Win.Tests
{
    /// <summary>
    /// The vessel (microplate) graph of a plate whose scan pattern leaves wells unscanned is
    /// drawn; the unscanned wells are empty cells.
    /// </summary>
    public class VesselGraphTests
    {
        /// <summary>
        /// Sets a private instance field on the type that declares it; GetField with these flags
        /// does not see private fields of base classes, which is why Vessel, not ScanVessel, is
        /// passed for _VesselType. A wrong name throws on the null FieldInfo.
        /// </summary>
        private static void Set(object target, Type type, string name, object value) =>
            type.GetField(name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(target, value);

        [Fact]
        public void MicroplateGraphOfAPlateWithUnscannedWellsIsDrawn()
        {
            // Two rows of three valid wells, 3 wide by 2 high, give the six wells the graph must
            // lay out.
            var plate = new VesselTypeState
            {
                ID = 7, Name = "Plate 6", TypeCode = VesselTypeCategoryCode.Plate, Available = true,
                ValidSwells = new[] { 0, 1 }.SelectMany(r => new[] { 0, 1, 2 }.Select(c => new SwellState(r, c))).ToList(),
                SizeInSwells = new Size(3, 2), SwellSize = new SizeF(30, 30), SwellSeparation = new SizeF(39, 39),
                OuterVertices = new VertexList(new PointF[0]), InnerVertices = new VertexList(new PointF[0]), CatalogEntries = new List<string>(),
                ManufacturerName = "Maker", WellShape = WellShapeTypeCode.Round, PlateWellDepth = 10,
                ValidVesselScanTypesCodes = new List<AcquisitionTypeCode> { AcquisitionTypeCode.Standard }, Magnification = ObjectiveMagnificationCode.x10,
            };
            // GetUninitializedObject runs no constructor, so _VesselType is the only vessel state
            // set here and everything else stays at its default.
            var vessel = (ScanVessel)FormatterServices.GetUninitializedObject(typeof(ScanVessel));
            Set(vessel, typeof(Vessel), "_VesselType", VesselTypeCategoryCode.Plate.CreateVesselType(plate));
            var scan = new ScanDateTime(new DateTime(2026, 12, 14, 9, 0, 0));
            var count = new Mock<ITimePlotMetric>();
            count.Setup(m => m.Text).Returns("Count");
            count.Setup(m => m.ScanDateTime).Returns(scan);
            // Every area filter gets the same single value, so each well the graph asks about
            // holds exactly one value.
            count.Setup(m => m.GetIndividualValuesForGraphing(It.IsAny<VesselAreaFilter>(), It.IsAny<Solletra.Statistics.OutlierRemovalMethod>(), It.IsAny<Interrupter>()))
                .Returns(new[] { new Constituents { Value = 42 } });
            var metrics = new Mock<IMetricProvider>();
            metrics.Setup(m => m.GetTimePlotMetrics()).Returns(new[] { count.Object });

            // Only A1 and B3 of the six wells are scanned.
            var scanned = new MultiSectorArea();
            scanned.Add(new Swell(0, 0));
            scanned.Add(new Swell(1, 2));
            var spec = ViewModelSource.Create<GraphSpecificationViewModel>();
            typeof(GraphSpecificationViewModel).GetProperty("Vessel").SetValue(spec, vessel);
            typeof(GraphSpecificationViewModel).GetProperty("AvailableAreaAsIndividualSectors").SetValue(spec, scanned);
            Set(spec, typeof(GraphSpecificationViewModel), "_metrics", metrics.Object);
            Set(spec, typeof(GraphSpecificationViewModel), "_userPrefs", new IncuCyteUserPreferences(Path.Combine(Path.GetTempPath(), "VesselGraphTests.prefs"), skipLoad: true));
            spec.SelectedTimePlotMetric = count.Object;
            var shown = ViewModelSource.Create<VesselGraphViewModel>();
            var windowing = new Mock<IWindowingService>();
            // The mocked Show calls the init callback on the prepared view model and returns it,
            // so the test holds the model OpenVesselGraph fills and no real window opens.
            windowing.Setup(w => w.Show(It.IsAny<object>(), It.IsAny<string>(), It.IsAny<string>(), It.IsAny<SnViewModelBase>(), It.IsAny<object>(), It.IsAny<Action<VesselGraphViewModel>>()))
                .Callback<object, string, string, SnViewModelBase, object, Action<VesselGraphViewModel>>((o, d, c, p, v, init) => init(shown))
                .Returns(shown);
            ((ISupportServices)spec).ServiceContainer.RegisterService(windowing.Object);

            spec.OpenVesselGraph();

            // One cell per well: only the first and last, A1 and B3, hold their one value, and the
            // four unscanned wells are empty.
            Assert.Equal(6, shown.GraphGrid.Data.Length);
            Assert.Equal(new[] { 1, 0, 0, 0, 0, 1 }, shown.GraphGrid.Data.Select(d => d.Values.Count).ToArray());
            using (var graph = new VesselGraph { Size = new Size(600, 400), GraphGrid = shown.GraphGrid })
            using (var bitmap = new Bitmap(600, 400))
            {
                // Drawing to a bitmap runs the control's full paint path over the empty cells; the
                // test passes as long as no exception is thrown.
                graph.DrawToBitmap(bitmap, new Rectangle(0, 0, 600, 400));
            }
        }

        /// <summary>Once the microplate graph window has its graph, its Edit menu offers Axis Scales.</summary>
        [Fact]
        public void TheEditMenuOffersAxisScalesOnceTheGraphIsGiven()
        {
            var prefs = new IncuCyteUserPreferences(Path.Combine(Path.GetTempPath(), "VesselGraphTests.prefs"), skipLoad: true);
            // A single trace with no values.
            var data = new[] { new MiniTraceData { Values = new Dictionary<DateTime, double>() } };
            using (var view = new VesselGraphView())
            {
                view.ViewModel.Initialize(new VesselGraphData(1, 1, data, new List<string> { "Count" }, prefs), new VesselGraphAxis());

                // The Axis Scales bar item is a private field, so it is read by reflection without
                // opening the menu.
                var axisScales = (DevExpress.XtraBars.BarItem)typeof(VesselGraphView).GetField("_axisScalesBarButtonItem", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(view);
                Assert.Equal(DevExpress.XtraBars.BarItemVisibility.Always, axisScales.Visibility);
            }
        }

        /// <summary>The microplate graph's axis, which the Axis Scales editor opens with, is the graph's own range.</summary>
        [Fact]
        public void TheGraphsAxisIsItsOwnRange()
        {
            var prefs = new IncuCyteUserPreferences(Path.Combine(Path.GetTempPath(), "VesselGraphTests.prefs"), skipLoad: true);
            var from = new DateTime(2026, 12, 1, 10, 0, 0);
            // Two values, 6 at the start and 8 four hours later, so the expected axis runs from 6
            // to 8 over those four hours.
            var data = new[] { new MiniTraceData { Values = new Dictionary<DateTime, double> { { from, 6 }, { from.AddHours(4), 8 } } } };
            using (var view = new VesselGraphView())
            {
                view.ViewModel.Initialize(new VesselGraphData(1, 1, data, new List<string> { "Count" }, prefs), new VesselGraphAxis());

                var axis = view.ViewModel.GraphAxis;
                // The axis passed in is empty, so all four values must come from the data;
                // comparing them in one array shows every mismatch at once.
                Assert.Equal(new object[] { 6.0, 8.0, from, from.AddHours(4) }, new object[] { axis.MinValue, axis.MaxValue, axis.DateFrom, axis.DateTo });
            }
        }

        /// <summary>The graphs' Save Graph window (the gating histograms' export) has its view model, which the windowing service reads.</summary>
        [Fact]
        public void TheGraphImageExporterHasItsViewModel()
        {
            using (var view = new GraphImageExporterView())
            {
                // png must be the format the exporter starts with; if the view had no view model,
                // reading it would throw a null reference.
                Assert.Equal("png", view.ViewModel.SelectedImageFormatType);
            }
        }
    }
}
