/*
 * Builds a dose-response data source from a four-parameter logistic with two replicate wells per
 * concentration and lets it fit itself. The test checks that the graph specification view's
 * Concentration Response page shares the specification's view model. It then gives
 * DoseResponseGraphView that source and reads the chart's series: their count, a name carrying the
 * EC50 with its units, and the sampled fitted line.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using DevExpress.XtraCharts;
using Solletra.IncuCyte.Client.Models.GraphingExporting;
using Solletra.IncuCyte.Win.Mvvm.Views.GraphingExporting;
using Xunit;

namespace Solletra.IncuCyte.Win.Tests
{
    /// <summary>
    /// The graph specification hands its Concentration Response page's view model to its own,
    /// and the dose-response window draws a compound's fitted curve with its EC50.
    /// </summary>
    public class DoseResponseGraphTests
    {
        // A 4PL response with bottom 10, top 100 and EC50 0.5 uM, two wells per concentration.
        private static DoseResponseDataSource Source()
        {
            var source = new DoseResponseDataSource { VesselName = "H38 dose plate", CompoundReplicateName = "CMP - HT1080", MetricName = "Count (Per Image)", SelectedCompoundUnits = "uM" };
            foreach (var c in new[] { 0.01, 0.03, 0.1, 0.3, 1, 3, 10 })
            {
                // Hill slope 1: at c = 1 the response is 10 + 90 / 1.5 = 70, at c = 0.01 about
                // 11.76 and at c = 10 about 95.71.
                var response = 10 + 90 / (1 + 0.5 / c);
                // Replicates at plus and minus 1 keep each concentration's mean on the curve while
                // giving it a nonzero spread.
                source.WellValues.Add(new DoseResponseDataSource.WellValue(null, c, response + 1));
                source.WellValues.Add(new DoseResponseDataSource.WellValue(null, c, response - 1));
            }
            // Calculate returns the source itself, so the fit is done before the view sees it.
            return source.Calculate();
        }

        [Fact]
        public void ConcentrationResponseGraphShowsTheFittedCurveAndItsEc50()
        {
            using (var specification = new GraphSpecificationView())
            {
                var page = (DoseResponseGraphSpecView)specification.Controls.Find("_doseResponseSpec", true)[0];
                // Same checks reference identity: the page must use the specification's own view
                // model, not a copy.
                Assert.Same(page.ViewModel, specification.ViewModel.DoseResponseSpec);
            }
            using (var graph = new DoseResponseGraphView())
            {
                graph.ViewModel.DataSourceList = new List<DoseResponseDataSource> { Source() };
                graph.ViewModel.Initialize();

                var series = ((ChartControl)graph.Controls.Find("_chart", true)[0]).Series.OfType<Series>().ToList();
                Assert.Equal(3, series.Count);
                // The units in the name come from SelectedCompoundUnits, "uM".
                Assert.Contains(series, s => s.Name.Contains("EC50:") && s.Name.Contains("(uM)"));
                // Exactly one series uses a line view, and its data table holds 100 sampled points
                // of the fitted curve.
                Assert.Equal(100, ((DataTable)series.Single(s => s.View is LineSeriesView).DataSource).Rows.Count);
            }
        }
    }
}
