using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace Solletra.IncuCyte.Client.Models.GraphingView
{
    /// <summary>
    /// Thins the objects of a two-metric scatter plot: the plot range is cut into a grid of bins
    /// (equal in log10 on a log axis), each occupied bin gives one point at the mean of its objects,
    /// coloured by the bin's density level (0 to DensityLevels - 1, the highest for the fullest bin);
    /// contours enclose the bins at or above each of ContourLevels density thresholds.
    /// </summary>
    public class GatingDownsampler
    {
        public const int MaxDensityLevels = 20;

        public GatingDownsampler(IEnumerable<PointF> objects)
        {
            Objects = objects.ToList();
        }

        /// <summary>The objects' values, X and Y metric.</summary>
        public List<PointF> Objects { get; }

        public int BinCountX { get; set; } = 100;
        public int BinCountY { get; set; } = 100;
        public double MinX { get; set; }
        public double MaxX { get; set; } = 1;
        public double MinY { get; set; }
        public double MaxY { get; set; } = 1;
        public bool LogScaleX { get; set; }
        public bool LogScaleY { get; set; }
        public int DensityLevels { get; set; } = MaxDensityLevels;
        /// <summary>The range is taken from the objects; Compute writes it to MinX..MaxY.</summary>
        public bool AutoScale { get; set; } = true;
        public bool EnableContours { get; set; } = true;
        public int ContourLevels { get; set; } = 5;

        public List<GatingScatterPoint> DownsamplePoints { get; private set; } = new List<GatingScatterPoint>();
        public List<GatingScatterPlotContour> ContourLines { get; private set; } = new List<GatingScatterPlotContour>();

        /// <summary>The same objects with other settings, not yet computed.</summary>
        public GatingDownsampler Copy()
        {
            return (GatingDownsampler)MemberwiseClone();
        }

        public GatingDownsampler Compute()
        {
            int levels = Math.Max(1, Math.Min(MaxDensityLevels, DensityLevels));
            int nx = Math.Max(1, BinCountX), ny = Math.Max(1, BinCountY);
            var points = Objects
                .Where(p => (!LogScaleX || p.X > 0) && (!LogScaleY || p.Y > 0) && !float.IsNaN(p.X) && !float.IsNaN(p.Y))
                .Select(p => new { P = p, X = LogScaleX ? Math.Log10(p.X) : p.X, Y = LogScaleY ? Math.Log10(p.Y) : p.Y })
                .ToList();
            if (AutoScale && points.Any())
            {
                MinX = Back(points.Min(p => p.X), LogScaleX);
                MaxX = Back(points.Max(p => p.X), LogScaleX);
                MinY = Back(points.Min(p => p.Y), LogScaleY);
                MaxY = Back(points.Max(p => p.Y), LogScaleY);
            }
            double x0 = To(MinX, LogScaleX), x1 = To(MaxX, LogScaleX), y0 = To(MinY, LogScaleY), y1 = To(MaxY, LogScaleY);
            if (x1 <= x0) x1 = x0 + 1;
            if (y1 <= y0) y1 = y0 + 1;

            var bins = points
                .Where(p => p.X >= x0 && p.X <= x1 && p.Y >= y0 && p.Y <= y1)
                .GroupBy(p => Tuple.Create(Math.Min(nx - 1, (int)((p.X - x0) / (x1 - x0) * nx)),
                                           Math.Min(ny - 1, (int)((p.Y - y0) / (y1 - y0) * ny))))
                .ToDictionary(g => g.Key, g => g.ToList());
            int maxCount = bins.Any() ? bins.Max(b => b.Value.Count) : 1;
            Func<int, int> level = count => (int)Math.Round((levels - 1) * (double)count / maxCount);

            DownsamplePoints = bins.Values
                .Select(b => new GatingScatterPoint(b.Average(p => p.P.X), b.Average(p => p.P.Y), level(b.Count)))
                .ToList();

            ContourLines = new List<GatingScatterPlotContour>();
            if (!EnableContours) return this;
            for (int k = 1; k <= ContourLevels; k++)
            {
                double threshold = maxCount * (double)k / (ContourLevels + 1);
                var centers = bins.Where(b => b.Value.Count >= threshold)
                    .Select(b => new PointD(Back(x0 + (b.Key.Item1 + 0.5) * (x1 - x0) / nx, LogScaleX),
                                            Back(y0 + (b.Key.Item2 + 0.5) * (y1 - y0) / ny, LogScaleY)))
                    .ToList();
                if (centers.Count > 1)
                    ContourLines.Add(new GatingScatterPlotContour(ConvexHull(centers), level((int)Math.Ceiling(threshold))));
            }
            return this;
        }

        private static double To(double v, bool log) => log ? Math.Log10(Math.Max(v, double.Epsilon)) : v;

        private static double Back(double v, bool log) => log ? Math.Pow(10, v) : v;

        /// <summary>Andrew's monotone chain; the hull's corners in order.</summary>
        private static List<PointD> ConvexHull(List<PointD> points)
        {
            var p = points.Distinct().OrderBy(a => a.X).ThenBy(a => a.Y).ToList();
            if (p.Count < 3) return p;
            Func<PointD, PointD, PointD, double> cross = (o, a, b) => (a.X - o.X) * (b.Y - o.Y) - (a.Y - o.Y) * (b.X - o.X);
            var hull = new List<PointD>();
            foreach (var pass in new[] { p, Enumerable.Reverse(p).ToList() })
            {
                int start = hull.Count;
                foreach (var pt in pass)
                {
                    while (hull.Count >= start + 2 && cross(hull[hull.Count - 2], hull[hull.Count - 1], pt) <= 0)
                        hull.RemoveAt(hull.Count - 1);
                    hull.Add(pt);
                }
                hull.RemoveAt(hull.Count - 1);
            }
            return hull;
        }
    }

    /// <summary>One point of the thinned scatter plot; Density picks its colour.</summary>
    public class GatingScatterPoint
    {
        public GatingScatterPoint(double valueX, double valueY, int density)
        {
            ValueX = valueX;
            ValueY = valueY;
            Density = density;
        }

        public double ValueX { get; }
        public double ValueY { get; }
        public int Density { get; }
    }

    /// <summary>A closed contour line around the bins of one density threshold.</summary>
    public class GatingScatterPlotContour
    {
        public GatingScatterPlotContour(List<PointD> points, int density)
        {
            Points = points;
            Density = density;
        }

        public List<PointD> Points { get; }
        public int Density { get; }
    }

    public struct PointD
    {
        public PointD(double x, double y)
        {
            X = x;
            Y = y;
        }

        public double X { get; }
        public double Y { get; }
    }
}
