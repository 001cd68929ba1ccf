/*
 * Holds four on/off choices (color 1, color 2, phase and cross-channel) that the constructor sets
 * once and nothing outside can change. It also compares two selections by value, treating null as
 * a valid input.
 */
namespace Solletra.IncuCyte.Models.Domain.Images.Channels
{
    public class BasicChannelSelections
    {
        public BasicChannelSelections(bool aC1Yes, bool aC2Yes, bool aPhaseYes, bool aCrossChannelYes)
        {
            C1Yes = aC1Yes;
            C2Yes = aC2Yes;
            PhaseYes = aPhaseYes;
            CrossChannelYes = aCrossChannelYes;
        }

        public bool C1Yes { get; private set; }
        public bool C2Yes { get; private set; }
        public bool PhaseYes { get; private set; }
        public bool CrossChannelYes { get; private set; }

        /// <summary>
        /// Two nulls are equal, and exactly one null is unequal. Otherwise all four flags must
        /// match, checked in turn; the first difference returns false. Two separate instances with
        /// identical flags compare equal.
        /// </summary>
        public static bool HaveEqualValues(BasicChannelSelections a, BasicChannelSelections b)
        {
            if (a == null && b == null)
            {
                return true;
            }

            if (a == null & b != null)
            {
                return false;
            }

            if (a != null & b == null)
            {
                return false;
            }

            if (a.C1Yes != b.C1Yes)
            {
                return false;
            }

            if (a.C2Yes != b.C2Yes)
            {
                return false;
            }

            if (a.CrossChannelYes != b.CrossChannelYes)
            {
                return false;
            }

            if (a.PhaseYes != b.PhaseYes)
            {
                return false;
            }
            return true;
        }
    }
}
