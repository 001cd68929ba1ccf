/*
 * Serializable form of a channel result set: a dictionary from channel type code to channel result
 * state, filled from a live result set and guarded so that a state can only sit under its own
 * channel code. Generic subclasses add Phase and Color1 to Color3 properties that cast the stored
 * state. The colour variant also lists the non-null states and the states of the core colour
 * channels.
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
    public class AlysChannelTaskResultStateSet : AlysChannelTypeStateSet
    {
        public AlysChannelTaskResultStateSet()
        {
            Values = new Dictionary<AlysChannelTypeCode, AlysChannelTaskResultState>();
        }

        /// <summary>
        /// Only non-null results are copied, each keyed by its own channel code. If
        /// ToAlysChannelTaskResultState yields a state with a different channel type, the setter
        /// throws and construction fails.
        /// </summary>
        public AlysChannelTaskResultStateSet(AlysChannelTaskResultSet val) : this()
        {
            foreach (var alysChannelTaskResult in val.All)
            {
                this[alysChannelTaskResult.ChannelType.Code] = alysChannelTaskResult.ToAlysChannelTaskResultState();
            }
        }

        protected Dictionary<AlysChannelTypeCode, AlysChannelTaskResultState> Values { get; }

        public AlysChannelTaskResultState this[AlysChannelTypeCode val]
        {
            // Absent codes read as null, and a stored null also reads as null.
            get { return Values.ContainsKey(val) ? Values[val] : null; }

            set
            {
                Validate(value, val);
                Values[val] = value;
            }
        }

        /// <summary>
        /// Null is always accepted, so a channel can be cleared. A non-null state whose ChannelType
        /// differs from the code it is stored under causes IncuCyteException, with a message naming
        /// the expected code first and the received one second.
        /// </summary>
        private void Validate(AlysChannelTaskResultState taskResult, AlysChannelTypeCode chanType)
        {
            if (taskResult != null && !taskResult.ChannelType.Equals(chanType))
            {
                throw new IncuCyteException(ExceptionMessage(chanType, taskResult.ChannelType));
            }
        }

        private string ExceptionMessage(AlysChannelTypeCode expected, AlysChannelTypeCode received)
        {
            return $"Cannot set a {nameof(AlysChannelTaskResultState)} for {expected} with a value of {received}";
        }
    }

    public class AlysChannelTaskResultStateSet<TPhaseObject, TPhaseMetrics> : AlysChannelTaskResultStateSet
        where TPhaseObject : class, IAlysObject
        where TPhaseMetrics : class, IChannelMetrics
    {
        #region Constructors

        public AlysChannelTaskResultStateSet() : base()
        {
        }

        public AlysChannelTaskResultStateSet(AlysChannelTaskResultSet<TPhaseObject, TPhaseMetrics> val) : base(val)
        {
        }

        #endregion

        #region Properties

        public AlysChannelTaskResultState<TPhaseObject, TPhaseMetrics> Phase
        {
            // The cast throws InvalidCastException when the phase entry holds a state of another
            // type.
            get { return (AlysChannelTaskResultState<TPhaseObject, TPhaseMetrics>)this[Ph]; }
            set { this[Ph] = value; }
        }

        #endregion
    }

    public class AlysChannelTaskResultStateSet<TPhaseObject, TPhaseMetrics, TColorObject, TColorMetrics>
        : AlysChannelTaskResultStateSet<TPhaseObject, TPhaseMetrics>
        where TPhaseObject : class, IAlysObject
        where TPhaseMetrics : class, IChannelMetrics
        where TColorObject : class, IAlysObject
        where TColorMetrics : class, IChannelMetrics
    {

        #region Constructors

        public AlysChannelTaskResultStateSet() : base()
        {
        }

        public AlysChannelTaskResultStateSet(AlysChannelTaskResultSet<TPhaseObject, TPhaseMetrics> val) : base(val)
        {
        }

        #endregion

        #region Properties

        public AlysChannelTaskResultState<TColorObject, TColorMetrics> Color1
        {
            get { return (AlysChannelTaskResultState<TColorObject, TColorMetrics>)this[C1]; }
            set { this[C1] = value; }
        }

        public AlysChannelTaskResultState<TColorObject, TColorMetrics> Color2
        {
            get { return (AlysChannelTaskResultState<TColorObject, TColorMetrics>)this[C2]; }
            set { this[C2] = value; }
        }

        public AlysChannelTaskResultState<TColorObject, TColorMetrics> Color3
        {
            get { return (AlysChannelTaskResultState<TColorObject, TColorMetrics>)this[C3]; }
            set { this[C3] = value; }
        }

        #endregion

        /// <summary>
        /// Hides the inherited All and filters null entries out of this set's dictionary.
        /// </summary>
        public new IEnumerable<AlysChannelTaskResultState> All => Values.Where(x => x.Value != null).Select(x => x.Value);

        public IEnumerable<AlysChannelTaskResultState<TColorObject, TColorMetrics>> AllCoreColors
        {
            get
            {
                // Keys are matched against the codes of CoreColorAlysChannelType.AllCoreColors.
                // The cast runs lazily as the result is enumerated, so a core colour entry of
                // another state type throws InvalidCastException only at that point.
                var allCoreColorChannelAlysChanTypeCode = CoreColorAlysChannelType.AllCoreColors.Select(x => x.Code);

                return Values.Where(x => x.Value != null && allCoreColorChannelAlysChanTypeCode.Contains(x.Key)).Select(x => (AlysChannelTaskResultState<TColorObject, TColorMetrics>) x.Value);
            }
        }
    }
}
