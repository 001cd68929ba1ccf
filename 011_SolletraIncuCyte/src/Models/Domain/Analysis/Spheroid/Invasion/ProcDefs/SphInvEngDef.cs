/*
 * Spheroid invasion engine definition: it adds a bright-field settings object to the shared
 * spheroid engine base and passes itself as that object's editability owner, so the settings'
 * setters are checked against this definition. It can be built three ways: new from an image stack
 * set, restored from saved state, or assembled from ready-made parts.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.SegmentBrightField;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.SegmentBrightField.SphInvasion;
using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks;
using Solletra.IncuCyte.Models.Domain.Planes;

namespace Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Invasion.ProcDefs
{
    public class SphInvEngDef : SphBaseEngDef
    {
        #region Constructors
        public SphInvEngDef(ProcDefImageStackSet aStackSet) : 
            base(aStackSet)
        {
            BrightField = new SphInvBrightFieldEngDef(this);
        }

        public SphInvEngDef(SphInvProcDefState aState) :
            base(aState)
        {
            // A null aState.BrightField produces default bright-field settings, not a null
            // property.
            BrightField = SphInvBrightFieldEngDef.CreateSphInvBrightFieldEngDef(aState.BrightField, this);
        }

        public SphInvEngDef(SphInvBrightFieldEngDef bf,
                            ColorEngDef c1,
                            ColorEngDef c2,
                            ColorEngDef c3,
                            int processingKeepoutUnbiased,
                            bool readOnly) :
            base(bf != null, c1, c2, c3, processingKeepoutUnbiased, readOnly)
        {
            BrightField = bf;
        }
        #endregion Constructors

        #region Properties
        public SphInvBrightFieldEngDef BrightField { get; private set; }
        #endregion Properties

    }
}
