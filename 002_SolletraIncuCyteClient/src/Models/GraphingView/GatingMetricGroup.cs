using System.Collections.Generic;
using System.Drawing;
using Solletra.IncuCyte.Models.Domain.Vessels;

namespace Solletra.IncuCyte.Client.Models.GraphingView
{
    /// <summary>
    /// One group of a gating plot (a well): its title, its series colour and its wells.
    /// </summary>
    public class GatingMetricGroup
    {
        public GatingMetricGroup(string title, Color color, IEnumerable<Swell> swells)
        {
            Title = title;
            Color = color;
            Swells = new List<Swell>(swells);
        }

        public string Title { get; }
        public Color Color { get; }
        public List<Swell> Swells { get; }
    }
}
