/*
 * Sets up the X and Y axes of a kinetic EC50 chart, lets the X axis be relabelled for hour, day or
 * date/time scales, and lets the Y axis switch between linear and logarithmic. Initialize
 * configures both axes from the data source. The X title is picked from the span of scan times,
 * and the Y axis starts logarithmic with a title carrying the compound units. The Show*Scale
 * methods change only the label pattern and title, not the values plotted.
 */
using DevExpress.XtraCharts;
using Solletra.IncuCyte.Client.Models.GraphingExporting;
using Solletra.IncuCyte.Win.Models.GraphingExporting;
using System;
using System.Data;
using System.Linq;

namespace Solletra.IncuCyte.Win.Models.Graphs.KineticEc50
{
    public class KineticEc50Axes : KineticEc50GraphBase
    {
        //constants

        private const string TitleTimeHoursAxisX = "Time (Hours)";
		private const string TitleTimeDaysAxisX = "Time (Days)";
		private const string TitleTimeDateAxisX = "Time (Date/Time)";

        /// <summary>
        /// {A} shows the argument as it is, while the date pattern puts the short date above the
        /// short time.
        /// </summary>
        private const string NumericLabel = "{A}";
        private const string DateTimeLabel = "{A:d}\n{A:t}";

        //methods

        public void Initialize(ChartControl chart, KineticEc50DataSource dataSource)
        {
            if (chart == null)
            {
                throw new ArgumentNullException();
            }

            if (dataSource == null)
            {
                throw new ArgumentNullException();
            }

            InitializeAxisX(chart, dataSource);
            InitializeAxisY(chart, dataSource);
        }

        /// <summary>
        /// GetAxisX throws for a null chart, so these scale methods need no check of their own.
        /// </summary>
        public void ShowHoursScale(ChartControl chart)
        {
            var axisX = (Axis2D)GetAxisX(chart);
            axisX.Label.TextPattern = NumericLabel;
            axisX.Title.Text = TitleTimeHoursAxisX;
        }

        public void ShowDaysScale(ChartControl chart)
        {
            var axisX = (Axis2D)GetAxisX(chart);
            axisX.Label.TextPattern = NumericLabel;
            axisX.Title.Text = TitleTimeDaysAxisX;
        }

        public void ShowDateScale(ChartControl chart)
        {
            var axisX = (Axis2D)GetAxisX(chart);
            // The pattern's line break is swapped for the platform newline before it reaches the
            // chart.
            axisX.Label.TextPattern = DateTimeLabel.Replace("\n", Environment.NewLine);
            axisX.Title.Text = TitleTimeDateAxisX;
        }

        public void SetLogarithmicAxisY(ChartControl chart, bool isLogarithmic)
        {
            if (chart == null)
            {
                throw new ArgumentNullException();
            }

            GetAxisY(chart).Logarithmic = isLogarithmic;
        }

        private void InitializeAxisX(ChartControl chart, KineticEc50DataSource dataSource)
        {
            AxisXBase axisX = GetAxisX(chart);
            axisX.DateTimeScaleOptions.MeasureUnit = DateTimeMeasureUnit.Minute;
            axisX.GridLines.Visible = false;
            axisX.Logarithmic = false;
            axisX.WholeRange.AlwaysShowZeroLevel = false;

            double xMaxValue = 0;
            string title = "";
            DateTime oldest = DateTime.MaxValue;

            // The earliest scan time is the zero point for the span; with no concentration data it
            // is the default DateTime, the loop below does not run, and the span stays 0.
            oldest = dataSource.ConcentrationData.OrderBy(c => c.ScanTime)
                .Select(c => c.ScanTime).FirstOrDefault();


            foreach (var singleCompound in dataSource.ConcentrationData)
            {
                var data = singleCompound.ConcentrationMeanDataSource.AsEnumerable();
                var rangeUnits = (singleCompound.ScanTime - oldest).Ticks;
                // Ticks are turned into fractional hours, so a scan 90 minutes after the earliest
                // gives 1.5.
                var xValueHours = 1.0 * rangeUnits / TimeSpan.TicksPerHour;
                xMaxValue = Math.Max(xMaxValue, xValueHours);
            }

            // Spans over 96 hours take the days title: scans covering 120 hours give Time (Days),
            // while exactly 96 stays in hours.
            if (xMaxValue > 96)
            {
                title = TitleTimeDaysAxisX;
            }
            else
            {
                title = TitleTimeHoursAxisX;
            }

            new AxisBuilder()
                .WithAxis(axisX)
                .ShowTitle(title)
                .Build();
        }

        private void InitializeAxisY(ChartControl chart, KineticEc50DataSource dataSource)
        {
            AxisYBase axisY = GetAxisY(chart);
            axisY.GridLines.Visible = false;
            // The Y axis starts base-10 logarithmic; SetLogarithmicAxisY can switch it later.
            axisY.Logarithmic = true;
            axisY.LogarithmicBase = 10;
            axisY.WholeRange.AlwaysShowZeroLevel = false;

            // With units of nM, the title reads EC50 (nM).
            var title = "EC50" + " (" + dataSource.CompoundUnits + ")";

            new AxisBuilder()
                .WithAxis(axisY)
                .ShowTitle(title)
                .Build();
        }
    }
}
