/*
 * Immutable record of the channel choices for an angiogenesis definition: tube colour, whether
 * nucleus analysis is chosen, nucleus colour and cube. `HaveEqualValues` compares two such records
 * and also accepts nulls.
 */
using Solletra.IncuCyte.Models.Devices.Optics;

namespace Solletra.IncuCyte.Models.Domain.Analysis.Angiogenesis.ProcDefs
{
    public class AngChannelSelections
    {
        /// <summary>
        /// No argument is checked, and the values cannot change after construction.
        /// </summary>
        public AngChannelSelections(CubeColor aTubeColor, bool aNucleusYes, CubeColor aNucleusColor, Cube aCube)
        {
            TubeColor = aTubeColor;
            NucleusYes = aNucleusYes;
            NucleusColor = aNucleusColor;
            Cube = aCube;
        }

        public CubeColor TubeColor { get; private set; }

        public bool NucleusYes { get; private set; }

        public CubeColor NucleusColor { get; private set; }

        public Cube Cube { get; private set; }

        /// <summary>
        /// Two nulls count as equal, and exactly one null counts as unequal. The colours are
        /// compared with static `object.Equals`, so null colours are handled. `Cube` is not
        /// compared, so selections that differ only in cube count as equal.
        /// </summary>
        public static bool HaveEqualValues(AngChannelSelections a, AngChannelSelections b)
        {
            // If both a and b null, consider this an 'equal' result
            if (a == null && b == null)
            {
                return true;
            }

            // One is null and the other isn't - this isn't considered an 'equal' result
            if (a == null & b != null)
            {
                return false;
            }

            if (a != null & b == null)
            {
                return false;
            }

            if (!Equals(a.TubeColor, b.TubeColor))
            {
                return false;
            }
            if (!Equals(a.NucleusColor, b.NucleusColor))
            {
                return false;
            }
            if (a.NucleusYes != b.NucleusYes)
            {
                return false;
            }

            return (true);
        }
    }
}
