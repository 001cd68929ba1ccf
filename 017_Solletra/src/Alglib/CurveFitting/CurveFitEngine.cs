/*
 * Fits four- or five-parameter logistic curves to concentration and response data using ALGLIB's
 * bounded nonlinear least squares, then evaluates or inverts the fitted curves. A factory picks an
 * engine by equation. FitModel turns concentrations into log10 x-values, builds a starting guess
 * and box bounds, and runs CalculateFit. Before returning, it converts the midpoint parameter from
 * log10 back to linear concentration. GetYPoints and GetXPoint take that linear midpoint and
 * convert a copy back to log10. They then evaluate the same static model function the fitter used,
 * or its algebraic inverse.
 */
using System;
using System.Linq;

namespace Solletra.Alglib.CurveFitting
{
    public abstract class CurveFitEngine
    {
        internal const double EPSF = 0;
        internal const double EPSX = 0.0000001;
        /// <summary>
        /// Step that lsfitcreatef and lsfitcreatewf use for numerical differentiation, because the
        /// model callbacks return only function values and no gradients.
        /// </summary>
        internal const double DIFF_STEP = 0.00001;
        internal const int MAX_ITERATIONS_LEGACY = 0;
        internal const int MAX_ITERATIONS = 10000;

        /// <summary>
        /// Returns per-point weights for the responses, or null for any weight kind other than
        /// OneOverY and OneOverYSquared; CalculateFit reads null as a request for an unweighted
        /// fit. Responses below 1 are treated as 1, so every weight is at most 1 and nothing
        /// divides by zero. For example, y = 0.25 gives weight 1 for both kinds, while y = 4 gives
        /// 0.5 for OneOverY and 0.25 for OneOverYSquared.
        /// </summary>
        internal static double[] CalculateWeight(CurveFitWeight weight, double[] y)
        {
            var weights = new double[y.Length];
            if (weight == CurveFitWeight.OneOverY)
            {
                for (int i = 0; i < weights.GetLength(0); i++)
                {
                    var valX = y[i] < 1 ? 1.0 : y[i];
                    weights[i] = 1.0 / Math.Sqrt(Math.Abs(valX));
                }

                return weights;
            }

            if (weight == CurveFitWeight.OneOverYSquared)
            {
                for (int i = 0; i < weights.GetLength(0); i++)
                {
                    var valX = y[i] < 1 ? 1.0 : y[i];
                    weights[i] = 1.0 / valX;
                }

                return weights;
            }

            return null;
        }

        public abstract int FitModel(double[] concentrationData, double[] metricData, double[] topBounds, double[] bottomBounds, double[] hillSlopeBounds, out double[] fitParameters, out double rSquared);

        public abstract double[] GetYPoints(double[] logConcentrationData, double[] fitParameters);

        public abstract double GetXPoint(double metricVal, double[] fitParameters);

        /// <summary>
        /// Four-parameter logistic in the callback shape that lsfitfit expects: c is the parameter
        /// vector, and x holds a single log10 concentration. At x = c[2] the result is the average
        /// of c[0] and c[1]. With c = {0, 100, 1, 1}, x = 1 gives 50 and x = 2 gives 100 / 1.1 ≈
        /// 90.9.
        /// </summary>
        internal static void fourpl_func(double[] c, double[] x, ref double func, object obj)
        {
            func = c[0] + (c[1] - c[0]) / (1.0 + Math.Pow(10.0, (c[2] - x[0]) * c[3]));
        }


        /// <summary>
        /// Five-parameter variant with an extra exponent c[4]. x0 is shifted from c[2] so the curve
        /// still passes the average of c[0] and c[1] exactly at x = c[2]. There, 10^((x0 - c[2]) *
        /// c[3]) equals 2^(1/c[4]) - 1, the bracket becomes 2^(1/c[4]), and its c[4]-th power is 2.
        /// With c[4] = 1 the shift is log10(1) = 0, and the result equals fourpl_func.
        /// </summary>
        internal static void fivepl_func(double[] c, double[] x, ref double func, object obj)
        {
            var x0 = c[2] + 1.0 / c[3] * Math.Log10(Math.Pow(2.0, 1 / c[4]) - 1.0);
            func = c[0] + (c[1] - c[0]) / Math.Pow(1.0 + Math.Pow(10.0, (x0 - x[0]) * c[3]), c[4]);
        }
    }

    public class FivePLCurveFitEngine : CurveFitEngine
    {

        /// <summary>
        /// Needs equal-length, non-empty arrays with positive concentrations, because Average and
        /// Log10 are applied to them. Each bounds array holds the lower limit at index 0 and the
        /// upper at index 1. Output parameters are ordered as in fivepl_func, with c[2] returned in
        /// linear concentration.
        /// </summary>
        public override int FitModel(double[] concentrationData, double[] metricData, double[] topBounds, double[] bottomBounds, double[] hillSlopeBounds, out double[] fitParameters, out double rSquared)
        {
            var x = new double[concentrationData.Length, 1];
            var avgConcentration = concentrationData.Average();
            var avgMetric = metricData.Average();
            double sxsy = 0.0;
            double sx = 0.0;
            for (int i = 0; i < concentrationData.Length; i++)
            {
                var conc = concentrationData[i];
                x[i, 0] = Math.Log10(conc);

                var metric = metricData[i];
                sxsy += (conc - avgConcentration) * (metric * avgMetric);
                sx += Math.Pow(conc - avgConcentration, 2);
            }
            var fitAveragedConcentration = Math.Log10(avgConcentration);
            // Only the sign of the sum is kept as the starting slope. If all concentrations are
            // equal, both sums are 0, the quotient is NaN, the comparison is false, and the guess
            // is -1.
            var fitSlope = sxsy / sx > 0 ? 1 : -1;
            // Starting point: the response minimum and maximum, the log10 of the arithmetic mean
            // concentration, the sign guess, and 1 for the exponent. For concentrations 1, 10 and
            // 100 that midpoint is log10(37) ≈ 1.57, not the mean log of 1.
            var guess = new[] { metricData.Min(), metricData.Max(), fitAveragedConcentration, fitSlope, 1.0 };

            // The midpoint may move 10 decades past the data on each side; concentrations 0.01 to
            // 100 give log bounds of -12 to 12.
            var minLogConcentration = x.Cast<double>().Min() - 10;
            var maxLogConcentration = x.Cast<double>().Max() + 10;
            // The asymmetry term gets infinite bounds, so it is not bounded here.
            var lowerBoundCorrection = new[] { bottomBounds[0], topBounds[0], minLogConcentration, hillSlopeBounds[0], double.NegativeInfinity };
            var upperBoundCorrection = new[] { bottomBounds[1], topBounds[1], maxLogConcentration, hillSlopeBounds[1], double.PositiveInfinity };
            var retCode = CalculateFit(CurveFitWeight.None, x, metricData, guess, lowerBoundCorrection, upperBoundCorrection, out fitParameters, out rSquared);
            var inflectionPointLog = fitParameters[2];
            fitParameters[2] = Math.Pow(10, inflectionPointLog);
            return retCode;
        }

        /// <summary>
        /// Runs one bounded fit of fivepl_func from guess c and returns ALGLIB's completion code,
        /// the parameters and the report's r2. For codes 2 and 7 it refits once per parameter,
        /// leaving only that parameter free. It returns 3 if any resulting pSquared is above 0.99
        /// or below 0.
        /// </summary>
        private int CalculateFit(CurveFitWeight weight, double[,] x, double[] y, double[] c, double[] lowerBounds, double[] upperBounds, out double[] result, out double rSquared)
        {

            alglib.lsfitstate state;
            //compute weight
            var weights = CalculateWeight(weight, y);
            if (weights == null)
                alglib.lsfitcreatef(x, y, c, DIFF_STEP, out state);
            else
                alglib.lsfitcreatewf(x, y, weights, c, DIFF_STEP, out state);
            //run the fit
            alglib.lsfitsetcond(state, EPSX, MAX_ITERATIONS);
            alglib.lsfitsetbc(state, lowerBounds, upperBounds);

            alglib.lsfitfit(state, fivepl_func, null, null);
            //get the result
            int retCode;
            alglib.lsfitreport fitReport;
            alglib.lsfitresults(state, out retCode, out result, out fitReport);
            rSquared = fitReport.r2;

            /*
             * Test each parameter one at at time to see if a lock on some bounds 
             * + the others unlocked will result in better outcome, if not return error 3
             */
            if (retCode == 2 || retCode == 7)
            {

                var parameterCount = result.Length;
                var pSquared = new double[parameterCount];
                int info;
                alglib.lsfitreport secondaryFitReport;
                var newLowerBounds = new double[parameterCount];
                var newUpperBounds = new double[parameterCount];
                var newResult = new double[parameterCount];

                for (int i = 0; i < parameterCount; i++)
                {

                    alglib.lsfitstate localState;
                    if (weights == null)
                        alglib.lsfitcreatef(x, y, c, DIFF_STEP, out localState);
                    else
                        alglib.lsfitcreatewf(x, y, weights, c, DIFF_STEP, out localState);

                    // Copying the whole result on each pass resets the index freed in the previous
                    // pass. Only parameter i keeps its original bounds; every other parameter is
                    // pinned by equal lower and upper limits.
                    Array.Copy(result, newLowerBounds, parameterCount);
                    Array.Copy(result, newUpperBounds, parameterCount);
                    newLowerBounds[i] = lowerBounds[i];
                    newUpperBounds[i] = upperBounds[i];

                    alglib.lsfitsetcond(localState, EPSX, MAX_ITERATIONS);
                    alglib.lsfitsetbc(localState, newLowerBounds, newUpperBounds);
                    alglib.lsfitfit(localState, fivepl_func, null, null);
                    alglib.lsfitresults(localState, out info, out newResult, out secondaryFitReport);
                    // Compares parameter i's error estimate when it is fitted alone against the
                    // full fit. A secondary error under a tenth of the primary gives more than
                    // 0.99: 0.04 against 0.5 gives 1 - 0.0064 = 0.9936. A larger secondary error
                    // gives a negative value.
                    pSquared[i] = 1.0 - Math.Pow(secondaryFitReport.errpar[i] / fitReport.errpar[i], 2);
                }

                var hasOnlyAnchoredParameter = false;
                for (int i = 0; i < parameterCount; i++)
                    if (pSquared[i] > 0.99 || pSquared[i] < 0)
                        hasOnlyAnchoredParameter = true;

                if (hasOnlyAnchoredParameter)
                    retCode = 3;

            }
            return retCode;
        }


        /// <summary>
        /// The clone leaves the caller's linear midpoint unchanged while the copy's c[2] goes back
        /// to log10 for fivepl_func; inputs must already be log10 concentrations.
        /// </summary>
        public override double[] GetYPoints(double[] logConcentrationData, double[] fitParameters)
        {
            var fitCopy = (double[])fitParameters.Clone();
            fitCopy[2] = Math.Log10(fitParameters[2]);
            var retVal = new double[logConcentrationData.Length];
            for (int i = 0; i < logConcentrationData.Length; i++)
            {
                double[] x = { logConcentrationData[i] };
                double result = 0.0;
                fivepl_func(fitCopy, x, ref result, null);
                retVal[i] = result;
            }
            return retVal;
        }

        public override double GetXPoint(double metricVal, double[] fitParameters)
        {
            var fitCopy = (double[])fitParameters.Clone();
            fitCopy[2] = Math.Log10(fitParameters[2]);
            var x0 = fitCopy[2] + 1.0 / fitCopy[3] * Math.Log10(Math.Pow(2.0, 1 / fitCopy[4]) - 1.0);
            // Solves fivepl_func for x, using ((c[1] - c[0]) / (y - c[0]))^(1/c[4]) - 1 = 10^((x0
            // - x) * c[3]). A response at or beyond either level makes that term zero, negative or
            // undefined, so the result is 0, infinity or NaN.
            var val = (-1.0 / fitCopy[3] * Math.Log10(Math.Pow((fitCopy[1] - fitCopy[0]) / (metricVal - fitCopy[0]), 1.0 / fitCopy[4]) - 1.0)) + x0;
            return Math.Pow(10, val);
        }
    }

    public class FourPLCurveFitEngine : CurveFitEngine
    {
        /// <summary>
        /// Same steps as the five-parameter FitModel, but with four parameters and the midpoint
        /// allowed 5 decades past the data instead of 10.
        /// </summary>
        public override int FitModel(double[] concentrationData, double[] metricData, double[] topBounds, double[] bottomBounds, double[] hillSlopeBounds, out double[] fitParameters, out double rSquared)
        {
            var x = new double[concentrationData.Length, 1];
            var avgConcentration = concentrationData.Average();
            var avgMetric = metricData.Average();
            double sxsy = 0.0;
            double sx = 0.0;
            for (int i = 0; i < concentrationData.Length; i++)
            {
                var conc = concentrationData[i];
                x[i, 0] = Math.Log10(conc);

                var metric = metricData[i];
                sxsy += (conc - avgConcentration) * (metric * avgMetric);
                sx += Math.Pow(conc - avgConcentration, 2);
            }
            var fitAveragedConcentration = Math.Log10(avgConcentration);
            var fitSlope = sxsy / sx > 0 ? 1 : -1;
            var guess = new[] { metricData.Min(), metricData.Max(), fitAveragedConcentration, fitSlope };

            var minLogConcentration = x.Cast<double>().Min() - 5.0;
            var maxLogConcentration = x.Cast<double>().Max() + 5.0;
            var lowerBoundCorrection = new[] { bottomBounds[0], topBounds[0], minLogConcentration, hillSlopeBounds[0] };
            var upperBoundCorrection = new[] { bottomBounds[1], topBounds[1], maxLogConcentration, hillSlopeBounds[1] };


            var retCode = CalculateFit(CurveFitWeight.None, x, metricData, guess, lowerBoundCorrection, upperBoundCorrection, out fitParameters, out rSquared);
            var inflectionPointLog = fitParameters[2];
            fitParameters[2] = Math.Pow(10, inflectionPointLog);

            return retCode;
        }


        /// <summary>
        /// Same procedure as the five-parameter CalculateFit, evaluated with fourpl_func.
        /// </summary>
        private int CalculateFit(CurveFitWeight weight, double[,] x, double[] y, double[] c, double[] lowerBounds, double[] upperBounds, out double[] result, out double rSquared)
        {
            alglib.lsfitstate state;


            //compute weight
            var weights = CalculateWeight(weight, y);
            if (weights == null)
                alglib.lsfitcreatef(x, y, c, DIFF_STEP, out state);
            else
                alglib.lsfitcreatewf(x, y, weights, c, DIFF_STEP, out state);
            //run the fit
            alglib.lsfitsetcond(state, EPSX, MAX_ITERATIONS);
            alglib.lsfitsetbc(state, lowerBounds, upperBounds);
            alglib.lsfitfit(state, fourpl_func, null, null);
            //get the result

            int retCode;
            alglib.lsfitreport fitReport;
            alglib.lsfitresults(state, out retCode, out result, out fitReport);
            rSquared = fitReport.r2;

            /*
             * Test each parameter one at at time to see if a lock on some bounds 
             * + the others unlocked will result in better outcome, if not return error 3
             */
            if (retCode == 2 || retCode == 7)
            {

                var parameterCount = result.Length;
                var pSquared = new double[parameterCount];
                int info;
                alglib.lsfitreport secondaryFitReport;
                var newLowerBounds = new double[parameterCount];
                var newUpperBounds = new double[parameterCount];
                var newResult = new double[parameterCount];

                for (int i = 0; i < parameterCount; i++)
                {

                    alglib.lsfitstate localState;
                    if (weights == null)
                        alglib.lsfitcreatef(x, y, c, DIFF_STEP, out localState);
                    else
                        alglib.lsfitcreatewf(x, y, weights, c, DIFF_STEP, out localState);

                    Array.Copy(result, newLowerBounds, parameterCount);
                    Array.Copy(result, newUpperBounds, parameterCount);
                    newLowerBounds[i] = lowerBounds[i];
                    newUpperBounds[i] = upperBounds[i];

                    alglib.lsfitsetcond(localState, EPSX, MAX_ITERATIONS);
                    alglib.lsfitsetbc(localState, newLowerBounds, newUpperBounds);
                    alglib.lsfitfit(localState, fourpl_func, null, null);
                    alglib.lsfitresults(localState, out info, out newResult, out secondaryFitReport);
                    pSquared[i] = 1.0 - Math.Pow(secondaryFitReport.errpar[i] / fitReport.errpar[i], 2);
                }

                var hasOnlyAnchoredParameter = false;
                for (int i = 0; i < parameterCount; i++)
                    if (pSquared[i] > 0.99 || pSquared[i] < 0)
                        hasOnlyAnchoredParameter = true;

                if (hasOnlyAnchoredParameter)
                    retCode = 3;

            }

            return retCode;
        }

        public override double[] GetYPoints(double[] logConcentrationData, double[] fitParameters)
        {
            var fitCopy = (double[])fitParameters.Clone();
            fitCopy[2] = Math.Log10(fitParameters[2]);
            var retVal = new double[logConcentrationData.Length];
            for (int i = 0; i < logConcentrationData.Length; i++)
            {
                double[] x = { logConcentrationData[i] };
                double result = 0.0;
                fourpl_func(fitCopy, x, ref result, null);
                retVal[i] = result;
            }
            return retVal;
        }

        public override double GetXPoint(double metricVal, double[] fitParameters)
        {
            var fitCopy = (double[])fitParameters.Clone();
            fitCopy[2] = Math.Log10(fitParameters[2]);
            // Inverse of fourpl_func: x = c[2] - log10((c[1] - c[0]) / (y - c[0]) - 1) / c[3],
            // returned as 10^x. With c = {0, 100, 10, 1} and y = 50 the log term is log10(1) = 0,
            // so x = 1 and the result is 10.
            var val = (-1.0 / fitCopy[3] * Math.Log10(((fitCopy[1] - fitCopy[0]) / (metricVal - fitCopy[0])) - 1.0) + fitCopy[2]);
            return Math.Pow(10, val);
        }
    }

    public class CurveFitAlgorithmFactory
    {
        /// <summary>
        /// Maps the equation kind to a new engine; any value other than FourPL or FivePL throws.
        /// </summary>
        public static CurveFitEngine CreateCurveFitEngine(CurveFitEquation equation, Version analysisVersion)
        {
            switch (equation)
            {
                case CurveFitEquation.FourPL:
                    return new FourPLCurveFitEngine();

                case CurveFitEquation.FivePL:
                    return new FivePLCurveFitEngine();

                default:
                    throw new Exception("Can't create algorithm for '" + equation.ToString() + "' only create 4PL and 5PL fits.");
            }
        }
    }
}
