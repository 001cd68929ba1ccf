using System.Collections.Generic;
using System.Linq;

namespace Solletra.IncuCyte.Client.Models.GraphingView
{
    /// <summary>
    /// How the objects of one group fall into the gate classes: an object lies in the high class of
    /// a metric when its value is above the gate, else in the low class. With one gate only the X
    /// classes count.
    /// </summary>
    public class SubpopulationMetrics
    {
        public SubpopulationMetrics(string title, IEnumerable<double[]> values, double gateX, double? gateY)
        {
            Title = title;
            IsDoubleGate = gateY.HasValue;
            foreach (var v in values)
            {
                ObjectCount++;
                bool highX = v[0] > gateX;
                bool highY = gateY.HasValue && v[1] > gateY.Value;
                if (highX) HighX++; else LowX++;
                if (!IsDoubleGate) continue;
                if (highY) HighY++; else LowY++;
                if (highX && highY) HighXHighY++;
                else if (highX) HighXLowY++;
                else if (highY) LowXHighY++;
                else LowXLowY++;
            }
        }

        public string Title { get; }
        public bool IsDoubleGate { get; }
        public int ObjectCount { get; }
        public int LowX { get; }
        public int HighX { get; }
        public int LowY { get; }
        public int HighY { get; }
        public int LowXLowY { get; }
        public int LowXHighY { get; }
        public int HighXLowY { get; }
        public int HighXHighY { get; }

        /// <summary>The count as a percentage of the group's objects, one decimal.</summary>
        public double Percent(int count) => ObjectCount == 0 ? 0 : System.Math.Round(100.0 * count / ObjectCount, 1);
    }
}
