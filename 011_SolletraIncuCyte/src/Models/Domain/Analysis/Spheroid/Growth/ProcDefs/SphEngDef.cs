/*
 * Spheroid growth engine definition that adds a bright-field engine definition to the shared
 * spheroid base. There are three ways to build it: a default from an image stack set, restored
 * from saved SphProcDefState, or assembled from explicit channel definitions.
 */
using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;

namespace Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Growth.ProcDefs
{
    public class SphEngDef : SphBaseEngDef
    {
        public SphEngDef(ProcDefImageStackSet aStackSet)
            : base(aStackSet)
        {
            this.BrightField = new SphBrightFieldEngDef(this);
        }

        public SphEngDef(SphProcDefState aState)
            : base(aState)
        {
            // Recreates the bright-field settings from their saved state, with this instance as
            // owner.
            this.BrightField = SphBrightFieldEngDef.CreateSphBrightFieldEngDef(aState.BrightField, this);
        }

        public SphEngDef(SphBrightFieldEngDef bf,
                         ColorEngDef c1,
                         ColorEngDef c2,
                         ColorEngDef c3,
                         int processingKeepoutUnbiased,
                         bool readOnly)
            : base(bf != null, c1, c2, c3, processingKeepoutUnbiased, readOnly)
        {
            BrightField = bf;
        }

        public SphBrightFieldEngDef BrightField { get; private set; }

        /// <summary>
        /// Shows which bright-field values are read: hole-fill area, debris area and eccentricity
        /// limits, and size adjustment. It needs BrightField set, which the third constructor
        /// leaves null when bf is null.
        /// </summary>
        public void GetBrightFieldValuesExample()
        {
            var holeFillArea = BrightField.HoleFillArea;

            var debrisMinArea = BrightField.ObjectFilters.Area.Min.Value;
            var debrisMaxArea = BrightField.ObjectFilters.Area.Max.Value;
            var debrisMinEccentricity = BrightField.ObjectFilters.Eccentricity.Min.Value;
            var debrisMaxEccentricity = BrightField.ObjectFilters.Eccentricity.Max.Value;

            float sizeAdjustment = BrightField.SizeAdjustment;
        }
    }
}
