/*
 * Holds the ATP engine settings: whether phase and colour 2 are analysed, the phase engine
 * definition, the colour 2 segmentation definition, the object filters and the processing keepout.
 * Instances come from a stack set with defaults, from a saved AtpProcDefState, or from explicit
 * parts. Each setter goes through AssertEditable first. Changing the keepout, or switching phase
 * on, pushes the engine-biased keepout into the phase model.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.ATP.SegmentColor;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks;

namespace Solletra.IncuCyte.Models.Domain.Analysis.ATP.ProcDefs
    {
    public class AtpEngDef : ReadOnlyBase
        {
        /// <summary>
        /// Colour 2 defaults are top-hat background subtraction with a radius of 100, a threshold
        /// of 0.5 and no refinement.
        /// </summary>
        const ColorSegmentationTypeCode DefaultSegType = ColorSegmentationTypeCode.TopHatBackSub;

        const int DefaultBackgroundSubRadius = 100;
        const float DefaultThreshold = 0.5f;

        const ColorRefinementTypeCode DefaultRefType = ColorRefinementTypeCode.None;

        bool _Color2On;

        int _ProcessingKeepoutUnbiased;

        bool _PhaseOn;
        readonly PhaseEngDefExt _Phase;

        public AtpEngDef (ProcDefImageStackSet aStackSet) : base (false)
            {
            _PhaseOn = aStackSet.RequiresPhase;
            _Phase = new PhaseEngDefExt (JobTypeCode.Atp.ToJobType ());

            // Color2 is built only when the cube has a second colour; otherwise Color2 stays null
            // and Color2On stays false.
            if (aStackSet.Cube.Color2 != null)
                {
                _Color2On = aStackSet.RequiresColor2;
                Color2 = new ColorEngDef (DefaultSegType, DefaultBackgroundSubRadius, DefaultRefType, DefaultThreshold);
                // BackgroundThreshold1 is also set to the default threshold of 0.5.
                Color2.SegmentationDef.BackgroundThreshold1 = DefaultThreshold;
                }

            // The filters get this definition as their editability guard, so they become read-only
            // together with it.
            ObjectFilters = new AtpObjectFilters (this);
            }

        void ProcessingKeepoutEngineBiasedSet ()
            {
            // The biased keepout reaches the phase model only while phase is on.
            if (PhaseOn)
                _Phase.PhaseModel.SetProcessingKeepoutBiased (ProcessingKeepoutEngineBiased);
            }


        public AtpEngDef (AtpProcDefState aState) : base (aState.ReadOnly)
            {
            _PhaseOn = aState.PhaseOn;
            _Phase = PhaseEngDefExt.CreatePhaseEngDefExt (aState.Phase, aState.JobType.ToJobType (), aState.ReadOnly);

            _Color2On = aState.Color2On;

            Color2 = ColorEngDef.Create (aState.Color2, aState.ReadOnly, DefaultSegType, DefaultBackgroundSubRadius, DefaultRefType, DefaultThreshold);

            // The private setter stores 125 minus the engine bias in the unbiased field, so the
            // biased getter reads back 125. It writes the field directly and does not push the
            // value into the phase model.
            ProcessingKeepoutEngineBiased = 125;

            ObjectFilters = new AtpObjectFilters (aState.ObjectFilters, this);
            }

        public AtpEngDef (bool pOn, bool c2On, PhaseEngDefExt phase, ColorEngDef c2, bool readOnly)
            : base (readOnly)
            {
            _PhaseOn = pOn;

            _Color2On = c2On;
            _Phase = phase;

            Color2 = c2;

            // This constructor sets the unbiased keepout directly to 125, so the biased value here
            // is 125 plus the engine bias.
            _ProcessingKeepoutUnbiased = 125;
            }


        public bool Color2On
            {
            get { return _Color2On; }
            set
                {
                AssertEditable();
                if (_Color2On == value) return;

                _Color2On = value;
                }
            }

        public int ProcessingKeepoutUnbiased
            {
            get { return _ProcessingKeepoutUnbiased; }
            // There is no equality check here, so every set pushes the keepout into the phase
            // model when phase is on.
            set
                {
                AssertEditable();
                _ProcessingKeepoutUnbiased = value;

                ProcessingKeepoutEngineBiasedSet ();
                }
            }

        public bool PhaseOn
            {
            get { return _PhaseOn; }
            set
                {
                AssertEditable();
                if (_PhaseOn == value) return;

                _PhaseOn = value;

                // After a real change, the push happens only when phase has been switched on;
                // switching it off leaves the phase model as it was.
                ProcessingKeepoutEngineBiasedSet ();
                }
            }

        public PhaseEngDef Phase
            {
            get { return _Phase; }
            }

        public ColorEngDef Color2 { get; private set; }

        public AtpObjectFilters ObjectFilters { get; private set; }

        /// <summary>
        /// Derived from the unbiased value plus the fixed engine bias, with the inverse applied on
        /// set; for example, with a bias of B, setting 125 stores 125 − B and reading returns 125.
        /// </summary>
        public int ProcessingKeepoutEngineBiased
            {
            get { return ProcessingKeepoutUnbiased + IncuCyteConstants.Analysis.ProcDefs.ProcessingKeepoutEngineBias; }
            private set { _ProcessingKeepoutUnbiased = value - IncuCyteConstants.Analysis.ProcDefs.ProcessingKeepoutEngineBias; }
            }
        }
    }
