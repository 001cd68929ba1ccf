/*
 * Holds the Basic Analyzer engine settings for one processing definition: which channels are
 * analyzed, the phase extension, the per-color and per-overlap definitions, and the processing
 * keepout. Three constructors fill these from different sources: an image stack set with fixed
 * defaults, a persisted BaProcDefState, or explicit parts. The keepout is stored only in its
 * unbiased form, and the biased form is derived by adding the engine bias constant. Setting the
 * unbiased keepout checks that the object is editable, then pushes the biased value into the phase
 * model when the phase channel is on.
 */
namespace Solletra.IncuCyte.Models.Domain.Analysis.BasicAnalyzer.ProcDefs
{
    using System.Collections.Generic;
    using Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes.Ons;
    using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
    using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs.Colors;
    using Solletra.IncuCyte.Models.Domain.Jobs;
    using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks;
    using Solletra.IncuCyte.Models.Domain.Images;
    using Solletra.IncuCyte.Models.Domain.Images.Factories;
    using Solletra.IncuCyte.Models.Domain.Users;
    using Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes;

    public class BaEngDef : ReadOnlyBase
    {
        /// <summary>
        /// Defaults for every color channel that gets a new definition; the state constructor
        /// passes them too, as fallbacks for the saved color settings.
        /// </summary>
        private const ColorSegmentationTypeCode DefaultSegType = ColorSegmentationTypeCode.TopHatBackSub;
        private const int DefaultBackgroundSubRadius = 100;
        private const ColorRefinementTypeCode DefaultRefType = ColorRefinementTypeCode.EdgeSplit;
        /// <summary>
        /// The only stored keepout value; ProcessingKeepoutEngineBiased reads and writes through
        /// it.
        /// </summary>
        private int _ProcessingKeepoutUnbiased;
        private PhaseEngDefExt _Phase;

        // Used for new Procdefs
        public BaEngDef(ProcDefImageStackSet aStackSet, List<AlysChannelTypes.OverlapChannelType> overlaps)
            : base(false)
        {
            // The channel on-set is built from the stack set's channels plus the requested
            // overlaps, and both definition sets below are derived from it, so it must exist
            // first.
            _Phase = new PhaseEngDefExt(JobTypeCode.BasicAnalyzer.ToJobType());
            Channels = new AlysChannelOnSet(aStackSet.Channels, overlaps);

            ColorEngDefs = new ColorEngDefSet(
                 Channels,
                 aStackSet.Cube.Colors,
                 DefaultSegType,
                 DefaultBackgroundSubRadius,
                 DefaultRefType);

            // The processing keepout is not set here, so it stays at 0 unbiased.
            OverlapEngDefs = new OverlapEngDefSet(Channels, aStackSet.Cube.Colors);
        }

        /// <summary>
        /// Copies the biased keepout into the phase model, skipped when phase is off because there
        /// is then no phase model to keep in step.
        /// </summary>
        private void ProcessingKeepoutEngineBiasedSet()
        {
            if (this.Channels.Phase.On)
            {
                this._Phase.PhaseModel.SetProcessingKeepoutBiased(this.ProcessingKeepoutEngineBiased);
            }
        }

        public BaEngDef(BaProcDefState aState)
            : base(aState.ReadOnly)
        {
            // The phase channel counts as on exactly when the saved state has a phase section;
            // BaProcDefState writes that section only for phase-analyzing definitions.
            bool phaseOn = aState?.Phase != null;
            this.Channels = new AlysChannelOnSet(phaseOn, aState?.ColorEngDefs, aState?.OverlapEngDefs);
            this._Phase =
                PhaseEngDefExt.CreatePhaseEngDefExt(
                    aState.Phase,
                    aState.JobType.ToJobType(),
                    aState.ReadOnly);

            this.ColorEngDefs = new ColorEngDefSet(
                aState?.ColorEngDefs, 
                aState.ReadOnly,
                DefaultSegType,
                DefaultBackgroundSubRadius,
                DefaultRefType);

            this.OverlapEngDefs = new OverlapEngDefSet(aState?.OverlapEngDefs, aState.ReadOnly);

            // The state holds the biased value, so the private setter subtracts the bias; with a
            // bias of, say, 2, a saved 12 becomes an unbiased 10. Unlike the public setter, this
            // does not push the value into the phase model.
            this.ProcessingKeepoutEngineBiased = aState.ProcessingKeepoutBiased_pixels;
        }

        public BaEngDef(
            PhaseEngDefExt phase,
            ColorEngDef c1,
            ColorEngDef c2,
            ColorEngDef c3,
            OverlapEngDef overlap12,
            OverlapEngDef overlap13,
            OverlapEngDef overlap23,
            OverlapEngDef overlap123,
            int processingKeepoutUnbiased,
            bool readOnly)
            : base(readOnly)
        {
            // Each channel's on flag is taken from whether the matching part was passed in.
            this.Channels = new AlysChannelOnSet(
                On(phase), 
                On(c1),
                On(c2),
                On(c3),
                On(overlap12),
                On(overlap13),
                On(overlap23),
                On(overlap123),
                false, false, false);

            this._Phase = phase;
            this.ColorEngDefs = new ColorEngDefSet(c1, c2, c3, null, null, null);
            this.OverlapEngDefs = new OverlapEngDefSet(overlap12, overlap13, overlap23, overlap123);
            this._ProcessingKeepoutUnbiased = processingKeepoutUnbiased;
        }

        /// <summary>
        /// Setting this value throws if the object is read-only, and it keeps the phase model's
        /// biased keepout in step when phase is on.
        /// </summary>
        public int ProcessingKeepoutUnbiased
        {
            get => this._ProcessingKeepoutUnbiased;
            set
            {
                this.AssertEditable();
                this._ProcessingKeepoutUnbiased = value;
                this.ProcessingKeepoutEngineBiasedSet();
            }
        }      

        public AlysChannelOnSet Channels { get; private set; }

        public PhaseEngDef Phase => this._Phase;

        public ColorEngDefSet ColorEngDefs { get; private set; }

        public OverlapEngDefSet OverlapEngDefs { get; }

        public int ProcessingKeepoutEngineBiased
        {
            // Adds the engine bias on every read, so this value always moves together with the
            // unbiased one.
            get => this.ProcessingKeepoutUnbiased + IncuCyteConstants.Analysis.ProcDefs.ProcessingKeepoutEngineBias;
            private set => this._ProcessingKeepoutUnbiased = value - IncuCyteConstants.Analysis.ProcDefs.ProcessingKeepoutEngineBias;
        }
    }
}
