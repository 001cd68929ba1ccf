/*
 * Serializable snapshot of a spheroid invasion processing definition that adds bright-field
 * settings to the base spheroid state. BrightField is written only when phase is analyzed, and
 * BrightFieldOn reports whether it was.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.SegmentBrightField.SphInvasion;
using Solletra.IncuCyte.Models.Domain.Images.Factories;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;

namespace Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Invasion.ProcDefs
{
    public class SphInvProcDefState : SphBaseProcDefState
    {
        #region Data
        [System.Runtime.Serialization.DataMember]
        public SphInvBrightFieldEngDefState
            BrightField;
        #endregion Data

        public SphInvProcDefState()
        {
        }

        public SphInvProcDefState(SphInvProcDef aProcDef)
            : base(aProcDef)
        {
            SnAssert.NotBothNull(aProcDef, aProcDef.EngineDef);
            if (aProcDef.AnalyzesPhase)
            {
                BrightField = new SphInvBrightFieldEngDefState(aProcDef.EngineDef.BrightField);
            }
        }

        public override ProcDef ToProcDef(IScanVesselImageFactory factory = null)
        {
            // Without a factory, a ThrowingScanVesselImageFactory is used, so SphInvProcDef always
            // gets a non-null factory; a null BrightField loads as default settings.
            factory = factory ?? new ThrowingScanVesselImageFactory();
            return new SphInvProcDef(this, factory);
        }

        public override bool BrightFieldOn
        {
            get { return BrightField != null; }
        }
    }
}
