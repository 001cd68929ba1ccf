/*
 * Holds the engine-side settings of a spheroid analysis: which channels are on, the per-color
 * engine definitions, and the processing keepout. The object can be built in three ways: from an
 * image stack set with defaults, from saved state, or directly from parts for tests. Edits go
 * through the read-only base, and the keepout is stored unbiased but saved and restored in its
 * engine-biased form.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes.Ons;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs.Colors;
using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks;

namespace Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.ProcDefs
{
    public class SphBaseEngDef : ReadOnlyBase
    {

        #region Util

        /// <summary>
        /// Background-subtraction radius handed to every new color engine definition built by these
        /// constructors.
        /// </summary>
        const int DefaultBackgroundSubRadius = 500;
        const ColorRefinementTypeCode DefaultRefType = ColorRefinementTypeCode.None;
        /// <summary>
        /// An instance field rather than a constant, because the default segmentation depends on
        /// whether brightfield is on. Only the stack-set constructor assigns it.
        /// </summary>
        ColorSegmentationTypeCode DefaultSegType;

        #endregion Util

        #region Default Constructor

        public SphBaseEngDef(ProcDefImageStackSet aStackSet)
            : base(false)
        {
            // Channels must be built first, because the brightfield flag chooses the segmentation
            // default. That default is then passed to the color definitions on the next steps.
            Channels = new AlysChannelOnSet(aStackSet.Channels);
            // With brightfield on, colors default to NoMaskTopHat; otherwise they default to
            // TopHatBackSub.
            if (Channels.BrightField.On)
                DefaultSegType = ColorSegmentationTypeCode.NoMaskTopHat;
            else
                DefaultSegType = ColorSegmentationTypeCode.TopHatBackSub;
            ColorEngDefs = new ColorEngDefSet(Channels, aStackSet.Cube.Colors, DefaultSegType, DefaultBackgroundSubRadius, DefaultRefType);
        }
        #endregion Default Constructor

        #region State Constructor

        public SphBaseEngDef(SphBaseProcDefState aState)
            : base(aState.ReadOnly)
        {

            Channels = new AlysChannelOnSet(aState.BrightFieldOn, aState.ColorEngDefs, null);
            ColorEngDefs = new ColorEngDefSet(aState.ColorEngDefs, aState.ReadOnly, DefaultSegType, DefaultBackgroundSubRadius, DefaultRefType);
            // Goes through the private setter, which skips AssertEditable. This lets a read-only
            // definition still restore its keepout, and it converts the saved biased value back to
            // unbiased.
            ProcessingKeepoutEngineBiased = aState.ProcessingKeepoutBiased_pixels;
        }
        #endregion State Constructor

        #region Test Constructor

        /// <summary>
        /// Builds the object from explicit parts. Brightfield and the first three color flags come
        /// from the arguments, and the remaining channel flags are passed as false.
        /// </summary>
        public SphBaseEngDef(bool bfOn, ColorEngDef c1, ColorEngDef c2, ColorEngDef c3,
            int processingKeepoutUnbiased, bool readOnly)
            : base(readOnly)
        {
            ColorEngDefs = new ColorEngDefSet(c1, c2, c3);
            Channels = new AlysChannelOnSet(bfOn, On(c1), On(c2), On(c3), false, false, false, false, false, false, false);
            // Writes the backing field directly, so a read-only instance can still be given a
            // keepout.
            _ProcessingKeepoutUnbiased = processingKeepoutUnbiased;
        }

        #endregion Test Constructor

        #region RelativeChildProperties

        public AlysChannelOnSet Channels { get; private set; }

        public ColorEngDefSet ColorEngDefs { get; private set; }
        #endregion RelativeChildProperties

        private int _ProcessingKeepoutUnbiased;
        /// <summary>
        /// The public setter calls AssertEditable, so a read-only definition cannot change its
        /// keepout through this property.
        /// </summary>
        public int ProcessingKeepoutUnbiased
        {
            get
            {
                return _ProcessingKeepoutUnbiased;
            }
            set
            {
                AssertEditable();
                _ProcessingKeepoutUnbiased = value;
            }
        }

        /// <summary>
        /// Adds the engine bias on read and subtracts it on write, so the two forms always differ
        /// by that constant. For example, with a bias of b, setting 10 + b stores 10, and the
        /// property reads back 10 + b.
        /// </summary>
        public int ProcessingKeepoutEngineBiased
        {
            get
            {
                return ProcessingKeepoutUnbiased + IncuCyteConstants.Analysis.ProcDefs.ProcessingKeepoutEngineBias;
            }
            private set
            {
                _ProcessingKeepoutUnbiased = value - IncuCyteConstants.Analysis.ProcDefs.ProcessingKeepoutEngineBias;
            }
        }

    }
}
