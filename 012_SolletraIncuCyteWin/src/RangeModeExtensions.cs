/*
 * Extension predicates on RangeMode; AllowsLastTimeStart is true only for OpenEnded, and
 * RangeDateTree checks it when its start moves.
 */
using Solletra.Win.Controls;

namespace Solletra.IncuCyte.Win
{
    public static class RangeModeExtensions
    {
        public static bool IsOpenEnded(this RangeMode rm)
        {
            return rm == RangeMode.OpenEnded;
        }

        public static bool AllowsLastTimeStart(this RangeMode rm)
        {
            return rm.IsOpenEnded();
        }
    }
}
