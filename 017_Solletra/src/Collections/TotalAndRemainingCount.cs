/*
 * Mutable pair of a total and a remaining count that can be copied from another instance or the
 * interface. Nothing checks that Remaining stays between 0 and Total.
 */
using System.ComponentModel;
using Newtonsoft.Json;


namespace Solletra.Collections
{
    public class TotalAndRemainingCount : ITotalAndRemainingCount
    {
        public TotalAndRemainingCount()
            : this(0, 0)
        {
        }


        public TotalAndRemainingCount(ITotalAndRemainingCount aI)
            : this(aI.Total, aI.Remaining)
        {
        }


        public TotalAndRemainingCount(int aTotal, int aRemaining)
        {
            Total = aTotal;
            Remaining = aRemaining;
        }


        public int Total { get; set; }
        public int Remaining { get; set; }

        /// <summary>
        /// True only for a positive Remaining, so zero and negative counts both report no remains.
        /// </summary>
        public bool HasRemains => Remaining > 0;


        public void Set(TotalAndRemainingCount tr)
        {
            Total = tr.Total;
            Remaining = tr.Remaining;
        }


        /// <summary>
        /// Remaining comes before Total in the "{0}/{1}" pattern.
        /// </summary>
        public string Description => "{0}/{1}".FormatSafe(Remaining, Total);


        public override string ToString()
        {
            return Description;
        }
    }
}
