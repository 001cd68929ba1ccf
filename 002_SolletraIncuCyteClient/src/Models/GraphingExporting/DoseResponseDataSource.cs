/*
 * Prepares the data behind one dose-response chart. The caller fills the descriptive properties,
 * the plateau and slope bounds and WellValues. Calculate then filters the well values, builds a
 * per-well table and a per-concentration mean table, and fits a four-parameter logistic curve
 * through the means. The fit stores its parameters, R squared and a result code on the source and
 * fills a 100-point curve table. Every table carries its identity in extended properties so the
 * chart can tell its series apart.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using Solletra.Alglib.CurveFitting;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Vessels;

namespace Solletra.IncuCyte.Client.Models.GraphingExporting
{
    /// <summary>
    /// One compound's concentration response for one metric at one scan time: the well means, the
    /// means per concentration, and the 4PL fit through them with its EC50. The three tables feed
    /// the chart series (columns Concentration/Mean and CurveX/CurveY, each row with its Color).
    /// </summary>
    public class DoseResponseDataSource
    {
        /// <summary>
        /// The last three names are aliases of the first ones and share their values, so a switch
        /// can name only one of each pair.
        /// </summary>
        public enum FitModelResultType
        {
            NotFitted = 0,
            Success = 1,
            Ambiguous = 2,
            Nonconvergent = 3,
            AmbiguousEC50 = Success,
            AmbiguousEC50_Warning = Ambiguous,
            NotConvergent = Nonconvergent
        }

        /// <summary>Which of the source's three tables a chart series shows.</summary>
        public enum TableType
        {
            ConcentrationMean,
            WellMean,
            FitCurve,
            Concentration = ConcentrationMean,
            Well = WellMean,
            FitCurves = FitCurve
        }

        /// <summary>A well's measured metric value at one concentration.</summary>
        public class WellValue
        {
            public WellValue(Swell swell, double concentration, double value)
            {
                Swell = swell;
                Concentration = concentration;
                Value = value;
            }

            public Swell Swell { get; }
            public double Concentration { get; }
            public double Value { get; }
        }

        private const int FitCurvePointCount = 100;

        public DoseResponseDataSource()
        {
            DataSourceID = Guid.NewGuid();
            SelectedCompoundColor = Color.Blue;
            ConcentrationMarkerKind = "Circle";
            ConcentrationMarkerSize = 8;
            WellMarkerKind = "Circle";
            WellMarkerSize = 6;
            SynchronizeColors = true;
            // Infinite bounds leave the plateaus and the slope unconstrained until the caller
            // narrows them.
            TopPlateauMin = double.NegativeInfinity;
            TopPlateauMax = double.PositiveInfinity;
            BottomPlateauMin = double.NegativeInfinity;
            BottomPlateauMax = double.PositiveInfinity;
            SlopeMin = double.NegativeInfinity;
            SlopeMax = double.PositiveInfinity;
        }

        public Guid DataSourceID { get; set; }
        public string VesselName { get; set; }
        public int VesselID { get; set; }
        public SessionTypeCode SessionTypeID { get; set; }
        public string SessionDescriptor { get; set; }
        public int AnalysisID { get; set; }
        public JobTypeCode AnalysisTypeID { get; set; }
        public DateTime FirstScanTime { get; set; }
        public DateTime ScanTime { get; set; }
        public string RelativeTimeStamp { get; set; }
        public string CompoundReplicateName { get; set; }
        public string MetricName { get; set; }
        public string SelectedCompoundUnits { get; set; }
        public string ConcentrationUnits => SelectedCompoundUnits;
        public Color SelectedCompoundColor { get; set; }
        public string ConcentrationMarkerKind { get; set; }
        public int ConcentrationMarkerSize { get; set; }
        public string WellMarkerKind { get; set; }
        public int WellMarkerSize { get; set; }
        public bool ScientificNotationAxisY { get; set; }
        public bool SynchronizeColors { get; set; }

        public double TopPlateauMin { get; set; }
        public double TopPlateauMax { get; set; }
        public double BottomPlateauMin { get; set; }
        public double BottomPlateauMax { get; set; }
        public double SlopeMin { get; set; }
        public double SlopeMax { get; set; }

        public List<WellValue> WellValues { get; } = new List<WellValue>();

        public DataTable WellMeanDataSource { get; set; }
        public DataTable ConcentrationMeanDataSource { get; set; }
        public DataTable FitCurveDataSource { get; set; }

        public FitModelResultType FitModelResult { get; set; }
        public double Ec50Value { get; set; }
        public double RSquaredValue { get; set; }
        public double TopPlateau { get; set; }
        public double BottomPlateau { get; set; }
        public double Slope { get; set; }

        /// <summary>
        /// Builds the well and concentration tables from <see cref="WellValues"/> and fits the
        /// 4PL curve through the concentration means. Concentrations of zero or less cannot be
        /// placed on the log axis and are left out; fewer than four concentrations are not fitted.
        /// </summary>
        public DoseResponseDataSource Calculate()
        {
            // Concentration must be positive so that its logarithm exists for the axis and the
            // curve, and NaN metric values are dropped; a well at 0 is left out of every table.
            var values = WellValues.Where(w => w.Concentration > 0 && !double.IsNaN(w.Value)).ToList();
            var name = CompoundReplicateName + " - " + MetricName;

            var wellTable = NewTable(name + " Wells", "Concentration", "Mean", TableType.WellMean);
            // Extra columns are added after NewTable's X, Y and Color, so each row lists its
            // values in that order with the extra value last.
            wellTable.Columns.Add("Swell", typeof(Swell));
            foreach (var w in values)
            {
                wellTable.Rows.Add(w.Concentration, w.Value, SelectedCompoundColor, w.Swell);
            }

            var concentrationTable = NewTable(name, "Concentration", "Mean", TableType.ConcentrationMean);
            concentrationTable.Columns.Add("StdDev", typeof(double));
            // Wells are grouped by exact concentration value and ordered from lowest to highest;
            // for two wells at 1.0 with values 2 and 4, the row has Mean 3 and StdDev about 1.41.
            var means = values.GroupBy(w => w.Concentration).OrderBy(g => g.Key)
                .Select(g => new { Concentration = g.Key, Mean = g.Average(w => w.Value), StdDev = StdDev(g.Select(w => w.Value).ToList()) })
                .ToList();
            foreach (var m in means)
            {
                concentrationTable.Rows.Add(m.Concentration, m.Mean, SelectedCompoundColor, m.StdDev);
            }

            var curveTable = NewTable(name + " Fit", "CurveX", "CurveY", TableType.FitCurve);
            // Reset first, so a source with fewer than four concentrations reports NotFitted with
            // an empty curve table; the fit parameters keep the values of any earlier fit, so read
            // them only after Success or Ambiguous.
            FitModelResult = FitModelResultType.NotFitted;
            // Four distinct concentrations are needed for the four parameters; because they are
            // distinct group keys, they also give the curve a non-zero log range.
            if (means.Count >= 4)
            {
                Fit(means.Select(m => m.Concentration).ToArray(), means.Select(m => m.Mean).ToArray(), curveTable);
            }

            // The three tables replace the previous ones together, and only after all of them are
            // built.
            WellMeanDataSource = wellTable;
            ConcentrationMeanDataSource = concentrationTable;
            FitCurveDataSource = curveTable;
            return this;
        }

        private void Fit(double[] concentrations, double[] responses, DataTable curveTable)
        {
            var engine = new FourPLCurveFitEngine();
            double[] fit;
            double rSquared;
            int code;
            try
            {
                // Each plateau and the slope are passed as a two-element min/max array taken from
                // the configured bounds.
                code = engine.FitModel(concentrations, responses,
                    new[] { TopPlateauMin, TopPlateauMax }, new[] { BottomPlateauMin, BottomPlateauMax }, new[] { SlopeMin, SlopeMax },
                    out fit, out rSquared);
            }
            catch (Exception)
            {
                // Any exception from the fit is reported as Nonconvergent, leaving the previous
                // parameters in place.
                FitModelResult = FitModelResultType.Nonconvergent;
                return;
            }

            // A non-positive code, a missing result or any NaN parameter is likewise treated as no
            // convergence.
            if (code <= 0 || fit == null || fit.Any(double.IsNaN))
            {
                FitModelResult = FitModelResultType.Nonconvergent;
                return;
            }

            // The fit array is read as bottom plateau, top plateau, EC50 and slope, in that order.
            BottomPlateau = fit[0];
            TopPlateau = fit[1];
            Ec50Value = fit[2];
            Slope = fit[3];
            RSquaredValue = rSquared;
            // An EC50 outside the tested concentrations, or a parameter the fit only held at its
            // bound (code 3), is not determined by the data.
            FitModelResult = code == 3 || Ec50Value < concentrations.Min() || Ec50Value > concentrations.Max()
                ? FitModelResultType.Ambiguous
                : FitModelResultType.Success;

            // The curve is sampled evenly in log10 concentration between the lowest and highest
            // tested values: for 0.01 to 100, logX runs from -2 to 2 in steps of 4/99, and the
            // first and last points are the end concentrations.
            var logMin = Math.Log10(concentrations.Min());
            var logMax = Math.Log10(concentrations.Max());
            var logX = Enumerable.Range(0, FitCurvePointCount)
                .Select(i => logMin + (logMax - logMin) * i / (FitCurvePointCount - 1)).ToArray();
            // GetYPoints is given the log values, and each row converts X back to a linear
            // concentration for the table.
            var y = engine.GetYPoints(logX, fit);
            for (int i = 0; i < logX.Length; i++)
            {
                curveTable.Rows.Add(Math.Pow(10, logX[i]), y[i], SelectedCompoundColor);
            }
        }

        /// <summary>
        /// The table's extended properties carry what the chart reads back from a series: which
        /// table it is and the source, session, vessel and analysis it came from.
        /// </summary>
        private DataTable NewTable(string name, string xColumn, string yColumn, TableType tableType)
        {
            var table = new DataTable(name);
            table.ExtendedProperties["TableName"] = name;
            table.ExtendedProperties[nameof(TableType)] = tableType;
            table.ExtendedProperties[nameof(DataSourceID)] = DataSourceID;
            table.ExtendedProperties[nameof(FirstScanTime)] = FirstScanTime;
            table.ExtendedProperties[nameof(ConcentrationUnits)] = ConcentrationUnits;
            table.ExtendedProperties[nameof(SynchronizeColors)] = SynchronizeColors;
            table.ExtendedProperties[nameof(SessionTypeID)] = SessionTypeID;
            table.ExtendedProperties[nameof(SessionDescriptor)] = SessionDescriptor;
            table.ExtendedProperties[nameof(VesselID)] = VesselID;
            table.ExtendedProperties[nameof(AnalysisID)] = AnalysisID;
            table.ExtendedProperties[nameof(AnalysisTypeID)] = AnalysisTypeID;
            table.ExtendedProperties[nameof(VesselName)] = VesselName;
            table.Columns.Add(xColumn, typeof(double));
            table.Columns.Add(yColumn, typeof(double));
            table.Columns.Add("Color", typeof(Color));
            return table;
        }

        private static double StdDev(IList<double> values)
        {
            // Sample standard deviation with n - 1 in the denominator; a single well gives 0
            // rather than a division by zero.
            if (values.Count < 2) return 0;
            var mean = values.Average();
            return Math.Sqrt(values.Sum(v => (v - mean) * (v - mean)) / (values.Count - 1));
        }
    }
}
