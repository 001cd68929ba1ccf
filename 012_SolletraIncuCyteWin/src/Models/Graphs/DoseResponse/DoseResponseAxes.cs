/*
 * Configures the axes of a dose-response chart. Initialize sets up the primary X axis as a base-10
 * logarithmic concentration axis and the primary Y axis as a linear metric axis. Both have no grid
 * lines and take their titles from the data source. The other public methods change a chart that
 * is already set up: they retitle X when compounds are combined, add a secondary Y axis for each
 * metric, or switch the primary Y axis between linear and logarithmic. Each public method throws
 * ArgumentNullException when a required argument is null.
 */
using System;
using System.Linq;

using DevExpress.XtraCharts;

using Solletra.IncuCyte.Client.Models.GraphingExporting;
using Solletra.IncuCyte.Win.Models.GraphingExporting;

namespace Solletra.IncuCyte.Win.Models.Graphs.DoseResponse
{
    public class DoseResponseAxes : DoseResponseGraphBase
    {
        public void Initialize(ChartControl chart, DoseResponseDataSource dataSource)
        {
            if (chart == null)
                throw new ArgumentNullException();
            if (dataSource == null)
                throw new ArgumentNullException();

            InitializeAxisX(chart, dataSource);
            InitializeAxisY(chart, dataSource);
        }

        public void SetCombinedAxisTitleX(ChartControl chart, DoseResponseDataSource dataSource)
        {
            if (chart == null)
                throw new ArgumentNullException();
            if (dataSource == null)
                throw new ArgumentNullException();

            var axis = GetAxisX(chart);
            // Leaves out the replicate name that InitializeAxisX puts in the title, so with units
            // "nM" the title reads "Concentration (nM)".
            var title = "Concentration (" + dataSource.SelectedCompoundUnits + ")";

            (new AxisBuilder()).WithAxis(axis).ShowTitle(title).Build();
        }

        public void CreateSecondaryAxisY(ChartControl chart, DoseResponseDataSource dataSource)
        {
            if (chart == null)
                throw new ArgumentNullException();
            if (dataSource == null)
                throw new ArgumentNullException();

            var diagram = GetDiagram<XYDiagram>(chart);
            // Duplicates are found by comparing each axis's title text, not its Name, with the
            // metric name. Calling this twice for the same metric therefore adds only one axis.
            var axisAlreadyExists = GetAllAxisY(diagram).Where(p => p.Title.Text == dataSource.MetricName);

            if (axisAlreadyExists.Any())
                return;

            var axis = new SecondaryAxisY();
            // A null metric name becomes an empty name and an empty title rather than failing.
            axis.Name = dataSource.MetricName ?? "";
            axis.GridLines.Visible = false;
            // The axis is linear like the primary Y axis; the base takes effect only if
            // Logarithmic is switched on later.
            axis.Logarithmic = false;
            axis.LogarithmicBase = 10;
            // Lets the range fit the data instead of being stretched to include zero.
            axis.WholeRange.AlwaysShowZeroLevel = false;

            var title = dataSource.MetricName ?? "";
            (new AxisBuilder()).WithAxis(axis).ShowTitle(title).Build();

            diagram.SecondaryAxesY.Add(axis);
        }

        public void SetLogarithmicAxisY(ChartControl chart, bool isLogarithmic)
        {
            if (chart == null)
                throw new ArgumentNullException();

            var axis = GetAxisY(chart);
            // Only the primary Y axis changes; secondary axes created by CreateSecondaryAxisY keep
            // their own setting.
            axis.Logarithmic = isLogarithmic;
        }

        private void InitializeAxisX(ChartControl chart, DoseResponseDataSource dataSource)
        {
            var axis = GetAxisX(chart);

            axis.GridLines.Visible = false;
            // Each decade of concentration gets the same width, so 0.01, 0.1, 1 and 10 are evenly
            // spaced.
            axis.Logarithmic = true;
            axis.LogarithmicBase = 10;
            axis.Tickmarks.Length = 10;
            axis.Tickmarks.MinorLength = 5;
            axis.WholeRange.AlwaysShowZeroLevel = false;

            // Produces, for example, "Drug A (nM)"; CompoundReplicateName is not null-guarded
            // here, unlike MetricName on the Y axis.
            var title = dataSource.CompoundReplicateName + " (" + dataSource.SelectedCompoundUnits + ")";
            (new AxisBuilder()).WithAxis(axis).ShowTitle(title).Build();
        }

        private void InitializeAxisY(ChartControl chart, DoseResponseDataSource dataSource)
        {
            var axis = GetAxisY(chart);

            axis.GridLines.Visible = false;
            axis.Logarithmic = false;
            axis.LogarithmicBase = 10;
            axis.WholeRange.AlwaysShowZeroLevel = false;

            var title = dataSource.MetricName ?? "";
            (new AxisBuilder()).WithAxis(axis).ShowTitle(title).Build();
        }
    }
}
