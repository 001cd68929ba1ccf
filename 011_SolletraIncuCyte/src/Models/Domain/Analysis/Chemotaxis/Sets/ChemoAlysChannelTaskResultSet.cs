/*
 * Typed view over the base result set for one field of a chemotaxis job, exposing phase and three
 * colors, each split into top and bottom planes. Every getter passes its channel key to a private
 * helper that reads the base indexer and casts to the concrete result type. Every setter writes
 * straight into that indexer under the same key. ToState hands the whole set to the matching
 * state-set constructor.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.TaskResults;
using Solletra.IncuCyte.Models.Domain.Analysis.TaskResults.Sets;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentPhase;

namespace Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.Sets
{
    /// <summary>
    /// A wrapper for all non-null <see cref="AlysChannelTaskResult{TPhaseObject,TMetrics}"/> or
    /// <see cref="ColorAlysChannelTaskResult{TBasicColorObject,TBasicColorMetrics}"/> analyzed for a given field 
    /// and <see cref="ProcDefs.ChemoProcDef"/> job.
    /// </summary>
    public class ChemoAlysChannelTaskResultSet : AlysChannelTaskResultSet
    {
        #region Typed accessors for float - float phase - color

        /// <summary>
        /// The getter and setter share one key, so a value assigned here is what the getter
        /// returns, provided it has the phase result type.
        /// </summary>
        public AlysChannelTaskResult<IPhaseObject, IPhaseMetrics> PhaseTop
        {
            get { return GetPhase(Ph); }
            set { this[Ph] = value; }
        }

        public AlysChannelTaskResult<IPhaseObject, IPhaseMetrics>
            PhaseBottom
        {
            get { return GetPhase(PhB); }
            set { this[PhB] = value; }
        }

        public ColorAlysChannelTaskResult<IBasicColorObject, IBasicColorMetrics> Color1Top
        {
            get { return GetColor(C1); }
            set { this[C1] = value; }
        }

        public ColorAlysChannelTaskResult<IBasicColorObject, IBasicColorMetrics> Color1Bottom
        {
            get { return GetColor(C1B); }
            set { this[C1B] = value; }
        }

        public ColorAlysChannelTaskResult<IBasicColorObject, IBasicColorMetrics> Color2Top
        {
            get { return GetColor(C2); }
            set { this[C2] = value; }
        }

        public ColorAlysChannelTaskResult<IBasicColorObject, IBasicColorMetrics> Color2Bottom
        {
            get { return GetColor(C2B); }
            set { this[C2B] = value; }
        }

        public ColorAlysChannelTaskResult<IBasicColorObject, IBasicColorMetrics> Color3Top
    {
            get { return GetColor(C3); }
            set { this[C3] = value; }
        }

        public ColorAlysChannelTaskResult<IBasicColorObject, IBasicColorMetrics> Color3Bottom
        {
            get { return GetColor(C3B); }
            set { this[C3B] = value; }
        }
        #endregion

        #region Helper getters - Typed - cast as above
        /// <summary>
        /// The explicit cast throws InvalidCastException if the stored entry is some other result
        /// type, and a null entry stays null.
        /// </summary>
        private AlysChannelTaskResult<IPhaseObject, IPhaseMetrics> GetPhase(PhaseAlysChannelType act)
        {
            return (AlysChannelTaskResult<IPhaseObject, IPhaseMetrics>)this[act];
        }

        /// <summary>
        /// Color counterpart of GetPhase; it takes any AlysChannelType key, and the same cast rule
        /// applies.
        /// </summary>
        private ColorAlysChannelTaskResult<IBasicColorObject, IBasicColorMetrics> GetColor(AlysChannelType act)
        {
            return (ColorAlysChannelTaskResult<IBasicColorObject, IBasicColorMetrics>)this[act];
        }
        #endregion

        /// <summary>
        /// Passes this set to ChemoAlysChannelTaskResultStateSet, whose constructor hands it
        /// straight to the base state-set constructor.
        /// </summary>
        public override AlysChannelTaskResultStateSet ToState()
        {
            return new ChemoAlysChannelTaskResultStateSet(this);
        }

    }
}
