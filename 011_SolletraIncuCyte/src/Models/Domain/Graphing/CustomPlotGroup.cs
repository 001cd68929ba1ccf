using System.Collections.Generic;
using System.Linq;
using Solletra.IncuCyte.Models.Domain.Vessels;

namespace Solletra.IncuCyte.Models.Domain.Graphing
{
    /// <summary>
    ///     Identifies a collection of swells for the plot options
    /// </summary>
    public class CustomPlotGroup
    {
        /// <summary>
        ///     Create a CustomPlotGroup
        /// </summary>
        public CustomPlotGroup(int? customPlotGroupId, string name, byte swellRowCount, byte swellColumnCount, IEnumerable<Swell> swells)
        {
            // A null ID is allowed here.
            CustomPlotGroupID = customPlotGroupId;
            Name = name;
            SwellRowCount = swellRowCount;
            SwellColumnCount = swellColumnCount;
            // The swells are copied into a new list, so later changes to the source sequence are
            // not seen. A null sequence throws here.
            Swells = swells.ToList();
        }

        /// <summary>
        ///     Create a CustomPlotGroup from state
        /// </summary>
        public CustomPlotGroup(CustomPlotGroupState g)
            : this(g.CustomPlotGroupID, g.Name, g.SwellRowCount, g.SwellColumnCount, g.Swells.Select(s => new Swell(s)))
        {
        }

        /// <summary>
        ///     Gets a list of swells
        /// </summary>
        public List<Swell> Swells { get; private set; }

        /// <summary>
        ///     Override to string
        /// </summary>
        public override string ToString()
        {
            return Name;
        }

        /// <summary>
        /// CustomPlotGroupID.
        /// </summary>
        public int? CustomPlotGroupID { get; private set; }

        /// <summary>
        /// Name.
        /// </summary>
        public string Name { get; private set; }

        /// <summary>
        /// SwellRowCount.
        /// </summary>
        public byte SwellRowCount { get; private set; }

        /// <summary>
        /// SwellColumnCount.
        /// </summary>
        public byte SwellColumnCount { get; private set; }
    }
}
