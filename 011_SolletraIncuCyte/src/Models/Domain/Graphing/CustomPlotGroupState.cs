using System.Linq;
using Solletra.IncuCyte.Models.Domain.Vessels;

namespace Solletra.IncuCyte.Models.Domain.Graphing
{
    /// <summary>
    ///     Primitive collection of swells for the plot options
    /// </summary>
    public class CustomPlotGroupState
    {
        /// <summary>
        /// The swells.
        /// </summary>
        public SwellState[] Swells;
        /// <summary>
        /// CustomPlotGroupID.
        /// </summary>
        public int? CustomPlotGroupID;
        /// <summary>
        /// Name.
        /// </summary>
        public string Name;
        /// <summary>
        /// SwellRowCount.
        /// </summary>
        public byte SwellRowCount;
        /// <summary>
        /// SwellColumnCount.
        /// </summary>
        public byte SwellColumnCount;

        /// <summary>
        /// Initializes a new instance of the <see cref="CustomPlotGroupState"/> class.
        /// </summary>
        public CustomPlotGroupState()
        {
        }

        /// <summary>
        ///     Create a primitive version of a custom plot group
        /// </summary>
        public CustomPlotGroupState(CustomPlotGroup grp)
        {
            // This copies every field of the group, so the state can rebuild an equivalent
            // CustomPlotGroup through the state constructor.
            CustomPlotGroupID = grp.CustomPlotGroupID;
            Name = grp.Name;
            SwellColumnCount = grp.SwellColumnCount;
            SwellRowCount = grp.SwellRowCount;
            // The swells are copied into a new array. Changes to the group's list after this point
            // are not reflected.
            Swells = grp.Swells.Select(s => new SwellState(s)).ToArray();
        }
    }
}
