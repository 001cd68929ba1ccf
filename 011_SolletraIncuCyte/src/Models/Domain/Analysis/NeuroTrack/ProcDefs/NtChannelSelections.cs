/*
 * Holds the user's channel choices for a NeuroTrack analysis: whether phase neurites, color
 * neurites and nucleus are used, the cube colors for the two color channels, and the cube. All
 * properties are set once in the constructor, and HaveEqualValues compares two selections field by
 * field.
 */
using System;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks;
using Solletra.IncuCyte.Models.Devices.Optics;

namespace Solletra.IncuCyte.Models.Domain.Analysis.NeuroTrack.ProcDefs
{
    public class NtChannelSelections
    {
        public NtChannelSelections(bool aPhaseNeuritesYes, bool aColorNeuritesYes, CubeColor aColorNeuritesColor, bool aNucleusColorYes, CubeColor aNucleusColor, Cube aCube)
        {
            this.PhaseNeuritesYes = aPhaseNeuritesYes;
            this.ColorNeuritesYes = aColorNeuritesYes;
            this.ColorNeuritesColor = aColorNeuritesColor;
            this.NucleusColorYes = aNucleusColorYes;
            this.NucleusColor = aNucleusColor;
            this.Cube = aCube;
        }
        
        public bool PhaseNeuritesYes { get; private set; }
        
        public bool ColorNeuritesYes { get; private set; }
        
        public CubeColor ColorNeuritesColor { get; private set; }

        public bool NucleusColorYes { get; private set; }
        
        public CubeColor NucleusColor { get; private set; }
        
        public Cube Cube { get; private set; }

        /// <summary>
        /// Two nulls are equal and one null against a non-null is not. Colors are compared with
        /// Object.Equals and flags directly. Cube takes no part in the comparison, so selections
        /// that differ only in Cube count as equal.
        /// </summary>
        public static bool HaveEqualValues(NtChannelSelections a, NtChannelSelections b)
        {
            if (a == null && b == null)
                return true;
            if (a == null & b != null)
                return false;
            if (a != null & b == null)
                return false;
            if (a.PhaseNeuritesYes != b.PhaseNeuritesYes)
                return false;
            if (!Object.Equals(a.ColorNeuritesColor, b.ColorNeuritesColor))
                return false;
            if (a.ColorNeuritesYes != b.ColorNeuritesYes)
                return false;
            if (!Object.Equals(a.NucleusColor, b.NucleusColor))
                return false;
            if (a.NucleusColorYes != b.NucleusColorYes)
                return false;

            return true;
        }
    }
}
