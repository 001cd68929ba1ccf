/*
 * Serializable counterpart of ChemoAlysChannelTaskResultSet, holding the same eight slots (phase
 * plus three colors on top and bottom planes) as result states rather than live results. One
 * constructor builds an empty set and the other copies from a live result set through the base
 * class. Typed properties wrap the base indexer, which is keyed here by AlysChannelTypeCode
 * values, casting on read and storing directly on write.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.TaskResults;
using Solletra.IncuCyte.Models.Domain.Analysis.TaskResults.Sets;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentPhase;
using System.Runtime.Serialization;

namespace Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.Sets
{
    /// <summary>
    /// This is the "State" object corresponding to the <see cref="ChemoAlysChannelTaskResultSet"/> object.
    /// Like all "State" objects, this object doesn't know anything about the object it's a state of, it's just all
    /// the non-behavioral properties that allow you to construct the real object, including serialization (that 
    /// doesn't happen here).
    /// </summary>
    [DataContract]
    public class ChemoAlysChannelTaskResultStateSet : AlysChannelTaskResultStateSet
    {
        /// <summary>
        /// Leaves every slot unset; the slots can then be filled one by one through the typed
        /// setters, as ChemoTaskResultState does for completed tasks.
        /// </summary>
        public ChemoAlysChannelTaskResultStateSet() { }
        /// <summary>
        /// Copying of the result entries is done entirely by the base constructor, and nothing
        /// chemotaxis-specific is added here.
        /// </summary>
        public ChemoAlysChannelTaskResultStateSet(ChemoAlysChannelTaskResultSet results) : base(results) { }

        #region Typed accessors for float - float phase - color

        /// <summary>
        /// Reads cast the stored state to the phase type, and writes store the value as given under
        /// the same key.
        /// </summary>
        public AlysChannelTaskResultState<IPhaseObject, IPhaseMetrics> PhaseTop
        {
            get { return GetPhase(Ph); }
            set { this[Ph] = value; }
        }

        public AlysChannelTaskResultState<IPhaseObject, IPhaseMetrics>
            PhaseBottom
        {
            get { return GetPhase(PhB); }
            set { this[PhB] = value; }
        }

        public AlysChannelTaskResultState<IBasicColorObject, IBasicColorMetrics> Color1Top
        {
            get { return GetColor(C1); }
            set { this[C1] = value; }
        }

        public AlysChannelTaskResultState<IBasicColorObject, IBasicColorMetrics> Color1Bottom
        {
            get { return GetColor(C1B); }
            set { this[C1B] = value; }
        }

        public AlysChannelTaskResultState<IBasicColorObject, IBasicColorMetrics> Color2Top
        {
            get { return GetColor(C2); }
            set { this[C2] = value; }
        }

        public AlysChannelTaskResultState<IBasicColorObject, IBasicColorMetrics> Color2Bottom
        {
            get { return GetColor(C2B); }
            set { this[C2B] = value; }
        }

        public AlysChannelTaskResultState<IBasicColorObject, IBasicColorMetrics> Color3Top
        {
            get { return GetColor(C3); }
            set { this[C3] = value; }
        }

        public AlysChannelTaskResultState<IBasicColorObject, IBasicColorMetrics> Color3Bottom
        {
            get { return GetColor(C3B); }
            set { this[C3B] = value; }
        }
        #endregion

        #region Helper getters - Typed - cast as above
        /// <summary>
        /// With the explicit cast, a state of another type throws InvalidCastException, and a null
        /// entry returns null.
        /// </summary>
        private AlysChannelTaskResultState<IPhaseObject, IPhaseMetrics> GetPhase(AlysChannelTypeCode actc)
        {
            return (AlysChannelTaskResultState<IPhaseObject, IPhaseMetrics>)this[actc];
        }

        /// <summary>
        /// The same cast rule as GetPhase applies, for the color state type.
        /// </summary>
        private AlysChannelTaskResultState<IBasicColorObject, IBasicColorMetrics> GetColor(AlysChannelTypeCode actc)
        {
            return (AlysChannelTaskResultState<IBasicColorObject, IBasicColorMetrics>)this[actc];
        }
        #endregion

    }
}
