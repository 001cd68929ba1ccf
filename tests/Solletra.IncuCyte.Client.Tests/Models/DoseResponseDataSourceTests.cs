/*
 * Builds dose-response sources from a known four-parameter logistic curve and checks the means,
 * the fitted parameters and the fit outcome that Calculate produces. SourceFor adds two wells per
 * concentration, one unit above and one below the curve, so each mean equals the curve value and
 * the fit can recover the curve's parameters.
 */
using System;
using System.Data;
using System.Linq;
using Solletra.IncuCyte.Client.Models.GraphingExporting;
using Xunit;

namespace Solletra.IncuCyte.Client.Tests.Models
{
    public class DoseResponseDataSourceTests
    {
        // Response of a 4PL curve with bottom 10, top 100, EC50 2 and Hill slope 1.
        private static double Response(double concentration) => 10 + 90 / (1 + Math.Pow(10, Math.Log10(2) - Math.Log10(concentration)));

        private static DoseResponseDataSource SourceFor(double[] concentrations)
        {
            var source = new DoseResponseDataSource { CompoundReplicateName = "Drug A", MetricName = "Confluence", SelectedCompoundUnits = "uM" };
            foreach (var c in concentrations)
            {
                // Two wells per concentration, one above and one below the curve.
                source.WellValues.Add(new DoseResponseDataSource.WellValue(null, c, Response(c) + 1));
                source.WellValues.Add(new DoseResponseDataSource.WellValue(null, c, Response(c) - 1));
            }
            return source;
        }

        [Fact]
        public void WellValuesGiveConcentrationMeansAndTheFittedEc50()
        {
            var source = SourceFor(new[] { 0.03, 0.1, 0.3, 1, 3, 10, 30, 100 }).Calculate();

            // Eight concentrations with two wells each give 16 well rows and 8 mean rows.
            Assert.Equal(16, source.WellMeanDataSource.Rows.Count);
            var means = source.ConcentrationMeanDataSource.AsEnumerable().ToList();
            Assert.Equal(8, means.Count);
            // Response(1) is 10 + 90/(1 + 2) = 40, and the mean of 41 and 39 matches it to six
            // decimal places.
            Assert.Equal(Response(1), means.Single(r => r.Field<double>("Concentration") == 1).Field<double>("Mean"), 6);

            Assert.Equal(DoseResponseDataSource.FitModelResultType.Success, source.FitModelResult);
            // EC50 is checked to one decimal place and the plateaus to whole numbers.
            Assert.Equal(2, source.Ec50Value, 1);
            Assert.Equal(100, source.TopPlateau, 0);
            Assert.Equal(10, source.BottomPlateau, 0);
            Assert.True(source.FitCurveDataSource.Rows.Count > 0);
        }

        [Fact]
        public void FewerThanFourConcentrationsAreNotFittedAndAnEc50OutsideTheRangeIsAmbiguous()
        {
            // Three concentrations give NotFitted and no curve rows.
            var tooFew = SourceFor(new[] { 1.0, 3, 10 }).Calculate();
            Assert.Equal(DoseResponseDataSource.FitModelResultType.NotFitted, tooFew.FitModelResult);
            Assert.Equal(0, tooFew.FitCurveDataSource.Rows.Count);

            // All five concentrations lie above the EC50 of 2, so the data cover only the upper
            // part of the curve and the result is Ambiguous.
            var aboveEc50 = SourceFor(new[] { 10.0, 30, 100, 300, 1000 }).Calculate();
            Assert.Equal(DoseResponseDataSource.FitModelResultType.Ambiguous, aboveEc50.FitModelResult);
        }
    }
}
