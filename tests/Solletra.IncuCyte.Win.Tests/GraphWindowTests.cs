/*
 * Exercises the graphing windows: the graph specification, the graph view, the export dialog,
 * chart customization, font options and the cell-trace raw data builder. Tests that read chart
 * axes or hit-test a list first show a real Form and pump messages with Application.DoEvents, so
 * handles exist and layout has run before anything is measured. Private members of the views are
 * reached by reflection by name, so renaming one breaks its test only when the test runs.
 * Preference objects are built on files in the temp folder with skipLoad set, so no stored
 * preferences feed in.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraCharts;
using Moq;
using Solletra.IncuCyte.Client.Models.GraphingExporting;
using Solletra.IncuCyte.Models.Domain.Graphing;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Win.GraphingExporting;
using Solletra.IncuCyte.Win.Mvvm.Views.GraphingExporting;
using Solletra.Statistics;
using Xunit;

namespace Solletra.IncuCyte.Win.Tests
{
    /// <summary>
    /// Graph Metrics opens the graph specification, and Graph opens the graph window; both
    /// views are made with their view models and bound, the graph's menus showing its settings.
    /// </summary>
    public class GraphWindowTests
    {
        [Fact]
        public void SpecificationAndGraphViewsAreMadeWithTheirBoundViewModels()
        {
            using (var specification = new GraphSpecificationView())
            using (var graph = new GraphView())
            {
                Assert.NotNull(specification.ViewModel);
                // Defaults before any data: a time plot metric type on the specification, per-well
                // errors and hours on the graph, yet the graph reports no time plot until one is
                // initialized.
                Assert.Equal(GraphType.TimePlot, specification.ViewModel.SelectedMetricType);
                Assert.Equal(ErrorCalculationType.PerWell, graph.ViewModel.ErrorType);
                Assert.Equal(XScaleUnits.Hours, graph.ViewModel.XDisplayUnits);
                Assert.False(graph.ViewModel.IsTimePlot);
            }
        }

        /// <summary>A histogram's x axis spans its bins' values once its window is shown (no time units to convert).</summary>
        [Fact]
        public void HistogramXAxisSpansItsBinsInItsWindow()
        {
            var metric = new Mock<IHistogramMetric>();
            metric.Setup(m => m.Text).Returns("Green Area");
            metric.Setup(m => m.Units).Returns("µm²");
            // Four areas between 149.15 and 487.42 inside bounds 0 and 600; the axis is expected
            // to end at the upper bound, 600, not at the largest value.
            var areas = new FloatHistogram(new[] { 149.15f, 160f, 477f, 487.42f }, 0f, 600f, 12);
            using (var form = new Form())
            using (var graph = new GraphView { Dock = DockStyle.Fill })
            {
                graph.ViewModel.Initialize(new HistogramGraphData(areas, DateTime.Now, metric.Object, new Mock<IHistogramGraphSpec>().Object, null));
                form.Controls.Add(graph);
                // The form must be shown and messages pumped before the axis ranges are read.
                form.Show();
                Application.DoEvents();

                AxisX axis = ((XYDiagram)((ChartControl)graph.Controls.Find("_chart", true)[0]).Diagram).AxisX;
                // Both the whole and the visible range must reach 600, compared to three decimal
                // places.
                Assert.Equal(600d, Convert.ToDouble(axis.WholeRange.MaxValue), 3);
                Assert.Equal(600d, Convert.ToDouble(axis.VisualRange.MaxValue), 3);
            }
        }

        /// <summary>A time plot's x axis spans its scans, in hours (09:00 to 13:00 is 4 h), once its window is shown, and in days once they are chosen.</summary>
        [Fact]
        public void TimePlotXAxisSpansItsScansInItsWindow()
        {
            var start = new DateTime(2026, 12, 1, 9, 0, 0);
            var tables = new GraphTableCollection { Title = "Green objects Count" };
            // Two wells, each with two scans and its own counts.
            foreach (var (well, counts) in new[] { ("A1", new[] { 18f, 24f }), ("A4", new[] { 300f, 380f }) })
            {
                var table = new GraphTable { TableName = well, AbsoluteStart = start };
                for (int i = 0; i < 2; i++)
                {
                    var row = table.NewRow();
                    // i = 0 and 1 give scans at start and four hours later.
                    row["Scan"] = start.AddHours(4 * i);
                    // The chained assignment writes the same count as value, mean and median.
                    row["Value"] = row["MeanValue"] = row["MedianValue"] = counts[i];
                    // Zero spread; the deviations are written as float and the errors as double.
                    row["StandardDeviationPerImage"] = row["StandardDeviationPerWell"] = 0f;
                    row["StandardErrorPerImage"] = row["StandardErrorPerWell"] = 0d;
                    table.Rows.Add(row);
                }
                tables.Add(table);
            }
            // Called after every table is added, so the absolute start time is set across the
            // whole collection.
            tables.SetAbsoluteStartTime();
            var count = new Mock<ITimePlotMetric>();
            count.Setup(m => m.Text).Returns("Count");
            var prefs = new IncuCyteUserPreferences(System.IO.Path.Combine(System.IO.Path.GetTempPath(), "GraphWindowTests.prefs"), skipLoad: true);
            // A saved-vessel record with a new Guid and no region group, as the support data the
            // time plot needs.
            var support = new GraphSupportData(prefs, null, null, new Solletra.IncuCyte.Client.Models.GraphingSave.SavedGraphVessel(Guid.NewGuid(), 1, RegionGroup.None, null, null));
            using (var form = new Form())
            using (var graph = new GraphView { Dock = DockStyle.Fill })
            {
                graph.ViewModel.Initialize(new TimePlotGraphData(tables, count.Object, false, support));
                form.Controls.Add(graph);
                form.Show();
                Application.DoEvents();

                AxisX axis = ((XYDiagram)((ChartControl)graph.Controls.Find("_chart", true)[0]).Diagram).AxisX;
                // Four hours from the first scan to the last is the visible maximum in the default
                // hour units.
                Assert.Equal(4d, Convert.ToDouble(axis.VisualRange.MaxValue), 3);
                // Its View menu offers the x axis's time units.
                var xUnits = (DevExpress.XtraBars.BarSubItem)typeof(GraphView).GetField("_xAxisDisplayBarSubItem", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(graph);
                Assert.Equal(DevExpress.XtraBars.BarItemVisibility.Always, xUnits.Visibility);
                graph.ViewModel.XDisplayUnits = XScaleUnits.Days;
                // The axis is read from the chart again so the assertion sees it after the unit
                // change.
                axis = ((XYDiagram)((ChartControl)graph.Controls.Find("_chart", true)[0]).Diagram).AxisX;
                // 4 h / 24 = 0.1667 days.
                Assert.Equal(4d / 24, Convert.ToDouble(axis.VisualRange.MaxValue), 3);
            }
        }

        /// <summary>Bins typed by hand reach the graph specification (the box's value, as its spinner commits it).</summary>
        [Fact]
        public void HistogramBinsTypedInTheBoxReachTheSpecification()
        {
            using (var specification = new GraphSpecificationView())
            {
                // The bin box is used with histogram autoscale turned off.
                specification.ViewModel.AutoScaleHistogramSettings = false;
                var bins = (Control)specification.Controls.Find("_histoBin", true)[0];
                // Single requires the bin control to hold exactly one NumericUpDown.
                var spinner = bins.Controls.OfType<NumericUpDown>().Single();

                // Setting Value is how the spinner commits a typed number, and the binding must
                // carry it to HistogramBin.
                spinner.Value = 12;

                Assert.Equal(12, specification.ViewModel.HistogramBin);
            }
        }

        /// <summary>The Select Scan list shows each scan in one cell, its time from the first scan (14:00 after 10:00: "0d 4h 0m"), not three cells "0…".</summary>
        [Fact]
        public void TheSelectScanListShowsEachScansTimeInOneCell()
        {
            using (var specification = new GraphSpecificationView())
            {
                var picker = (Solletra.IncuCyte.Win.Controls.SnDateTimePicker)specification.Controls.Find("_dateTimePicker", true)[0];
                var first = new ScanDateTime(2026, 12, 1, 10, 0);
                // Scans at 10:00 and 14:00, with the first one as reference.
                picker.LoadContext(new[] { first, new ScanDateTime(2026, 12, 1, 14, 0) }, first);
                var view = (DevExpress.XtraGrid.Views.Base.ColumnView)((DevExpress.XtraGrid.GridControl)picker.Controls.Find("_dtGrid", true)[0]).MainView;
                // Row 1 is the 14:00 scan; comparing the sequence of visible cells requires
                // exactly one column, reading "0d 4h 0m".
                Assert.Equal(new[] { "0d 4h 0m" }, view.VisibleColumns.Select(c => view.GetRowCellDisplayText(1, c)));
            }
        }

        /// <summary>Select All in the grouped Select Scan list selects every scan (group rows are no scans).</summary>
        [Fact]
        public void SelectAllInTheGroupedScanListSelectsEveryScan()
        {
            using (var specification = new GraphSpecificationView())
            {
                var picker = (Solletra.IncuCyte.Win.Controls.SnDateTimePicker)specification.Controls.Find("_dateTimePicker", true)[0];
                // The scans fall on different days, so grouping by absolute date gives two groups.
                var scans = new[] { new ScanDateTime(2026, 12, 1, 10, 0), new ScanDateTime(2026, 12, 2, 14, 0) };
                picker.LoadContext(scans, scans[0]);
                // GroupByAbsolute is private and called by name.
                typeof(Solletra.IncuCyte.Win.Controls.SnDateTimePicker).GetMethod("GroupByAbsolute", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(picker, null);

                picker.SelectAll();

                // Sorted so selection order does not matter; group rows must add nothing, leaving
                // exactly the two scans.
                Assert.Equal(scans, picker.SelectedScanDateTimes.OrderBy(t => t));
            }
        }

        /// <summary>The Concentration Response tab selects the dose-response graph (its button's Selected is bound both ways).</summary>
        [Fact]
        public void ConcentrationResponseTabSelectsTheDoseResponseGraph()
        {
            using (var specification = new GraphSpecificationView())
            {
                var tab = (Solletra.Win.Controls.SnSelectableUltraFlatButton)specification.Controls.Find("_doseResponseSimpleButton", true)[0];
                // A click must set the view model's type and, back through the binding, mark the
                // button selected.
                tab.PerformClick();
                Assert.Equal(GraphType.DoseResponse, specification.ViewModel.SelectedMetricType);
                Assert.True(tab.Selected);
            }
        }

        /// <summary>
        /// Export Data's destinations show their texts and take a click on them: the choice
        /// under the click is checked and the others are not.
        /// </summary>
        [Fact]
        public void ExportDataDestinationIsChosenByAClickOnItsText()
        {
            var prefs = new IncuCyteUserPreferences(System.IO.Path.Combine(System.IO.Path.GetTempPath(), "GraphExporterTests.prefs"), skipLoad: true);
            var flags = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;
            // Passed by position to the exporter's first non-public constructor, so their number
            // and order must match its parameters.
            var args = new object[] { new Mock<IMetricExportProvider>().Object, prefs, RegionGroup.None, new System.Collections.Generic.List<Solletra.IncuCyte.Models.Domain.PlateMaps.Replicate>(),
                false, "Well", ErrorValue.None, ErrorCalculationType.None, false, false, true, false, false };
            using (var exporter = (Form)typeof(GraphExporter).GetConstructors(flags)[0].Invoke(args))
            {
                exporter.Show();
                Application.DoEvents();
                foreach (var name in new[] { "_toSingleFile", "_toClipboard" })
                {
                    var choice = (DevExpress.XtraEditors.CheckEdit)exporter.Controls.Find(name, true)[0];
                    // The caption is looked for as the child control at the check box's centre; if
                    // there is none, the null-conditional gives null and the comparison fails.
                    var text = choice.GetChildAtPoint(new System.Drawing.Point(choice.Width / 2, choice.Height / 2));
                    Assert.Equal(choice.Properties.Caption, text?.Text);
                    // OnClick is invoked on that child directly, in place of a mouse click.
                    typeof(Control).GetMethod("OnClick", flags).Invoke(text, new object[] { EventArgs.Empty });
                    Application.DoEvents();
                    // Of all three destinations, including _toManyFiles which is never clicked,
                    // only the clicked one may be checked.
                    Assert.Equal(new[] { name }, new[] { "_toSingleFile", "_toClipboard", "_toManyFiles" }
                        .Where(n => ((DevExpress.XtraEditors.CheckEdit)exporter.Controls.Find(n, true)[0]).Checked));
                }
            }
        }

        /// <summary>
        /// Customize Chart lists the axes by their titles (the chart's layout keeps its
        /// diagram), and a click on an element shows that element's options.
        /// </summary>
        [Fact]
        public void TheCustomizationListNamesTheAxesAndAClickShowsAnElementsOptions()
        {
            var flags = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;
            // A chart with one line series and titled axes whose serialized layout is the
            // customization's input.
            var chart = new ChartControl();
            var series = new Series("A1", ViewType.Line);
            series.Points.Add(new SeriesPoint(0d, 6d));
            chart.Series.Add(series);
            ((XYDiagram)chart.Diagram).AxisX.Title.Text = "Time (Hours)";
            ((XYDiagram)chart.Diagram).AxisY.Title.Text = "Count";
            var prefs = new IncuCyteUserPreferences(System.IO.Path.Combine(System.IO.Path.GetTempPath(), "GraphWindowTests.prefs"), skipLoad: true);
            using (var graph = new GraphView())
            using (var form = new Form { Size = new System.Drawing.Size(1300, 800) })
            using (var view = new GraphCustomizationView { Dock = DockStyle.Fill })
            {
                ((DevExpress.Mvvm.ISupportParentViewModel)view.ViewModel).ParentViewModel = graph.ViewModel;
                form.Controls.Add(view);
                form.Show();
                view.ViewModel.Initialize(prefs, new GraphCustomizationData(chart.SerializeChartLayout(), null, null, null, null));
                Application.DoEvents();

                var tree = (DevExpress.XtraTreeList.TreeList)view.Controls.Find("_elementTreeList", true)[0];
                var axes = tree.Nodes.Cast<DevExpress.XtraTreeList.Nodes.TreeListNode>().Single(n => n.GetValue(0) as string == "Axes");
                // The Axes node's children must be named by the axis titles, X first.
                Assert.Equal(new[] { "Time (Hours)", "Count" }, axes.Nodes.Select(n => n.GetValue(0)));
                // Every pixel row at x = 60 is hit-tested to find the first axis node's row; First
                // throws if it is not visible, which the 1300 by 800 form allows for.
                var row = Enumerable.Range(0, tree.Height).First(y => tree.CalcHitInfo(new System.Drawing.Point(60, y)).Node == axes.FirstNode);
                // A synthetic left mouse-down on that row selects the node.
                typeof(Control).GetMethod("OnMouseDown", flags).Invoke(tree, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 60, row, 0) });
                // The options panel's caption, from a private layout item, must switch to the axis
                // options.
                Assert.Equal("Axis Options", ((DevExpress.XtraLayout.LayoutControlItem)typeof(GraphCustomizationView).GetField("_optionsLayoutControlItem", flags).GetValue(view)).Text);
            }
        }

        /// <summary>
        /// The remove button on a title's node takes the title off the chart and its
        /// node out of the list (the node sits under "Titles", not at the list's top).
        /// </summary>
        [Fact]
        public void RemovingATitleTakesItsNodeOutOfTheList()
        {
            var flags = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;
            var chart = new ChartControl();
            var series = new Series("A1", ViewType.Line);
            series.Points.Add(new SeriesPoint(0d, 6d));
            chart.Series.Add(series);
            chart.Titles.Add(new ChartTitle { Text = "Growth" });
            var prefs = new IncuCyteUserPreferences(System.IO.Path.Combine(System.IO.Path.GetTempPath(), "GraphWindowTests.prefs"), skipLoad: true);
            using (var graph = new GraphView())
            using (var form = new Form { Size = new System.Drawing.Size(1300, 800) })
            using (var view = new GraphCustomizationView { Dock = DockStyle.Fill })
            {
                ((DevExpress.Mvvm.ISupportParentViewModel)view.ViewModel).ParentViewModel = graph.ViewModel;
                form.Controls.Add(view);
                form.Show();
                view.ViewModel.Initialize(prefs, new GraphCustomizationData(chart.SerializeChartLayout(), null, null, null, null));
                Application.DoEvents();

                var tree = (DevExpress.XtraTreeList.TreeList)view.Controls.Find("_elementTreeList", true)[0];
                var titles = tree.Nodes.Cast<DevExpress.XtraTreeList.Nodes.TreeListNode>().Single(n => n.GetValue(0) as string == "Titles");
                // The title node sits under Titles and must be its only child.
                var title = titles.Nodes.Single();
                var row = Enumerable.Range(0, tree.Height).First(y => tree.CalcHitInfo(new System.Drawing.Point(60, y)).Node == title);
                typeof(Control).GetMethod("OnMouseDown", flags).Invoke(tree, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 60, row, 0) });
                // The list is repainted before the _buttons field is read.
                tree.Refresh();
                var buttons = (System.Collections.IEnumerable)typeof(DevExpress.XtraTreeList.TreeList).GetField("_buttons", flags).GetValue(tree);
                // Each tuple pairs a node with its button, editor item and bounds; the bounds of
                // the title node's button are taken.
                var remove = buttons.Cast<(DevExpress.XtraTreeList.Nodes.TreeListNode Node, DevExpress.XtraEditors.Controls.EditorButton Button, DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit Item, System.Drawing.Rectangle Bounds)>().Single(b => b.Node == title).Bounds;
                // A mouse-down at the centre of the remove button.
                typeof(Control).GetMethod("OnMouseDown", flags).Invoke(tree, new object[] { new MouseEventArgs(MouseButtons.Left, 1, remove.X + remove.Width / 2, remove.Y + remove.Height / 2, 0) });

                // Both the chart's title and its node must be gone.
                Assert.Empty(view.Chart.Titles);
                Assert.Empty(titles.Nodes);
            }
        }

        /// <summary>A font size typed into a chart element's Size box (text, not a listed size) reaches the element's font.</summary>
        [Fact]
        public void AFontSizeTypedInTheSizeBoxReachesTheElementsFont()
        {
            using (var options = new Solletra.IncuCyte.Win.Controls.GraphingExporting.Customization.FontOptions())
            {
                System.Drawing.Font changed = null;
                // The callback keeps the last font reported.
                options.InitializeFontOptions(new System.Drawing.Font("Tahoma", 10f), System.Drawing.Color.Black, (f, c) => changed = f);
                var size = (DevExpress.XtraEditors.ComboBoxEdit)options.Controls.Find("_sizeComboBoxEdit", true)[0];

                // "13" is typed text, not a listed size, and must be parsed to 13 points.
                size.EditValue = "13";

                // If the callback never ran, changed is still null and the test fails here.
                Assert.Equal(13f, changed.Size);
            }
        }

        /// <summary>The Export menu's title showed Mono's item hint ("&amp;Export") over its opened menu.</summary>
        [Fact]
        public void TheExportMenuTitleShowsNoHint()
        {
            using (var graph = new GraphView())
            {
                // Pre-order walk that includes the root control.
                System.Collections.Generic.IEnumerable<Control> All(Control c) => c.Controls.Cast<Control>().SelectMany(All).Prepend(c);
                // The ampersand is the item's mnemonic marker; Single requires exactly one such
                // item across all tool strips.
                ToolStripItem export = All(graph).OfType<ToolStrip>().SelectMany(s => s.Items.Cast<ToolStripItem>()).Single(i => i.Text == "&Export");
                // GetToolTip is private; a null result counts as empty, so only a non-empty hint
                // fails.
                Assert.Equal(string.Empty, typeof(ToolStripItem).GetMethod("GetToolTip", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(export, null) ?? string.Empty);
            }
        }

        /// <summary>A cell-trace graph with no traces exports its header row alone.</summary>
        [Fact]
        public void ACellTraceGraphWithNoTracesExportsItsHeaderAlone()
        {
            // A summary trace with an empty trace list.
            var rawData = new Solletra.IncuCyte.Win.Models.GraphingExporting.CellTraceRawDataBuilder()
                .SetIsSummaryTrace(true)
                .SetCellTraces(new System.Collections.Generic.List<CellTrace>())
                .Build().RawData;
            // The output must be just the header "trace," and one newline.
            Assert.Equal("trace," + Environment.NewLine, rawData);
        }
    }
}
