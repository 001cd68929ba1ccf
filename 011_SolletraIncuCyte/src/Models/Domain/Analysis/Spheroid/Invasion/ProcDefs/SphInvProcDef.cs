/*
 * Spheroid invasion processing definition: each constructor builds a SphInvEngDef and hands it to
 * the base, and EngineDef casts it back. Saving goes through SphInvProcDefState, whose ToProcDef
 * rebuilds this type. Both bright-field analyses, whole spheroid and invading cells, follow the
 * phase flag, and their descriptions share one base text with a different prefix.
 */
using Solletra.IncuCyte.Models.Devices.BuildTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.SegmentBrightField;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.SegmentBrightField.SphInvasion;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.IO;
using Solletra.IncuCyte.Models.Domain.Images;

namespace Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Invasion.ProcDefs
{
    public class SphInvProcDef : SphBaseProcDef
    {
        public SphInvProcDef(ProcDefImageStackSet aStackSet, string aName, User aUser, BuildType buildType) : 
            base(aStackSet, new SphInvEngDef(aStackSet), aName, aUser, buildType)
        {
        }

        public SphInvProcDef(SphInvProcDefState aState, IScanVesselImageFactory aFactory) : 
            base(aState, new SphInvEngDef(aState), aFactory)
        {
        }

        #region Properties
        /// <summary>
        /// The cast holds because both constructors pass a SphInvEngDef to the base.
        /// </summary>
        public new SphInvEngDef EngineDef { get { return (SphInvEngDef)base.EngineDef; } }

        public override JobType JobType { get { return JobTypeCode.SpheroidInvasion.ToJobType(); } }

        public string BrightFieldDescriptionWholeObject
        {
            get { return "Whole Spheroid " + BrightFieldDescription; }
        }

        public string BrightFieldDescriptionInvadingCell
        {
            get { return "Invading Cells " + BrightFieldDescription; }
        }
        #endregion Properties

        public override ProcDefState ToProcDefState()
        {
            return new SphInvProcDefState(this);
        }

        /// <summary>
        /// Whole-object and invading-cell bright-field analysis are switched on and off together by
        /// AnalyzesPhase, and neither has a setting of its own.
        /// </summary>
        public override bool AnalyzesWholeObjectBrightField
        {
            get { return AnalyzesPhase; }
        }

        public override bool AnalyzesInvadingCellsBrightField
        {
            get { return AnalyzesPhase; }
        }
    }
}
