/*
 * Processing definition for spheroid growth jobs. Each constructor creates its matching SphEngDef,
 * either fresh from the stack set or restored from state, and hands it to the base, so the
 * EngineDef downcast holds. ToProcDefState and SphProcDefState.ToProcDef convert between this
 * object and its saved form.
 */
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Devices.BuildTypes;
using Solletra.IncuCyte.Models.Domain.Images;

namespace Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Growth.ProcDefs
{
    public class SphProcDef : SphBaseProcDef
    {
        public SphProcDef(ProcDefImageStackSet aStackSet, string aName, User aUser, BuildType buildType) :
            base(aStackSet, new SphEngDef(aStackSet), aName, aUser, buildType)
        {
        }

        public SphProcDef(SphProcDefState aState, IScanVesselImageFactory aFactory)
            : base(aState, new SphEngDef(aState), aFactory)
        {
        }

        public new SphEngDef EngineDef
        {
            get
            {
                return (SphEngDef)base.EngineDef;
            }
        }

        public override ProcDefState ToProcDefState()
        {
            return new SphProcDefState(this);
        }

        public override JobType JobType
        {
            get
            {
                return JobTypeCode.Spheroid.ToJobType();
            }
        }

        /// <summary>
        /// Bright-field analysis has no separate switch: it is on exactly when phase analysis is
        /// on.
        /// </summary>
        public override bool AnalyzesBrightField
        {
            get
            {
                return this.AnalyzesPhase;
            }
        }
    }
}
