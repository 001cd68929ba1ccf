/*
 * Base channel result set: a dictionary from channel type code to channel result, with an indexer
 * that checks each stored result against its key and a disposal that releases every result.
 * Generic subclasses narrow the indexer and add typed Phase and Color1 to Color3 properties, each
 * casting what the base stores. ToState converts a set into the matching state set.
 */
using System.Collections.Generic;
using System.Linq;
using Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes.Sets;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.Metrics;
using VelveVo.Processing;

namespace Solletra.IncuCyte.Models.Domain.Analysis.TaskResults.Sets
{
    public abstract class AlysChannelTaskResultSet : AlysChannelTypeSet
    {
        public AlysChannelTaskResultSet()
        {
            // Starts empty, so every channel reads as null until a result is assigned.
            Values = new Dictionary<AlysChannelTypeCode, AlysChannelTaskResult>();
        }

        protected Dictionary<AlysChannelTypeCode, AlysChannelTaskResult> Values { get; }

        #region Properties

        public IEnumerable<AlysChannelTaskResult> All
        {
            // Entries set to null stay in the dictionary, so they are skipped here rather than
            // removed.
            get { return Values.Where(x => x.Value != null).Select(x => x.Value); }
        }

        public AlysChannelTaskResult this[AlysChannelType val]
        {
            // A channel that was never assigned reads as null instead of throwing
            // KeyNotFoundException.
            get { return Values.ContainsKey(val.Code) ? Values[val.Code] : null; }

            set
            {
                // value?.ChannelType is null when value is null, so clearing a channel still
                // passes through Validate before the null is stored.
                Validate(value?.ChannelType, val);
                Values[val.Code] = value;
            }
        }

        #endregion

        /// <summary>
        /// Each channel's result is disposed and then replaced by null through the setter, which
        /// leaves a null entry for every channel type; All yields nothing afterwards.
        /// </summary>
        protected override void Dispose(bool userCalled)
        {
            base.Dispose(userCalled);

            foreach (var ct in AlysChannelType.All)
            {
                this[ct]?.Dispose();
                this[ct] = null;
            }
        }

        #region Factory Methods

        public abstract AlysChannelTaskResultStateSet ToState();

        #endregion
    }

    public class AlysChannelTaskResultSet<TPhaseObject, TPhaseMetrics> : AlysChannelTaskResultSet
        where TPhaseObject : class, IAlysObject
        where TPhaseMetrics : class, IChannelMetrics
    {
        #region Properties

        public AlysChannelTaskResult<TPhaseObject, TPhaseMetrics> Phase
        {
            get { return this[Ph]; }
            set { this[Ph] = value; }
        }

        #endregion

        /// <summary>
        /// Hides the base indexer for phase keys so callers get the typed result. The cast throws
        /// InvalidCastException if another result type was stored under the phase key, while null
        /// passes.
        /// </summary>
        public new AlysChannelTaskResult<TPhaseObject, TPhaseMetrics> this[PhaseAlysChannelType val]
        {
            get
            {
                return (AlysChannelTaskResult<TPhaseObject, TPhaseMetrics>)base[val];
            }
            set
            {
                base[val] = value;
            }

        }

        #region Factory Methods

        public override AlysChannelTaskResultStateSet ToState()
        {
            return new AlysChannelTaskResultStateSet<TPhaseObject, TPhaseMetrics>(this);
        }

        #endregion
    }

    public abstract class AlysChannelTaskResultSet<TPhaseObject, TPhaseMetrics, TColorObject, TColorMetrics>
        : AlysChannelTaskResultSet<TPhaseObject, TPhaseMetrics>
        where TPhaseObject : class, IAlysObject
        where TPhaseMetrics : class, IChannelMetrics
        where TColorObject : class, IAlysObject
        where TColorMetrics : class, IChannelMetrics
    {
        #region Properties

        public ColorAlysChannelTaskResult<TColorObject, TColorMetrics> Color1
        {
            get { return this[C1]; }
            set { this[C1] = value; }
        }

        public ColorAlysChannelTaskResult<TColorObject, TColorMetrics> Color2
        {
            get { return this[C2]; }
            set { this[C2] = value; }
        }

        public ColorAlysChannelTaskResult<TColorObject, TColorMetrics> Color3
        {
            get { return this[C3]; }
            set { this[C3] = value; }
        }

        #endregion

        /// <summary>
        /// Applies the same typed narrowing to colour keys, and assignment still goes through the
        /// base setter and its channel check.
        /// </summary>
        public new ColorAlysChannelTaskResult<TColorObject, TColorMetrics> this[ColorAlysChannelType val]
        {
            get
            {
                return (ColorAlysChannelTaskResult<TColorObject, TColorMetrics>)base[val];
            }
            set
            {
                base[val] = value;
            }
        }
    }
}
