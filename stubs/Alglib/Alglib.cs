// Stand-in for ALGLIB (class alglib): the bounded nonlinear least-squares fit (lsfit*) that
// 017's CurveFitEngine calls, done by MathNet.Numerics' Levenberg-Marquardt minimizer.
using System;
using System.Linq;
using MathNet.Numerics.LinearAlgebra;
using MathNet.Numerics.Optimization;

public static class alglib
{
    /// <summary>f(c, x): the model value for parameters c at point x.</summary>
    public delegate void ndimensional_pfunc(double[] c, double[] x, ref double func, object obj);

    public delegate void ndimensional_rep(double[] arg, double func, object obj);

    /// <summary>A fit being set up: points, weights, start, bounds and stop conditions.</summary>
    public class lsfitstate
    {
        internal double[,] X;
        internal double[] Y;
        internal double[] W;
        internal double[] C;
        internal double DiffStep;
        internal double[] Lower;
        internal double[] Upper;
        internal double EpsX;
        internal int MaxIterations;
        internal NonlinearMinimizationResult Result;
        internal int Info;
        internal double R2;
    }

    /// <summary>Fit quality: r2 and the standard error of each parameter.</summary>
    public class lsfitreport
    {
        public double r2;
        public double[] errpar;
    }

    /// <summary>Unweighted fit of the points x (one row each) to y, starting at c.</summary>
    public static void lsfitcreatef(double[,] x, double[] y, double[] c, double diffstep, out lsfitstate state)
    {
        state = new lsfitstate { X = x, Y = y, C = (double[])c.Clone(), DiffStep = diffstep };
    }

    /// <summary>Weighted fit: each residual is multiplied by its weight w.</summary>
    public static void lsfitcreatewf(double[,] x, double[] y, double[] w, double[] c, double diffstep, out lsfitstate state)
    {
        lsfitcreatef(x, y, c, diffstep, out state);
        state.W = w;
    }

    /// <summary>Stop when a step is below epsx, or after maxits iterations (0: no limit).</summary>
    public static void lsfitsetcond(lsfitstate state, double epsx, int maxits)
    {
        state.EpsX = epsx;
        state.MaxIterations = maxits;
    }

    /// <summary>Bounds for the first parameters; parameters past the arrays stay free.</summary>
    public static void lsfitsetbc(lsfitstate state, double[] bndl, double[] bndu)
    {
        state.Lower = bndl;
        state.Upper = bndu;
    }

    public static void lsfitfit(lsfitstate state, ndimensional_pfunc func, ndimensional_rep rep, object obj)
    {
        int n = state.Y.Length;
        int k = state.C.Length;
        int dims = state.X.GetLength(1);
        double[] point = new double[dims];

        Vector<double> Model(Vector<double> p, Vector<double> index)
        {
            double[] c = p.ToArray();
            return Vector<double>.Build.Dense(n, i =>
            {
                for (int d = 0; d < dims; d++)
                {
                    point[d] = state.X[(int)index[i], d];
                }
                double f = 0;
                func(c, point, ref f, obj);
                return f;
            });
        }

        Vector<double> weights = state.W == null ? null : Vector<double>.Build.Dense(state.W.Select(w => w * w).ToArray());
        IObjectiveModel objective = ObjectiveFunction.NonlinearModel(
            Model,
            Vector<double>.Build.Dense(n, i => i),
            Vector<double>.Build.Dense(state.Y),
            weights);

        // A parameter whose bounds meet is held at that value; one without bounds gets wide ones.
        Vector<double> lower = Bounds(state.Lower, k, -FreeBound);
        Vector<double> upper = Bounds(state.Upper, k, FreeBound);
        var isFixed = Enumerable.Range(0, k).Select(i => lower[i] >= upper[i]).ToList();
        Vector<double> start = Vector<double>.Build.Dense(state.C.Select((c, i) => isFixed[i] ? lower[i] : Math.Min(Math.Max(c, lower[i]), upper[i])).ToArray());
        for (int i = 0; i < k; i++)
        {
            if (isFixed[i])
            {
                lower[i] -= 1;
                upper[i] += 1;
            }
        }
        var minimizer = new LevenbergMarquardtMinimizer(
            stepTolerance: state.EpsX > 0 ? state.EpsX : 1e-8,
            maximumIterations: state.MaxIterations > 0 ? state.MaxIterations : -1);
        try
        {
            NonlinearMinimizationResult result = minimizer.FindMinimum(objective, start, lower, upper, null, isFixed);
            state.Result = result;
            state.Info = ToInfo(result.ReasonForExit);
            state.R2 = RSquared(state.Y, Model(result.MinimizingPoint, Vector<double>.Build.Dense(n, i => i)));
        }
        catch (MaximumIterationsException)
        {
            state.Info = 5;
        }
    }

    public static void lsfitresults(lsfitstate state, out int info, out double[] c, out lsfitreport rep)
    {
        info = state.Info;
        c = state.Result?.MinimizingPoint.ToArray() ?? (double[])state.C.Clone();
        rep = new lsfitreport
        {
            r2 = state.R2,
            errpar = state.Result?.StandardErrors?.ToArray() ?? new double[state.C.Length]
        };
    }

    private const double FreeBound = 1e6;

    private static Vector<double> Bounds(double[] bounds, int k, double free)
    {
        // ALGLIB takes an infinite bound as no bound at all.
        return Vector<double>.Build.Dense(k, i => bounds != null && i < bounds.Length && !double.IsInfinity(bounds[i]) ? bounds[i] : free);
    }

    /// <summary>
    /// ALGLIB's completion codes: 2 the step fell below EpsX, 5 the iteration limit was reached,
    /// 7 no further progress is possible, -8 the model gave NaN or infinite values.
    /// </summary>
    private static int ToInfo(ExitCondition exit)
    {
        switch (exit)
        {
            case ExitCondition.ExceedIterations:
                return 5;
            case ExitCondition.LackOfProgress:
                return 7;
            case ExitCondition.InvalidValues:
                return -8;
            default:
                return 2;
        }
    }

    private static double RSquared(double[] y, Vector<double> fitted)
    {
        double mean = y.Average();
        double total = y.Sum(v => (v - mean) * (v - mean));
        double residual = y.Select((v, i) => (v - fitted[i]) * (v - fitted[i])).Sum();
        return total == 0 ? 0 : 1.0 - residual / total;
    }
}
