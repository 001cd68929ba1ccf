/*
 * A flat engine definition: for each of five metrics it holds a gate flag and a threshold, with
 * all gates off and all thresholds 0.0 by default. SubPopGateDef.CreateGatingEngDef fills it from
 * a list of gate definitions, and a copy constructor duplicates it field by field. The SubPopGate
 * property projects only the five flags into a new SubPopGate.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Gating.SegmentPhase;

namespace Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Gating.ProcDefs
{
    public class SubPopGatingEngDef : ReadOnlyBase
    {
        public SubPopGatingEngDef()
        {
            AreaGate = false;
            EccentricityGate = false;
            FLR1MeanIntensityGate = false;
            FLR2MeanIntensityGate = false;
            FLR3MeanIntensityGate = false;
            AreaThreshold = 0.0;
            EccentricityThreshold = 0.0;
            FLR1MeanIntensityThreshold = 0.0;
            FLR2MeanIntensityThreshold = 0.0;
            FLR3MeanIntensityThreshold = 0.0;
        }

        public SubPopGatingEngDef(bool aAreaGate, bool aEccentricityGate, bool aFLR1MeanIntensityGate, bool aFLR2MeanIntensityGate, bool aFLR3MeanIntensityGate, double aAreaThreshold, double aEccentricityThreshold, double aFLR1MeanIntensityThreshold, double aFLR2MeanIntensityThreshold, double aFLR3MeanIntensityThreshold)
        {
            AreaGate = aAreaGate;
            EccentricityGate = aEccentricityGate;
            FLR1MeanIntensityGate = aFLR1MeanIntensityGate;
            FLR2MeanIntensityGate = aFLR2MeanIntensityGate;
            FLR3MeanIntensityGate = aFLR3MeanIntensityGate;
            AreaThreshold = aAreaThreshold;
            EccentricityThreshold = aEccentricityThreshold;
            FLR1MeanIntensityThreshold = aFLR1MeanIntensityThreshold;
            FLR2MeanIntensityThreshold = aFLR2MeanIntensityThreshold;
            FLR3MeanIntensityThreshold = aFLR3MeanIntensityThreshold;
        }

        /// <summary>
        /// Copies all ten values; a null argument throws NullReferenceException.
        /// </summary>
        public SubPopGatingEngDef(SubPopGatingEngDef engDef)
        {
            AreaGate = engDef.AreaGate;
            EccentricityGate = engDef.EccentricityGate;
            FLR1MeanIntensityGate = engDef.FLR1MeanIntensityGate;
            FLR2MeanIntensityGate = engDef.FLR2MeanIntensityGate;
            FLR3MeanIntensityGate = engDef.FLR3MeanIntensityGate;
            AreaThreshold = engDef.AreaThreshold;
            EccentricityThreshold = engDef.EccentricityThreshold;
            FLR1MeanIntensityThreshold = engDef.FLR1MeanIntensityThreshold;
            FLR2MeanIntensityThreshold = engDef.FLR2MeanIntensityThreshold;
            FLR3MeanIntensityThreshold = engDef.FLR3MeanIntensityThreshold;

        }

        /// <summary>
        /// Creates a new gate on every read. It carries the flags but no thresholds, and always has
        /// class -1. A gate taken earlier does not follow later changes to these flags.
        /// </summary>
        public SubPopGate SubPopGate => new SubPopGate(AreaGate, EccentricityGate, FLR1MeanIntensityGate, FLR2MeanIntensityGate, FLR3MeanIntensityGate, -1);

        public bool AreaGate { get; set; }
        public bool EccentricityGate { get; set; }
        public bool FLR1MeanIntensityGate { get; set; }
        public bool FLR2MeanIntensityGate { get; set; }
        public bool FLR3MeanIntensityGate { get; set; }
        public double AreaThreshold { get; set; }
        public double EccentricityThreshold { get; set; }
        public double FLR1MeanIntensityThreshold { get; set; }
        public double FLR2MeanIntensityThreshold { get; set; }
        public double FLR3MeanIntensityThreshold { get; set; }
    }
}
