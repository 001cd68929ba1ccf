/*
 * Holds the engine settings of an SSA analysis: analyzed channels, per-color segmentation
 * definitions, object filters, and the cell width, burst threshold, filter radius and frame-rate
 * values. One constructor builds fresh defaults from an image stack set, and another restores
 * every value from a saved SsaProcDefState. A third builds only channels and one color definition.
 * With that one, ObjectFilters stays null and the numeric properties stay zero.
 */
using System.Linq;
using Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes.Ons;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs.Colors;
using Solletra.IncuCyte.Models.Domain.Analysis.SSA.SegmentColor;
using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks;

namespace Solletra.IncuCyte.Models.Domain.Analysis.SSA.ProcDefs
{
    public class SsaEngDef : ReadOnlyBase
    {
        #region Local Constants

        private const ColorSegmentationTypeCode DefaultSegType = ColorSegmentationTypeCode.SsaRelativeTopHat;
        private const int DefaultBackgroundSubRadius = 30;
        private const ColorRefinementTypeCode DefaultRefType = ColorRefinementTypeCode.None;

        private const int DefaultMinCellWidth_um = 9;
        private const float DefaultCellBurstThreshold_au = 0.2f;
        private const int DefaultFilterRadius_sec = 8;
        #endregion

        #region Constructors

        public SsaEngDef(ProcDefImageStackSet aStackSet) : base(false)
        {
            Channels = new AlysChannelOnSet(aStackSet.Channels, null);
            // New color definitions start with relative top-hat segmentation, a background
            // subtraction radius of 30 and no refinement.
            ColorEngDefs = new ColorEngDefSet(Channels, aStackSet.Cube.Colors, DefaultSegType, DefaultBackgroundSubRadius, DefaultRefType);
            ObjectFilters = new SsaObjectFilters(this);
            MinCellWidth_um = DefaultMinCellWidth_um;
            // Frames per second starts at 3 for a new definition; unlike the other defaults it has
            // no named constant.
            FramesPerSecond = 3;
            FilterRadius_sec = DefaultFilterRadius_sec;
            CellBurstThreshold_au = DefaultCellBurstThreshold_au;
        }

        public SsaEngDef(SsaProcDefState aState) : base(aState.ReadOnly)
        {
            // aState must be non-null: the base call already reads aState.ReadOnly, so the
            // null-conditional accesses here never see a null state.
            Channels = new AlysChannelOnSet(false , aState?.ColorEngDefs, null);
            ColorEngDefs = new ColorEngDefSet(
                aState?.ColorEngDefs,
                aState.ReadOnly,
                DefaultSegType,
                DefaultBackgroundSubRadius,
                DefaultRefType);
            ObjectFilters = new SsaObjectFilters(aState.ObjectFilters, this);
            MinCellWidth_um = aState.MinCellWidth_um;
            CellBurstThreshold_au = aState.CellBurstThreshold_au;
            FilterRadius_sec = aState.FilterRadius_sec;
            FramesPerSecond = aState.FramesPerSecond;
        }

        public SsaEngDef(bool c1On, ColorEngDef c1, bool readOnly) : base(readOnly)
        {
            // Only the second flag, c1On, varies; every other channel flag is fixed to false.
            Channels = new AlysChannelOnSet(false, c1On, false, false, false, false, false, false, false, false, false);
            ColorEngDefs = new ColorEngDefSet(c1, null, null, null, null, null);
        }

        #endregion

        #region Instance Properties

        /// <summary>
        /// True when any analyzed color channel exists, not specifically the first color.
        /// </summary>
        public bool Color1On => Channels.AnalyzedColors.Any();
        public ColorEngDef Color1
        {
            get
            {
                // Asserts that exactly one definition has a top channel type, then returns the
                // ColorEngDef of the first entry in All.
                SnAssert.IsTrue(ColorEngDefs.All.Where(c=>c.ChannelType.IsTop).Count() == 1);
                var channel = ColorEngDefs.All.FirstOrDefault();
                SnAssert.NotNull(channel?.ColorEngDef);
                return channel.ColorEngDef;
            }
        }
        public ColorEngDefSet ColorEngDefs { get; private set; }

        public AlysChannelOnSet Channels { get; private set; }

        public float FramesPerSecond { get; private set; }

        public float MinCellWidth_um { get; set; }

        public float CellBurstThreshold_au { get; set; }

        public float FilterRadius_sec { get; private set; }

        public SsaObjectFilters ObjectFilters { get; private set; }

        #endregion
    }
}
