/*
 * Holds the angiogenesis engine settings: segmentation, size adjustment, maximum tube width,
 * minimum branch length, tube filters and an optional nucleus engine definition. One constructor
 * builds defaults from a stack set, and the other restores them from saved state. Every setter
 * calls `AssertEditable` first. Nucleus settings exist only when the cube has two colours;
 * otherwise `Nucleus` stays null and `NucleusOn` stays false.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.Angiogenesis.SegmentTube;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks;

namespace Solletra.IncuCyte.Models.Domain.Analysis.Angiogenesis.ProcDefs
{
    public class AngEngDef : ReadOnlyBase
    {
        // Segmentation Defaults
        private const ColorSegmentationTypeCode DefaultSegType = ColorSegmentationTypeCode.TopHatBackSub;
        private const int DefaultBackgroundSubRadius = 100;
        private const ColorRefinementTypeCode DefaultNucleusRefType = ColorRefinementTypeCode.EdgeSplit;

        private int _SizeAdjustment;
        private float _MaximumTubeWidth;
        private float _MinimumBranchLength;

        private bool _NucleusOn;

        /// <summary>
        /// Passes false as the read-only flag. The state constructor passes `aState.ReadOnly` in
        /// the same place.
        /// </summary>
        public AngEngDef(ProcDefImageStackSet aStackSet)
            : base(false)
        {
            SegmentationDef = new ColorSegmentationEngDef(DefaultSegType, DefaultBackgroundSubRadius);

            TubeFilters = new AngTubeFilters();

            // New definitions start at 100 µm maximum tube width, 50 µm minimum branch length and
            // a size adjustment of 0 pixels.
            _MaximumTubeWidth = 100f;
            _MinimumBranchLength = 50f;

            _SizeAdjustment = 0;

            // On a two-colour cube, nucleus analysis starts on only if the stack set requires two
            // colours.
            if (aStackSet.Cube.Colors.Has2Colors)
            {
                _NucleusOn = aStackSet.Requires2Colors;
                Nucleus = new ColorEngDef(DefaultSegType, DefaultBackgroundSubRadius, DefaultNucleusRefType);
            }
        }

        public AngEngDef(AngProcDefState aState)
            : base(aState.ReadOnly)
        {
            // The saved read-only flag is also passed to the segmentation and tube filter
            // definitions.
            SegmentationDef = new ColorSegmentationEngDef(aState.SegmentationEngDef, aState.ReadOnly);

            _SizeAdjustment = aState.SizeAdjustment_pixels;
            _MaximumTubeWidth = aState.MaximumTubeWidth_um;
            _MinimumBranchLength = aState.MinimumBranchLength_um;

            TubeFilters = new AngTubeFilters(aState.TubeFilters, aState.ReadOnly);

            // On a cube without two colours, the saved nucleus flag and nucleus settings are
            // ignored.
            if (aState.Cube.Colors.Has2Colors)
            {
                _NucleusOn = aState.NucleusOn;
                Nucleus = ColorEngDef.Create(aState.Nucleus, aState.ReadOnly, DefaultSegType, DefaultBackgroundSubRadius, DefaultNucleusRefType);
            }
        }

        public ColorSegmentationEngDef SegmentationDef { get; private set; }

        public int SizeAdjustment
        {
            get { return _SizeAdjustment; }
            set
            {
                AssertEditable();
                _SizeAdjustment = value;
            }
        }

        public float MaximumTubeWidth
        {
            get { return _MaximumTubeWidth; }
            set
            {
                AssertEditable();
                _MaximumTubeWidth = value;
            }
        }

        public float MinimumBranchLength
        {
            get { return _MinimumBranchLength; }
            set
            {
                AssertEditable();
                _MinimumBranchLength = value;
            }
        }

        public AngTubeFilters TubeFilters { get; private set; }

        /// <summary>
        /// Null unless the cube has two colours. Setting `NucleusOn` does not create it.
        /// </summary>
        public ColorEngDef Nucleus { get; private set; }

        public bool NucleusOn
        {
            get { return _NucleusOn; }
            set
            {
                AssertEditable();
                // The comparison only skips assigning an equal value and has no other effect.
                if (_NucleusOn != value)
                {
                    _NucleusOn = value;
                }
            }
        }
    }
}
