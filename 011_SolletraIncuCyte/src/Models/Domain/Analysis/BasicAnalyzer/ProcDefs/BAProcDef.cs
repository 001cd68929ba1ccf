/*
 * Defines a Basic Analyzer processing definition that wraps a BaEngDef and the phase model stack
 * set information built from it. New definitions take engine defaults from the image stack set,
 * while restored ones rebuild the engine from a BaProcDefState and keep the saved trainer version
 * when phase is analyzed. The Analyzes flags all read the engine's channel on-set and feed the
 * segmentation-type getters, the overlap titles and the phase-only training properties.
 * ToProcDefState turns the definition back into BaProcDefState, the form the state constructor
 * reads.
 */
namespace Solletra.IncuCyte.Models.Domain.Analysis.BasicAnalyzer.ProcDefs
{
    using System.Collections.Generic;

    using Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes.Ons;
    using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
    using Solletra.IncuCyte.Models.Domain.Jobs;
    using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks;
    using Solletra.IncuCyte.Models.Domain.Images;
    using Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes;
    using Solletra.IncuCyte.Models.Devices.BuildTypes;
    using Users;

    public class BaProcDef : ProcDef
    {
        public BaProcDef(
            ProcDefImageStackSet aStackSet,
            string aName,
            User aUser,
            BuildType buildType,
            List<OverlapChannelType> overlaps)
            : base(aStackSet, aName, aUser, buildType)
        {
            // EngineDef has to be assigned before the next line, because
            // CreatePhaseModelStackSetInfo reads EngineDef.Phase.PhaseModel.
            this.EngineDef = new BaEngDef(aStackSet, overlaps);
            this.PhaseModelStackSet = this.CreatePhaseModelStackSetInfo(aStackSet);
        }

        public BaProcDef(BaProcDefState aState, IScanVesselImageFactory aFactory)
            : base(aState, aFactory)
        {
            // AnalyzesPhase below reads EngineDef, so the engine must be built first.
            this.EngineDef = new BaEngDef(aState);

            if (this.AnalyzesPhase)
            {
                // A restored phase-analyzing definition keeps the trainer version it was saved
                // with, instead of the current engine version used in the else branch and for new
                // definitions.
                PhaseModelState modelState = aState.Phase.PhaseModel;

                this.PhaseModelStackSet = 
                    new PhaseModelStackSetInfo(
                        this.EngineDef.Phase.PhaseModel, 
                        modelState.TrainerVersion, 
                        this.StackSet, 
                        aState.ReadOnly);
            }
            else
            {
                this.PhaseModelStackSet = this.CreatePhaseModelStackSetInfo(this.StackSet);
            }
        }

        protected override IEnumerable<ColorSegmentationType> SupportedSegmentationTypes
        {
            get
            {
                yield return ColorSegmentationTypeCode.Adaptive.ToColorSegmentationType();
                yield return ColorSegmentationTypeCode.FixedThreshold.ToColorSegmentationType();
                yield return ColorSegmentationTypeCode.TopHatBackSub.ToColorSegmentationType();
            }
        }

        /// <summary>
        /// Same list as SupportedSegmentationTypes plus SurfaceFitBackSub.
        /// </summary>
        protected override IEnumerable<ColorSegmentationType> SupportedInternalSegmentationTypes
        {
            get
            {
                yield return ColorSegmentationTypeCode.Adaptive.ToColorSegmentationType();
                yield return ColorSegmentationTypeCode.FixedThreshold.ToColorSegmentationType();
                yield return ColorSegmentationTypeCode.TopHatBackSub.ToColorSegmentationType();
                yield return ColorSegmentationTypeCode.SurfaceFitBackSub.ToColorSegmentationType();
            }
        }

        /// <summary>
        /// The result holds the biased keepout and a phase section only when phase is analyzed, so
        /// the state constructor can rebuild the same channel on-set.
        /// </summary>
        public override ProcDefState ToProcDefState()
        {
            return new BaProcDefState(this);
        }

        private PhaseModelStackSetInfo CreatePhaseModelStackSetInfo(IChangedImageStacks imageStackSet)
        {
            return new PhaseModelStackSetInfo(this.EngineDef.Phase.PhaseModel, JobType.CurrentEngineVersion, imageStackSet);
        }

        public BaEngDef EngineDef { get; private set; }

        public PhaseModelStackSetInfo PhaseModelStackSet { get; protected set; }

        public override JobType JobType => JobTypeCode.BasicAnalyzer.ToJobType();

        public OverlapChannelType Overlap12ChannelType => OverlapChannelTypeCode.Overlap12.ToOverlapChannelType();

        public OverlapChannelType Overlap23ChannelType => OverlapChannelTypeCode.Overlap23.ToOverlapChannelType();

        public OverlapChannelType Overlap13ChannelType => OverlapChannelTypeCode.Overlap13.ToOverlapChannelType();

        public OverlapChannelType Overlap123ChannelType => OverlapChannelTypeCode.Overlap123.ToOverlapChannelType();

        /// <summary>
        /// These flags return false instead of throwing while EngineDef is still null during
        /// construction.
        /// </summary>
        public override bool AnalyzesPhase => this.EngineDef?.Channels.Phase.On ?? false;

        public override bool AnalyzesColor1 => this.EngineDef?.Channels.Color1.On ?? false;

        public override bool AnalyzesColor2 => this.EngineDef?.Channels.Color2.On ?? false;

        public override bool AnalyzesColor3 => this.EngineDef?.Channels.Color3.On ?? false;

        public override bool AnalyzesOverlap12 => this.EngineDef?.Channels.Overlap12.On ?? false;

        public override bool AnalyzesOverlap23 => this.EngineDef?.Channels.Overlap23.On ?? false;

        public override bool AnalyzesOverlap13 => this.EngineDef?.Channels.Overlap13.On ?? false;

        public override bool AnalyzesOverlap123 => this.EngineDef?.Channels.Overlap123.On ?? false;

        /// <summary>
        /// True when at least two of the three color channels are on. For example, colors 1 and 3
        /// on gives true, and only color 2 on gives false. Overlap channels play no part.
        /// </summary>
        public override bool Processes2Color =>
                this.AnalyzesColor1 && this.AnalyzesColor2 ||
                this.AnalyzesColor1 && this.AnalyzesColor3 ||
                this.AnalyzesColor2 && this.AnalyzesColor3;

        /// <summary>
        /// Each Title passes the overlap's object name for the cube colors, and the matching
        /// Description passes the same name with " Object" appended; both also pass the channel's
        /// on flag and its ColorObjectNames entry.
        /// </summary>
        public string Overlap12Title => this.GetChannelString(this.AnalyzesOverlap12, ColorObjectNames.Overlap12.ObjectName, this.Overlap12ChannelType.GetObjectName(this.Cube.Colors));

        public string Overlap23Title => this.GetChannelString(this.AnalyzesOverlap23, ColorObjectNames.Overlap23.ObjectName, this.Overlap23ChannelType.GetObjectName(this.Cube.Colors));

        public string Overlap13Title => this.GetChannelString(this.AnalyzesOverlap13, ColorObjectNames.Overlap13.ObjectName, this.Overlap13ChannelType.GetObjectName(this.Cube.Colors));

        public string Overlap123Title => this.GetChannelString(this.AnalyzesOverlap123, ColorObjectNames.Overlap123.ObjectName, this.Overlap123ChannelType.GetObjectName(this.Cube.Colors));

        public string Overlap12Description => this.GetChannelString(this.AnalyzesOverlap12, ColorObjectNames.Overlap12.ObjectName, this.Overlap12ChannelType.GetObjectName(this.Cube.Colors) + " Object");

        public string Overlap23Description => this.GetChannelString(this.AnalyzesOverlap23, ColorObjectNames.Overlap23.ObjectName, this.Overlap23ChannelType.GetObjectName(this.Cube.Colors) + " Object");

        public string Overlap13Description => this.GetChannelString(this.AnalyzesOverlap13, ColorObjectNames.Overlap13.ObjectName, this.Overlap13ChannelType.GetObjectName(this.Cube.Colors) + " Object");

        public string Overlap123Description => this.GetChannelString(this.AnalyzesOverlap123, ColorObjectNames.Overlap123.ObjectName, this.Overlap123ChannelType.GetObjectName(this.Cube.Colors) + " Object");

        /// <summary>
        /// Null when the channel is off; otherwise the segmentation type from that color's engine
        /// definition.
        /// </summary>
        public override ColorSegmentationType Color1SegmentationType
        {
            get
            {
                if (!this.AnalyzesColor1)
                {
                    return null;
                }

                return this.EngineDef.ColorEngDefs.Color1.SegmentationDef.SegmentationType;
            }
        }

        public override ColorSegmentationType Color2SegmentationType
        {
            get
            {
                if (!this.AnalyzesColor2)
                {
                    return null;
                }

                return this.EngineDef.ColorEngDefs.Color2.SegmentationDef.SegmentationType;
            }
        }

        public override ColorSegmentationType Color3SegmentationType
        {
            get
            {
                if (!this.AnalyzesColor3)
                {
                    return null;
                }

                return this.EngineDef.ColorEngDefs.Color3.SegmentationDef.SegmentationType;
            }
        }

        /// <summary>
        /// Yields an empty sequence; the method returns no phase model types.
        /// </summary>
        public override IEnumerable<PhaseModelType> GetFilteredPhaseModelTypes()
        {
            yield break;
        }

        /// <summary>
        /// The stack set name when phase is analyzed, otherwise an empty string.
        /// </summary>
        public override string TrainingCollectionName => this.AnalyzesPhase ? this.StackSet.Name : "";

        /// <summary>
        /// Only a phase-analyzing definition with phase model stack set information can report
        /// prohibited 32-bit training images.
        /// </summary>
        public override bool HasAny32BitProhibitedTrainingImages()
        {
            return this.AnalyzesPhase && this.PhaseModelStackSet != null && this.StackSet.Is32BitProhibited;
        }

        /// <summary>
        /// Only phase and the three colors count here, so a definition with nothing but overlap
        /// channels on returns false.
        /// </summary>
        public override bool HasAtleastOneRequiredChannelOn => this.AnalyzesPhase || this.AnalyzesColor1 || this.AnalyzesColor2 || this.AnalyzesColor3;

        public override string UnableToPreviewMessageHtml => IncuCyteConstants.Analysis.ProcDefs.UnableToPreviewMessageHtml_Counting;

        /// <summary>
        /// Always false for this definition type, whatever set is passed.
        /// </summary>
        public override bool HasAmbiguousColorChannels(ProcDefImageStackSet set)
        {
            return false;
        }
    }
}
