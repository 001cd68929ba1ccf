/*
 * Saved form of SphProcDef. The bright-field engine settings are stored only when phase analysis
 * was on, so a null BrightField later signals that bright-field is off. ToProcDef rebuilds the
 * live definition.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.SegmentBrightField;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.Factories;

namespace Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Growth.ProcDefs
{
    public class SphProcDefState : SphBaseProcDefState
    {
        [System.Runtime.Serialization.DataMember]
        public SphBrightFieldEngDefState BrightField;

        public SphProcDefState()
        {
        }

        public SphProcDefState(SphProcDef aProcDef) :
            base(aProcDef)
        {
            SnAssert.NotBothNull(aProcDef, aProcDef.EngineDef);

            if (aProcDef.AnalyzesPhase)
            {
                // Left null when phase is off; BrightFieldOn and SphEngDef restoration read this
                // field.
                this.BrightField = new SphBrightFieldEngDefState(aProcDef.EngineDef.BrightField);
            }
        }

        public override ProcDef ToProcDef(IScanVesselImageFactory factory = null)
        {
            // Without a caller-supplied factory, a ThrowingScanVesselImageFactory stands in, so
            // the rebuilt definition has a factory object.
            factory = factory ?? new ThrowingScanVesselImageFactory();
            return new SphProcDef(this, factory);
        }

        public override bool BrightFieldOn
        {
            get
            {
                return this.BrightField != null;
            }
        }
    }
}
