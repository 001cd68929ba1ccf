/*
 * Carries the segmentation settings for non-adherent cell-by-cell analysis: which channels are on,
 * a per-color engine definition, object size and threshold, smoothing, edge sensitivity, size
 * adjustment and object filters. One constructor fills the settings from an image stack set and
 * defaults. A second restores them from a saved processing definition state. A third builds only
 * the channel set and color definitions from three color definitions.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes.Ons;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs.Colors;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.SegmentPhase;
using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks;

namespace Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.NonAdherent.ProcDefs
{
    public class SubPopEngDef : ReadOnlyBase
    {
        private const ColorSegmentationTypeCode DefaultSegType = ColorSegmentationTypeCode.NoMaskTopHat;
        private const int DefaultBackgroundSubRadius = 50;
        private const ColorRefinementTypeCode DefaultRefType = ColorRefinementTypeCode.None;
        public const float DefaultObjectSize_um = 15f;
        public const float DefaultObjectThreshold_um = 0.5f;
        public const float DefaultSmoothingStrength = 0.5f;
        public const float DefaultEdgeSensitivity = 0.5f;
        public const int DefaultAdjustSize = 0;

        /// <summary>
        /// New definitions are never read-only. The color set gets the cube's colors with no-mask
        /// top-hat segmentation, a background subtraction radius of 50 and no refinement.
        /// </summary>
        public SubPopEngDef(ProcDefImageStackSet aStackSet)
            : base(false)
        {
            Channels = new AlysChannelOnSet(aStackSet.Channels, null);
            ColorEngDefs = new ColorEngDefSet(Channels, aStackSet.Cube.Colors, DefaultSegType, DefaultBackgroundSubRadius, DefaultRefType);
            ObjectSize_um = SubPopEngDef.DefaultObjectSize_um;
            // ObjectThreshold takes DefaultObjectThreshold_um, which is 0.5.
            ObjectThreshold = DefaultObjectThreshold_um;
            SmoothingStrength = DefaultSmoothingStrength;
            EdgeSensitivity = DefaultEdgeSensitivity;
            AdjustSize = DefaultAdjustSize;
            // Filters are created after the other settings and receive this instance.
            ObjectFilters = new SubPopObjectFilters(this);
        }

        /// <summary>
        /// Every value comes from the saved state. The read-only flag is the state's own, and the
        /// three defaults go to the color set alongside the saved color definitions.
        /// </summary>
        public SubPopEngDef(SubPopProcDefState aState)
            : base(aState.ReadOnly)
        {
            Channels = new AlysChannelOnSet(true, aState.ColorEngDefs, null);
            ColorEngDefs = new ColorEngDefSet(aState?.ColorEngDefs, aState.ReadOnly, DefaultSegType, DefaultBackgroundSubRadius, DefaultRefType);
            AdjustSize = aState.AdjustSize;
            ObjectSize_um = aState.ObjectSize_um;
            SmoothingStrength = aState.SmoothingStrength;
            ObjectThreshold = aState.ObjectThreshold;
            EdgeSensitivity = aState.EdgeSensitivity;
            // Filters are restored from the state and linked to this instance.
            ObjectFilters = new SubPopObjectFilters(aState.ObjectFilters, this);
        }

        /// <summary>
        /// Only Channels and ColorEngDefs are set here. The numeric settings stay at zero, not at
        /// the Default constants, and ObjectFilters stays null.
        /// </summary>
        public SubPopEngDef(ColorEngDef c1, ColorEngDef c2, ColorEngDef c3, bool readOnly)
          : base(readOnly)
        {
            // The first three flags come from On for each color definition, and the seven after
            // them are off.
            Channels = new AlysChannelOnSet(true, On(c1), On(c2), On(c3), false, false, false, false, false, false, false);
            // The three remaining color slots are null.
            ColorEngDefs = new ColorEngDefSet(c1, c2, c3, null, null, null);
        }
        //State Properties
        public AlysChannelOnSet Channels { get; private set; }
        public ColorEngDefSet ColorEngDefs { get; private set; }
        public int AdjustSize { get; set; }
        public float ObjectSize_um { get; set; }
        public float SmoothingStrength { get; set; }
        public float ObjectThreshold { get; set; }
        public float EdgeSensitivity { get; set; }
        public SubPopObjectFilters ObjectFilters { get; private set; }
    }
}
