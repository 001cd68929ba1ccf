/*
 * SSA task result sets expose one color channel result through Color. ToState converts the set
 * into a state set of the same shape.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.SSA.Tasks;
using Solletra.IncuCyte.Models.Domain.Analysis.TaskResults.Sets;

namespace Solletra.IncuCyte.Models.Domain.Analysis.SSA.Sets
{
    public class SsaAlysChannelTaskResultSet : AlysChannelTaskResultSet
    {
        public SsaColorChannelTaskResult Color
        {
            // Returns the first non-null of the C1, C2 and C3 entries; for example, with only C3
            // set, that entry is returned. The setter stores a value under its own channel type,
            // so a null value throws NullReferenceException.
            get { return (SsaColorChannelTaskResult) (this[C1] ?? this[C2] ?? this[C3]); }
            set { this[value.ChannelType] = value; }
        }

        public override AlysChannelTaskResultStateSet ToState() { return new SsaAlysChannelTaskResultStateSet(this); }
    }

    public class SsaAlysChannelTaskResultStateSet : AlysChannelTaskResultStateSet
    {
        public SsaAlysChannelTaskResultStateSet() { }

        public SsaAlysChannelTaskResultStateSet(SsaAlysChannelTaskResultSet results) : base(results) { }

        public SsaColorChannelTaskResultState Color
        {
            // Resolves the same way as the result set's Color, picking the first non-null of C1,
            // C2 and C3.
            get { return (SsaColorChannelTaskResultState) (this[C1] ?? this[C2] ?? this[C3]); }
            set { this[value.ChannelType] = value; }
        }
    }
}
