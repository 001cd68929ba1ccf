/*
 * Defines the basic analyzer's per-channel result set and its state counterpart, which add typed
 * access to four overlap channels on top of the generic phase/color result set. The live set
 * stores ColorAlysChannelTaskResult entries, and ToState turns the set into a
 * BaAlysChannelTaskResultStateSet whose base constructor receives the live set. Both classes read
 * and write overlap entries through inherited indexers and cast the stored value to the
 * overlap-specific generic type on the way out. A stored value of another type makes those getters
 * throw InvalidCastException, while a null entry comes back as null.
 */
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentPhase;
using System.Collections.Generic;
using System.Linq;
using Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.BasicAnalyzer.Tasks;
using Solletra.IncuCyte.Models.Domain.Analysis.TaskResults.Sets;
using Solletra.IncuCyte.Models.Domain.Analysis.TaskResults;

namespace Solletra.IncuCyte.Models.Domain.Analysis.BasicAnalyzer.Sets
{
    public class BaAlysChannelTaskResultSet : AlysChannelTaskResultSet<IPhaseObject, IPhaseMetrics, IBasicColorObject, IBasicColorMetrics>
    {
        /// <summary>
        /// Overlap12, Overlap123, Overlap13 and Overlap23 each read and write one slot of the
        /// indexer below, so setting a property replaces that key's entry in the set.
        /// </summary>
        public ColorAlysChannelTaskResult<IOverlapObject, IOverlapMetrics> Overlap12
        {
            get { return this[Ov12]; }
            set { this[Ov12] = value; }
        }
        public ColorAlysChannelTaskResult<IOverlapObject, IOverlapMetrics> Overlap123
        {
            get { return this[Ov123]; }
            set { this[Ov123] = value; }
        }
        public ColorAlysChannelTaskResult<IOverlapObject, IOverlapMetrics> Overlap13
        {
            get { return this[Ov13]; }
            set { this[Ov13] = value; }
        }
        public ColorAlysChannelTaskResult<IOverlapObject, IOverlapMetrics> Overlap23
        {
            get { return this[Ov23]; }
            set { this[Ov23] = value; }
        }

        /// <summary>
        /// Hides the inherited indexer for OverlapChannelType keys. The cast of this to the
        /// non-generic AlysChannelTaskResultSet selects that type's indexer instead of this one, so
        /// neither accessor calls itself.
        /// </summary>
        public new ColorAlysChannelTaskResult<IOverlapObject, IOverlapMetrics>
            this[OverlapChannelType val]
        {
            get { return (ColorAlysChannelTaskResult<IOverlapObject, IOverlapMetrics>)((AlysChannelTaskResultSet)this)[val]; }
            set { ((AlysChannelTaskResultSet)this)[val] = value; }
        }
        public override AlysChannelTaskResultStateSet ToState()
        {
            // The base constructor of the state set receives this live set.
            return new BaAlysChannelTaskResultStateSet(this);
        }
    }

    public class BaAlysChannelTaskResultStateSet :
        AlysChannelTaskResultStateSet<IPhaseObject, IPhaseMetrics, IBasicColorObject, IBasicColorMetrics>
    {
        public BaAlysChannelTaskResultStateSet()
        {
        }
        public BaAlysChannelTaskResultStateSet(BaAlysChannelTaskResultSet results)
            : base(results)
        {
        }

        public AlysChannelTaskResultState<IOverlapObject, IOverlapMetrics> Overlap12
        {
            get
            {
                // The inherited indexer's result is cast to the overlap state type, so the getter
                // throws if the slot holds a state of another type.
                return (AlysChannelTaskResultState<IOverlapObject, IOverlapMetrics>) (this)[Ov12];
            }
            set { this[Ov12] = value; }
        }
        public AlysChannelTaskResultState<IOverlapObject, IOverlapMetrics> Overlap123
        {
            get
            {
                return (AlysChannelTaskResultState<IOverlapObject, IOverlapMetrics>)(this)[Ov123];
            }
            set { this[Ov123] = value; }
        }
        public AlysChannelTaskResultState<IOverlapObject, IOverlapMetrics> Overlap13
        {
            get
            {
                return (AlysChannelTaskResultState<IOverlapObject, IOverlapMetrics>)(this)[Ov13];
            }
            set { this[Ov13] = value; }
        }
        public AlysChannelTaskResultState<IOverlapObject, IOverlapMetrics> Overlap23
        {
            get
            {
                return (AlysChannelTaskResultState<IOverlapObject, IOverlapMetrics>)(this)[Ov23];
            }
            set { this[Ov23] = value; }
        }

        /// <summary>
        /// get all of the overlaps
        /// </summary>
        public IEnumerable<AlysChannelTaskResultState<IOverlapObject, IOverlapMetrics>> AllOverlaps
        {
            get
            {
                // The result is a deferred query, so it reflects the set's contents when it is
                // enumerated, not when the property is read. Entries are kept only if their value
                // is non-null and their key matches a code in OverlapChannelType.AllOverlaps. For
                // example, if only Overlap12 and Overlap23 are set, it yields two items, in the
                // order that Values enumerates them.
                var allOverlapAlysChanTypeCode = OverlapChannelType.AllOverlaps.Select(x => x.Code);
                return Values.Where(x => x.Value != null && allOverlapAlysChanTypeCode.Contains(x.Key))
                    .Select(x => (AlysChannelTaskResultState<IOverlapObject, IOverlapMetrics>)x.Value);
            }
        }
    }
}
