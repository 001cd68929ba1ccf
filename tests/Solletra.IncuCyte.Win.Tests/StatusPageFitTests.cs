/*
 * Hosts the Status page views in a real, shown form that starts at 1428×705. Each test pumps
 * messages with Application.DoEvents, then reads control bounds or DevExpress chart hit tests.
 * Every test gets its IStatusApi from Api and sets it on a POCO StatusViewModel by reflection. The
 * current-status view reaches that model through its parent view model. Controls are found by name
 * or type across the whole tree with All, so renaming a looked-up control breaks its test.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Mvvm;
using DevExpress.Mvvm.POCO;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using Moq;
using Solletra.IncuCyte.Apis;
using Solletra.IncuCyte.Client.Models.Status;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.Status;
using Solletra.IncuCyte.Models.Devices;
using Solletra.IncuCyte.Win.Mvvm.Views;
using Solletra.IncuCyte.Win.Mvvm.Views.Status;
using Xunit;

namespace Solletra.IncuCyte.Win.Tests
{
    /// <summary>
    /// The Status page fits a smaller page, also after a resize: the current status (designed 1128x820)
    /// keeps its status grids inside it, and Logs, opened from the status page, its search box.
    /// The disk donut, whose series is not shown in the legend, draws no legend.
    /// Each temperature reading is its own thin bar at its time (the X axis' measure unit is a second).
    /// </summary>
    public class StatusPageFitTests
    {
        [Fact]
        public void TheStatusGridsFitThePageAlsoAfterAResize()
        {
            var status = ViewModelSource.Create<StatusViewModel>();
            typeof(StatusViewModel).GetProperty(nameof(StatusViewModel.StatusApi)).SetValue(status, Api(out _).Object);
            using (var form = new Form { ClientSize = new System.Drawing.Size(1428, 705) })
            {
                var view = new DeviceCurrentStatusView { Dock = DockStyle.Fill };
                ((ISupportParentViewModel)view.ViewModel).ParentViewModel = status;
                form.Controls.Add(view);
                form.Show();
                Application.DoEvents();
                var grids = All(view).Where(c => c.Name == "_archiveStatusGrid" || c.Name == "_analysisStatusGrid").ToList();
                Assert.Equal(2, grids.Count);
                // After the first layout, both grids must end in the lower part of the 705-pixel
                // client area: not cut off below it and not left far above it.
                Assert.All(grids, g => Assert.InRange(g.Bottom, 600, 705));

                // The client area shrinks and messages are pumped again, so the layout must follow
                // a resize and not only the first size.
                form.ClientSize = new System.Drawing.Size(1300, 600);
                Application.DoEvents();
                Assert.All(grids, g => Assert.InRange(g.Bottom, 500, 600));
            }
        }

        [Fact]
        public void TheDiskDonutDrawsNoLegend()
        {
            var status = ViewModelSource.Create<StatusViewModel>();
            typeof(StatusViewModel).GetProperty(nameof(StatusViewModel.StatusApi)).SetValue(status, Api(out _).Object);
            using (var form = new Form { ClientSize = new System.Drawing.Size(1428, 705) })
            {
                var view = new DeviceCurrentStatusView { Dock = DockStyle.Fill };
                ((ISupportParentViewModel)view.ViewModel).ParentViewModel = status;
                form.Controls.Add(view);
                form.Show();
                // 252L << 30 and 69L << 30 are 252 and 69 GiB, so the donut has a used part and a
                // free part to draw.
                view.ViewModel.UpdateStatus(new DeviceStatusResult { TotalDiskBytes = 252L << 30, FreeDiskBytes = 69L << 30 });
                Application.DoEvents();
                var chart = All(view).OfType<ChartControl>().Single(c => c.Name == "_hardDiskCapacityChart");
                // Every pixel of the chart is hit-tested; the first assertion proves the donut is
                // drawn at all, so the second cannot pass merely because the chart is empty.
                var points = Enumerable.Range(0, chart.Width).SelectMany(x => Enumerable.Range(0, chart.Height).Select(y => new System.Drawing.Point(x, y)));
                Assert.Contains(points, p => chart.CalcHitInfo(p).SeriesPoint != null);
                Assert.DoesNotContain(points, p => chart.CalcHitInfo(p).InLegend);
            }
        }

        [Fact]
        public void EachTemperatureReadingIsItsOwnBarAtItsTime()
        {
            var status = ViewModelSource.Create<StatusViewModel>();
            var api = Api(out _);
            DateTime now = DateTime.Now;
            // Twelve readings, one per hour going back from ten minutes before now; k = 1, 4, 7
            // and 10 are Scanning and the rest Idle, so the history mixes both activity codes.
            var readings = Enumerable.Range(0, 12).Select(k => new DeviceTemperature(now.AddHours(-k).AddMinutes(-10), k % 3 == 1 ? DeviceActivityTypeCode.Scanning : DeviceActivityTypeCode.Idle, 36.5f, 36.1f, 1)).ToList();
            // The mocked API returns these same readings whatever time range or count the view
            // asks for.
            api.Setup(a => a.TemperatureMontitorApi().GetDeviceTemperatures(It.IsAny<DateTime>(), It.IsAny<DateTime>(), It.IsAny<int>())).Returns(readings);
            typeof(StatusViewModel).GetProperty(nameof(StatusViewModel.StatusApi)).SetValue(status, api.Object);
            using (var form = new Form { ClientSize = new System.Drawing.Size(1428, 705) })
            {
                var view = new DeviceCurrentStatusView { Dock = DockStyle.Fill };
                ((ISupportParentViewModel)view.ViewModel).ParentViewModel = status;
                form.Controls.Add(view);
                form.Show();
                Application.DoEvents();
                var chart = All(view).OfType<ChartControl>().Single(c => c.Name == "temperatureHistoryChart");
                var diagram = (XYDiagram)chart.Diagram;
                // The chart is scanned along the pixel row at value 34, so only bars that reach
                // that height are counted.
                int y = diagram.DiagramToPoint(now, 34).Point.Y;
                var hits = Enumerable.Range(0, chart.Width).Select(x => (X: x, Hit: chart.CalcHitInfo(new System.Drawing.Point(x, y)).SeriesPoint)).Where(h => h.Hit != null).ToList();
                // Twelve distinct series points along that row mean no two readings share a bar.
                Assert.Equal(12, hits.Select(h => h.Hit).Distinct().Count());
                // Each hit pixel must lie within 2 pixels of its own reading's time, so every bar
                // is thin and sits at its argument.
                Assert.All(hits, h => Assert.InRange(h.X - diagram.DiagramToPoint(h.Hit.DateTimeArgument, 34).Point.X, -2, 2));
            }
        }

        [Fact]
        public void TheLogsSearchBoxFitsThePageAlsoAfterAResize()
        {
            // Puts ViewFactory in the default service container before the status view is built
            // and asked to show its logs.
            ServiceContainer.Default.RegisterService(ViewFactory.Instance);
            var api = Api(out IncuCyteUserPreferences prefs);
            api.Setup(a => a.SessionType()).Returns(SessionTypeCode.Device.ToSessionType());
            using (var form = new Form { ClientSize = new System.Drawing.Size(1428, 705) })
            {
                var view = new StatusView { Dock = DockStyle.Fill };
                form.Controls.Add(view);
                form.Show();
                view.ViewModel.Initialize(api.Object, prefs, true);
                view.ViewModel.ViewLogs();
                Application.DoEvents();
                var search = All(All(view).OfType<LogsView>().Single()).OfType<SearchControl>().Single();
                // The search box's right edge is mapped into form coordinates and must lie within
                // 128 pixels of the 1428-pixel width, so it is inside the page and near its right
                // side.
                Assert.InRange(form.PointToClient(search.PointToScreen(new System.Drawing.Point(search.Width, 0))).X, 1300, 1428);

                form.ClientSize = new System.Drawing.Size(1296, 618);
                Application.DoEvents();
                // After the shrink to 1296, the edge must again fall within 126 pixels of the new
                // width, so the box followed the page and did not stay put or run past it.
                Assert.InRange(form.PointToClient(search.PointToScreen(new System.Drawing.Point(search.Width, 0))).X, 1170, 1296);
            }
        }

        /// <summary>
        /// Loose mock whose unset members return further mocks rather than null, so chained calls
        /// such as TemperatureMontitorApi() work without setup. Both job status APIs share one
        /// preferences object that uses a temp file and skips loading, so preferences saved on the
        /// machine cannot change the layout.
        /// </summary>
        private static Mock<IStatusApi> Api(out IncuCyteUserPreferences prefs)
        {
            var api = new Mock<IStatusApi> { DefaultValue = DefaultValue.Mock };
            var userPrefs = prefs = new IncuCyteUserPreferences(Path.Combine(Path.GetTempPath(), "StatusPageFitTests.prefs"), skipLoad: true);
            api.Setup(a => a.ArchJobStatusApi().UserPrefs()).Returns(userPrefs);
            api.Setup(a => a.AlysJobStatusApi().UserPrefs()).Returns(userPrefs);
            return api;
        }

        /// <summary>
        /// Lazily yields every descendant, depth first, each control before its own children.
        /// </summary>
        private static IEnumerable<Control> All(Control c) => c.Controls.Cast<Control>().SelectMany(k => new[] { k }.Concat(All(k)));
    }
}
