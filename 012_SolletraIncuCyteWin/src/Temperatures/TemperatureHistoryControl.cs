/*
 * Shows a bar chart of device temperatures from an ITemperatureMonitorApi, split into an idle
 * series and an active series, over a window of 1, 7 or 30 days picked in the range combo box.
 * Readings are cached in a list sorted by device time; PopulateTemperatureHistory drops entries
 * older than the window and fetches only from the newest cached time onward, then
 * PopulateTemperatureHistoryChart rebuilds both series from the cache. LoadContext supplies the
 * API and does the first load, and RefreshData does nothing until it has. An optional timer
 * repeats the incremental fetch and rebuild on the UI thread.
 */
#region

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Timers;
using System.Windows.Forms;

using DevExpress.XtraCharts;

using Solletra.FlowControl;
using Solletra.IncuCyte.Apis;
using Solletra.IncuCyte.Models.Devices;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Win.Controls;
using Solletra.Win;
using Solletra.Win.Controls;
using Solletra.Win.Helpers;

using SnControlExtensions = Solletra.Win.Controls.ControlAppearanceExtensions;

#endregion


namespace Solletra.IncuCyte.Win.Temperatures
{
    public partial class TemperatureHistoryControl : IcControlBase
    {
        /// <summary>
        /// Caps how many readings a single GetDeviceTemperatures call may return.
        /// </summary>
        private const int TemperatureHistoryMaxListCount = 2500;
        /// <summary>
        /// Palette colours follow series order, so IdleColor goes to the idle series and ScanColor
        /// to the active series, both added in that order.
        /// </summary>
        private static readonly Color IdleColor = Color.FromArgb(133, 167, 209);
        private static readonly Color ScanColor = Color.FromArgb(255, 60, 60);

        /// <summary>
        /// Static, so one lock is shared by every instance of this control; it serializes cache
        /// trimming, fetching and chart rebuilding.
        /// </summary>
        private static readonly object _lock = new object();
        /// <summary>
        /// Keyed by DeviceDateTime in ascending order, so the last value is the newest reading and
        /// becomes the start of the next incremental fetch.
        /// </summary>
        private readonly SortedList<DateTime, IDeviceTemperature> _temperatureHistory = new SortedList<DateTime, IDeviceTemperature>();

        /// <summary>
        /// A System.Timers timer raises Elapsed on a thread-pool thread, not the UI thread.
        /// </summary>
        private readonly System.Timers.Timer _refreshTimer = new System.Timers.Timer();

        private ITemperatureMonitorApi _api;

        private Series _idleSeries;
        private Series _activeSeries;

        private Muteable LoadMute;

        /// <summary>
        /// InitializeTemperatureHistoryRange sets SelectedIndex to 0, which can raise
        /// SelectedIndexChanged; RefreshData returns at once then because no API has been loaded
        /// yet. Auto-refresh starts disabled with a 30,000 ms interval.
        /// </summary>
        public TemperatureHistoryControl()
        {
            LoadMute = new Muteable();
            InitializeTemperatureHistoryChart();
            InitializeTemperatureHistoryRange();

            _refreshTimer.Enabled = false;
            _refreshTimer.AutoReset = true;
            _refreshTimer.Interval = 30 * 1000;
            _refreshTimer.Elapsed += TemperatureHistoryChart_AutoRefreshTimerElapsed;

            temperatureLayout.ApplyStandardLookAndFeel();
            temperatureHistoryRange.ApplyStandardLookAndFeel();
        }
        public bool AutoRefreshEnabled
        {
            get { return this._refreshTimer.Enabled; }
            set { this._refreshTimer.Enabled = value; }
        }

        /// <summary>
        /// In milliseconds, as System.Timers.Timer.Interval uses.
        /// </summary>
        public double AutoRefreshInterval
        {
            get { return this._refreshTimer.Interval; }
            set { this._refreshTimer.Interval = value; }
        }

        private void TemperatureHistoryChart_AutoRefreshTimerElapsed(object sender, ElapsedEventArgs e)
        {
            // BeginInvoke needs a live window handle, so a tick is skipped while the chart is
            // disposed or not yet created.
            if (this.temperatureHistoryChart == null || this.temperatureHistoryChart.IsDisposed ||
                !this.temperatureHistoryChart.IsHandleCreated)
            {
                return;
            }

            // Elapsed runs on a thread-pool thread. The fetch and chart rebuild are marshalled to
            // the UI thread with BeginInvoke.
            this.temperatureHistoryChart.BeginInvoke(
                new Action(() =>
                {
                    // The cache is not cleared here, so each tick fetches only readings from the
                    // newest cached time onward.
                    this.PopulateTemperatureHistory();
                    this.PopulateTemperatureHistoryChart();
                })
            );
        }
        /// <summary>
        /// Unlike RefreshData, this neither clears the cache first nor adjusts the Y axis range.
        /// </summary>
        public void LoadContext(ITemperatureMonitorApi api)
        {
            using (new Mute(this.LoadMute))
            {
                this._api = api;

                this.PopulateTemperatureHistory();
                this.PopulateTemperatureHistoryChart();
            }
        }

        #region Temperature Chart

        private void InitializeTemperatureHistoryChart()
        {
            var idleSeriesView = new SideBySideBarSeriesView();
            var scanSeriesView = new SideBySideBarSeriesView();
            // Both series are bar views, with points placed by reading time and sized by
            // temperature.
            this._idleSeries = new Series("Idle", ViewType.Bar);
            this._idleSeries.View = idleSeriesView;

            this._activeSeries = new Series("Active", ViewType.Bar);
            this._activeSeries.View = scanSeriesView;

            this.temperatureHistoryChart.Series.AddRange(new Series[] {this._idleSeries, this._activeSeries});

            var legend = this.temperatureHistoryChart.Legend;
            legend.UseCheckBoxes = false;
            legend.AlignmentVertical = LegendAlignmentVertical.TopOutside;
            legend.AlignmentHorizontal = LegendAlignmentHorizontal.Center;
            legend.Direction = LegendDirection.TopToBottom;

            this.temperatureHistoryChart.PaletteRepository.Add(
                "TemperatureMonitor",
                new Palette("TemperatureMonitor", new[]
                {
                    new PaletteEntry(IdleColor),
                    new PaletteEntry(ScanColor)
                })
            );

            this.temperatureHistoryChart.PaletteName = "TemperatureMonitor";

            // X axis
            var diagram = (XYDiagram) this.temperatureHistoryChart.Diagram;
            var axisX = diagram.AxisX;
            diagram.EnableAxisXScrolling = true;
            diagram.EnableAxisXZooming = true;
            diagram.EnableAxisYScrolling = true;
            diagram.EnableAxisYZooming = true;
            // Arguments are measured in seconds, so readings a few seconds apart still get
            // separate positions.
            axisX.DateTimeScaleOptions.MeasureUnit = DateTimeMeasureUnit.Second;
            var axisXTitle = axisX.Title;
            axisXTitle.Visibility = DevExpress.Utils.DefaultBoolean.True;
            axisXTitle.EnableAntialiasing = DevExpress.Utils.DefaultBoolean.True;
            axisXTitle.Alignment = StringAlignment.Center;
            axisXTitle.Text = "Date / Time";
            axisXTitle.Font = new Font("Tahoma", 10f, FontStyle.Bold);

            // Y axis 
            var axisY = diagram.AxisY;
            axisY.Interlaced = true;
            // The Y range follows the temperatures instead of being stretched down to zero.
            axisY.WholeRange.AlwaysShowZeroLevel = false;
            var axisYTitle = axisY.Title;
            axisYTitle.Visibility = DevExpress.Utils.DefaultBoolean.True;
            axisYTitle.EnableAntialiasing = DevExpress.Utils.DefaultBoolean.True;
            axisYTitle.Alignment = StringAlignment.Center;
            axisYTitle.Text = "Degrees Celsius";
            axisYTitle.Font = new Font("Tahoma", 10f, FontStyle.Bold);
        }

        /// <summary>
        /// Hit-tests the cursor position on each crosshair draw, and shows labels only while the
        /// cursor is over a series. For a value of 37.04 the label ends "at 37.0 °C", preceded by
        /// the reading time and "idle" or "active".
        /// </summary>
        private void temperatureHistoryChart_CustomDrawCrosshair(object sender, CustomDrawCrosshairEventArgs e)
        {
            ChartHitInfo hitInfo = temperatureHistoryChart.CalcHitInfo(temperatureHistoryChart.PointToClient(Cursor.Position), true);

            foreach (CrosshairElementGroup group in e.CrosshairElementGroups)
            {
                foreach (CrosshairElement element in group.CrosshairElements)
                {
                    if (hitInfo.InSeries)
                    {
                        var time = element.SeriesPoint.DateTimeArgument;
                        var value = element.SeriesPoint.Values[0];
                        var tufnel = "°C";

                        // Compares series by reference to tell the idle series from the active
                        // one.
                        bool isIdle = (Series)element.Series == _idleSeries;
                        element.LabelElement.Text = "{0}, {1} at {2:0.0} {3}".FormatSafe(
                            time.ToScanDateTimeIso9601SecondlessReadableString(),
                            isIdle ? "idle" : "active",
                            value,
                            tufnel);
                        element.Visible = true;
                    }
                    else
                    {
                        element.Visible = false;
                    }
                }
            }
        }

        #endregion

        #region Temperature History For Selected Device

        /// <summary>
        /// Each item's value is the number of days in the window that PopulateTemperatureHistory
        /// reads back.
        /// </summary>
        private void InitializeTemperatureHistoryRange()
        {
            this.temperatureHistoryRange.Properties.Items.Add(new ComboBoxObjectItem("24 hours", 1));
            this.temperatureHistoryRange.Properties.Items.Add(new ComboBoxObjectItem("One week", 7));
            this.temperatureHistoryRange.Properties.Items.Add(new ComboBoxObjectItem("30 days", 30));
            this.temperatureHistoryRange.SelectedIndex = 0;
        }

        private void temperatureHistoryRange_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.RefreshData();
        }

        /// <summary>
        /// Full reload: clearing the cache makes the next fetch start at the beginning of the
        /// window. If the Y axis span is under one degree, the range is fixed to one degree above
        /// its minimum; for example a minimum of 36.8 and a maximum of 37.2 span 0.4, so the axis
        /// becomes 36.8 to 37.8. Otherwise automatic ranging is restored.
        /// </summary>
        public void RefreshData()
        {
            if (this._api == null)
            {
                return;
            }

            this._temperatureHistory.Clear();
            this.PopulateTemperatureHistory();
            this.PopulateTemperatureHistoryChart();
            var diagram = (XYDiagram) this.temperatureHistoryChart.Diagram;

            if ((double) diagram.AxisY.WholeRange.MaxValue - (double) diagram.AxisY.WholeRange.MinValue < 1d)
            {
                diagram.AxisY.WholeRange.Auto = false;
                var value = (double) diagram.AxisY.WholeRange.MinValue;
                diagram.AxisY.WholeRange.SetMinMaxValues(value, value + 1);
            }
            else
            {
                diagram.AxisY.WholeRange.Auto = true;
            }
        }

        private void PopulateTemperatureHistory()
        {
            lock (_lock)
            {
                // The window runs from rangeDays before now up to now; 7 days for "One week".
                var indexEnd = DateTime.Now;
                var rangeDays = (int) ((ComboBoxObjectItem) this.temperatureHistoryRange.SelectedItem).Value;
                var rangeStart = DateTime.Now - TimeSpan.FromDays(rangeDays);
                // Copied to a list before removing, so the SortedList is not changed while it is
                // being enumerated.
                var currentHistoryKeys = _temperatureHistory.Where((k) => k.Key < rangeStart).ToList();
                currentHistoryKeys.ForEach((e) => _temperatureHistory.Remove(e.Key));

                DateTime start;
                // With an empty cache the whole window is fetched; otherwise only from the newest
                // cached reading onward. If the API returns that reading again, the keyed
                // assignment overwrites it instead of adding a duplicate.
                if (this._temperatureHistory.Count == 0)
                {
                    start = rangeStart;
                }
                else
                {
                    start = this._temperatureHistory.Values.LastOrDefault().DeviceDateTime;
                }

                var chartDiagram = (XYDiagram) this.temperatureHistoryChart.Diagram;
                chartDiagram.AxisX.WholeRange.Auto = false;
                // The X axis always spans the full window even when readings are sparse, with a
                // side margin of 1% of that span.
                chartDiagram.AxisX.WholeRange.SetMinMaxValues(rangeStart, indexEnd);
                chartDiagram.AxisX.VisualRange.Auto = true;
                chartDiagram.AxisY.VisualRange.Auto = true;
                chartDiagram.AxisX.WholeRange.SideMarginsValue = (chartDiagram.AxisX.WholeRange.MaxValueInternal -
                                                                    chartDiagram.AxisX.WholeRange.MinValueInternal)*
                                                                    0.01;
                this.GetLatestTemperatures(start, indexEnd);
            }
        }

        /// <summary>
        /// Failures are traced and swallowed, leaving the cache as it was. ToList forces the query
        /// inside the try, so errors raised during enumeration are caught too.
        /// </summary>
        private void GetLatestTemperatures(DateTime start, DateTime end)
        {
            IEnumerable<IDeviceTemperature> tuple;
            try
            {
                tuple = this._api.GetDeviceTemperatures(start, end, TemperatureHistoryMaxListCount).ToList();
            }
            catch (Exception ex)
            {
                SnTrace.WriteLine(ex);

                return;
            }

            foreach (var item in tuple)
            {
                // Assignment by key inserts or replaces, so each device time appears once.
                _temperatureHistory[item.DeviceDateTime] = item;
            }
        }

        /// <summary>
        /// Rebuilds both series from scratch in cache order, between BeginInit and EndInit. Any
        /// activity other than Idle is plotted as active.
        /// </summary>
        private void PopulateTemperatureHistoryChart()
        {
            lock (_lock)
            {
                this.temperatureHistoryChart.BeginInit();
                this._idleSeries.Points.Clear();
                this._activeSeries.Points.Clear();

                foreach (var temp in _temperatureHistory.Values)
                {
                    bool isIdle = temp.DeviceActivity == DeviceActivityTypeCode.Idle;
                    var point = new SeriesPoint(temp.DeviceDateTime, new double[] {temp.PredictedTemp});

                    if (isIdle)
                    {
                        this._idleSeries.Points.Add(point);
                    }
                    else
                    {
                        this._activeSeries.Points.Add(point);
                    }
                }

                this.temperatureHistoryChart.EndInit();
            }
        }
        #endregion

        /// <summary>
        /// When neither series has a point, the plot area is painted white and a centred "No
        /// Temperature Recorded" message is drawn in place of the chart.
        /// </summary>
        private void temperatureHistoryChart_CustomPaint(object sender, CustomPaintEventArgs e)
        {
            bool hasPoints = this.temperatureHistoryChart.Series.SelectMany((s) => s.ActualPoints).Count() > 0;
            if (!hasPoints)
            {
                var fmt = new StringFormat {Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center};

                e.Graphics.FillRectangle(Brushes.White, e.Bounds);
                e.Graphics.DrawString(
                    "No Temperature Recorded",
                    SolletraWinConstants.StandardBoldFont,
                    SystemBrushes.ControlDark,
                    e.Bounds,
                    fmt
                );
            }
        }
    }
}
