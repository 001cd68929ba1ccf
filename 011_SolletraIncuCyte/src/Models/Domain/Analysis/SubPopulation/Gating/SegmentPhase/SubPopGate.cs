/*
 * A set of five on/off metric flags plus an integer class. The empty constructor turns every flag
 * off and sets class 0. The copy constructor duplicates another gate, and
 * SubPopGatingEngDef.SubPopGate builds one with class -1.
 */
namespace Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Gating.SegmentPhase
{
    public class SubPopGate
    {
        public SubPopGate()
        {
            Area = false;
            Eccentricity = false;
            FLR1MeanIntensity = false;
            FLR2MeanIntensity = false;
            FLR3MeanIntensity = false;
            Class = 0;
        }

        public SubPopGate(bool aArea, bool aEccentricity, bool aFLR1MeanIntensity, bool aFLR2MeanIntensity, bool aFLR3MeanIntensity, int aClass)
        {
            Area = aArea;
            Eccentricity = aEccentricity;
            FLR1MeanIntensity = aFLR1MeanIntensity;
            FLR2MeanIntensity = aFLR2MeanIntensity;
            FLR3MeanIntensity = aFLR3MeanIntensity;
            Class = aClass;
        }

        /// <summary>
        /// Copies all six values, so the copy can be changed without touching the source; a null
        /// argument throws NullReferenceException.
        /// </summary>
        public SubPopGate(SubPopGate gate)
        {
            Area = gate.Area;
            Eccentricity = gate.Eccentricity;
            FLR1MeanIntensity = gate.FLR1MeanIntensity;
            FLR2MeanIntensity = gate.FLR2MeanIntensity;
            FLR3MeanIntensity = gate.FLR3MeanIntensity;
            Class = gate.Class;
        }

        public bool Area { get; set; }
        public bool Eccentricity { get; set; }
        public bool FLR1MeanIntensity { get; set; }
        public bool FLR2MeanIntensity { get; set; }
        public bool FLR3MeanIntensity { get; set; }
        public int Class { get; set; }
    }
}
