/*
 * Holds a NeuroTrack analysis definition: which of phase neurites, color neurites and nuclei are
 * analyzed, the cube color of each color channel, and the engine settings in EngineDef. It is
 * built either from user channel selections or from an NtProcDefState, and ToProcDefState turns it
 * back into a state, so the constructors and NtProcDefState must agree on what each section holds.
 * Every per-color query (AnalyzesColorN, ColorNSegmentationType, IsCnAnalyzed…, titles,
 * descriptions) goes through IsChannelColor. IsChannelColor compares a channel's cube color with
 * one of the cube's Color1–Color3 slots by channel-type code.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.ChannelTypes;

namespace Solletra.IncuCyte.Models.Domain.Analysis.NeuroTrack.ProcDefs
{
    public class NtProcDef : ProcDef, INtProcDef
    {
        /// <summary>
        /// Builds a new definition from the user's selections; here the phase model stack set is
        /// always created from the given stack set with the current engine version.
        /// </summary>
        public NtProcDef(ProcDefImageStackSet aStackSet, string aName,
                         User aUser,
                         NtChannelSelections channelSelections,
                         Devices.BuildTypes.BuildType buildType)
            : base(aStackSet, aName, aUser, buildType)
        {
            // This must run before CreatePhaseModelStackSetInfo, which reads
            // EngineDef.PhaseNeurites; with EngineDef still null that read would throw
            // NullReferenceException.
            InitEngineDef(aStackSet, channelSelections);

            PhaseModelStackSet = CreatePhaseModelStackSetInfo(aStackSet);
        }

        public override ProcDefState ToProcDefState()
        {
            return new NtProcDefState(this);
        }

        /// <summary>
        /// Sets up EngineDef based on the input channelSelections.
        /// </summary>
        private void InitEngineDef(ProcDefImageStackSet stackSet, NtChannelSelections channelSelections)
        {
            // A cube color is stored only for a selected channel. An unselected channel keeps a
            // null color, so IsNeuriteColor or IsNucleusColor returns false for it against every
            // cube slot.
            var analyzeColorNeurites = channelSelections.ColorNeuritesYes;
            var analyzeNucleus = channelSelections.NucleusColorYes;

            if (analyzeColorNeurites)
                _NeuritesCubeColor = channelSelections.ColorNeuritesColor;
            if (analyzeNucleus)
                _NucleusCubeColor  = channelSelections.NucleusColor;

            // The on/off flags passed here are what PhaseNeuritesOn, ColorNeuritesOn and NucleusOn
            // later read back through EngineDef.
            EngineDef = new NtEngDef(stackSet, analyzeColorNeurites, analyzeNucleus);
        }

        // Constructor from a saved state
        public NtProcDef(NtProcDefState aState, IScanVesselImageFactory aFactory)
            : base(aState, aFactory)
        {
            // EngineDef is rebuilt from the state first, because the phase branch below reads
            // EngineDef.PhaseNeurites.PhaseModel.
            EngineDef = new NtEngDef(aState);

            // With phase neurites on, the saved model's trainer version and the state's ReadOnly
            // flag are kept. Otherwise a fresh info is made with the current engine version, as in
            // the selections constructor.
            if (aState.PhaseNeuritesOn)
            {
                var phaseModel = aState.PhaseNeurites.PhaseModel;
                PhaseModelStackSet = new PhaseModelStackSetInfo(EngineDef.PhaseNeurites.PhaseModel,
                    phaseModel.TrainerVersion, StackSet, aState.ReadOnly);
            }
            else
                PhaseModelStackSet = CreatePhaseModelStackSetInfo(StackSet);

            // Cube colors are restored only when the cube reports two colors; otherwise both stay
            // null and no cube slot matches either channel. Passing false skips AssertEditable for
            // this restore.
            if (Cube.Colors.Has2Colors)
            {
                if (aState.ColorNeuritesOn)
                    SetNeuritesCubeColor(false,
                                         aState.NeuritesCubeColor.ToCubeColor(Cube));

                if (aState.NucleusOn)
                    SetNucleusCubeColor(false,
                                        aState.NucleusCubeColor.ToCubeColor(Cube));
            }
        }

        /// <summary>
        /// These three types are offered for selection; SupportedInternalSegmentationTypes repeats
        /// them and adds SurfaceFitBackSub.
        /// </summary>
        protected override IEnumerable<ColorSegmentationType> SupportedSegmentationTypes
        {
            get
            {
                yield return ColorSegmentationTypeCode.Adaptive                .ToColorSegmentationType();
                yield return ColorSegmentationTypeCode.FixedThreshold          .ToColorSegmentationType();
                yield return ColorSegmentationTypeCode.TopHatBackSub           .ToColorSegmentationType();
            }
        }

        protected override IEnumerable<ColorSegmentationType> SupportedInternalSegmentationTypes
        {
            get
            {
                yield return ColorSegmentationTypeCode.Adaptive                .ToColorSegmentationType();
                yield return ColorSegmentationTypeCode.FixedThreshold          .ToColorSegmentationType();
                yield return ColorSegmentationTypeCode.TopHatBackSub           .ToColorSegmentationType();
                yield return ColorSegmentationTypeCode.SurfaceFitBackSub       .ToColorSegmentationType();
            }
        }

        // Inits
        public NtEngDef EngineDef { get; private set; }

        /// <summary>
        /// HasAny32BitProhibitedTrainingImages treats a null value as having no phase training
        /// images; the protected setter lets subclasses replace it.
        /// </summary>
        public PhaseModelStackSetInfo PhaseModelStackSet { get; protected set; }

        /// <summary>
        /// Ties the engine's phase model to the image stacks using JobType.CurrentEngineVersion,
        /// for definitions that have no saved trainer version.
        /// </summary>
        private PhaseModelStackSetInfo CreatePhaseModelStackSetInfo(IChangedImageStacks imageStackSet)
        {
            return new PhaseModelStackSetInfo(EngineDef.PhaseNeurites.PhaseModel,
                                              JobType.CurrentEngineVersion, imageStackSet);
        }

        // overrides
        public override JobType JobType
        {
            get { return JobTypeCode.NeuroTrack.ToJobType(); }
        }

        /// <summary>
        /// Both color setters share this shape. The public NeuritesCubeColor and NucleusCubeColor
        /// setters pass true, so AssertEditable runs first; the restore constructor passes false.
        /// </summary>
        private void SetNucleusCubeColor(bool assert, CubeColor cc)
        {
            if (assert)
                AssertEditable();
            _NucleusCubeColor = cc;
        }

        private void SetNeuritesCubeColor(bool assert, CubeColor cc)
        {
            if (assert)
                AssertEditable();
            _NeuritesCubeColor = cc;
        }

        /// <summary>
        /// Assigning null to either property clears that channel's match in every per-color query
        /// below.
        /// </summary>
        public CubeColor NeuritesCubeColor { get { return _NeuritesCubeColor; } set { SetNeuritesCubeColor(true, value); } }

        public CubeColor NucleusCubeColor { get { return _NucleusCubeColor; } set { SetNucleusCubeColor(true, value); } }

        /// <summary>
        /// All three flags read false while EngineDef is null, instead of throwing.
        /// </summary>
        public bool PhaseNeuritesOn { get { return EngineDef?.PhaseNeuritesOn  ?? false; } }

        public bool ColorNeuritesOn { get { return EngineDef?.ColorNeuritesOn  ?? false; } }

        public bool NucleusOn { get { return EngineDef?.NucleusOn ?? false; } }

        // -------------------------------------------------------------------------
        //  Channel Colors and segtypes.
        // -------------------------------------------------------------------------
        public override bool Processes2Color { get { return ColorNeuritesOn && NucleusOn; } }

        /// <summary>
        /// Each field stays null until its channel is selected, restored or set; while it is null,
        /// no cube slot counts as that channel's color.
        /// </summary>
        private CubeColor _NeuritesCubeColor = null;
        private CubeColor _NucleusCubeColor = null;

        public override bool AnalyzesPhase  { get { return PhaseNeuritesOn; } }

        /// <summary>
        /// Color N counts as analyzed when either stored channel color has that slot's channel-type
        /// code. For example, with neurites on Color2 and no nucleus color, AnalyzesColor2 is true
        /// and AnalyzesColor1 and AnalyzesColor3 are false. Only the stored colors are checked
        /// here, not the On flags.
        /// </summary>
        public override bool AnalyzesColor1 { get { return IsAnalyzed(Cube.Colors.Color1); } }
        public override bool AnalyzesColor2 { get { return IsAnalyzed(Cube.Colors.Color2); } }
        public override bool AnalyzesColor3 { get { return IsAnalyzed(Cube.Colors.Color3); } }

        /// <summary>
        /// Gives null for a slot that no channel uses. When both channels share a slot, the neurite
        /// segmentation type is returned.
        /// </summary>
        public override ColorSegmentationType Color1SegmentationType { get { return GetColorSegmentationType(Cube.Colors.Color1); } }
        public override ColorSegmentationType Color2SegmentationType { get { return GetColorSegmentationType(Cube.Colors.Color2); } }
        public override ColorSegmentationType Color3SegmentationType { get { return GetColorSegmentationType(Cube.Colors.Color3); } }

        // -------------------------------------------------------------------------
        //  New code to get alys specific settings without resorting to a tree of map-agnostic
        //  virtual functions.
        // -------------------------------------------------------------------------

        public bool IsC1AnalyzedNeurites  { get { return ColorNeuritesOn && IsNeuriteColor(Cube.Colors.Color1); } }
        /// <summary>
        /// Unlike AnalyzesColorN, these also require the channel's On flag, so a stored color for a
        /// channel that is off gives false.
        /// </summary>
        public bool IsC1AnalyzedNucleus   { get { return   NucleusOn      &&    IsNucleusColor(Cube.Colors.Color1); } }

        public bool IsC2AnalyzedNeurites  { get { return ColorNeuritesOn && IsNeuriteColor(Cube.Colors.Color2); } }
        public bool IsC2AnalyzedNucleus   { get { return   NucleusOn      &&    IsNucleusColor(Cube.Colors.Color2); } }

        public bool IsC3AnalyzedNeurites  { get { return ColorNeuritesOn && IsNeuriteColor(Cube.Colors.Color3); } }
        public bool IsC3AnalyzedNucleus   { get { return   NucleusOn      &&    IsNucleusColor(Cube.Colors.Color3); } }

        /// <summary>
        /// Returns the title of the first cube slot, checked in the order Color1, Color2, Color3,
        /// whose channel-type code matches the neurite color.
        /// </summary>
        public string ColorNeuritesTitle
        {
            get
            {
                if (IsNeuriteColor(Cube.Colors.Color1))
                    return Color1Title;
                else if (IsNeuriteColor(Cube.Colors.Color2))
                    return Color2Title;
                else if (IsNeuriteColor(Cube.Colors.Color3))
                    return Color3Title;

                // Reached when NeuritesCubeColor is null or matches none of the three slots.
                throw new UnexpectedCaseException();
            }
        }

        public string ColorNeuritesDescription
        {
            get
            {
                if (IsNeuriteColor(Cube.Colors.Color1))
                    return Color1Description;
                else if (IsNeuriteColor(Cube.Colors.Color2))
                    return Color2Description;
                else if (IsNeuriteColor(Cube.Colors.Color3))
                    return Color3Description;

                throw new UnexpectedCaseException();
            }
        }

        /// <summary>
        /// Uses the same slot lookup as the neurite title and description but with the nucleus
        /// color, and throws UnexpectedCaseException under the same conditions.
        /// </summary>
        public string NucleusTitle
        {
            get
            {
                if (IsNucleusColor(Cube.Colors.Color1))
                    return Color1Title;
                else if (IsNucleusColor(Cube.Colors.Color2))
                    return Color2Title;
                else if (IsNucleusColor(Cube.Colors.Color3))
                    return Color3Title;

                throw new UnexpectedCaseException();
            }
        }

        public string NucleusDescription
        {
            get
            {
                if (IsNucleusColor(Cube.Colors.Color1))
                    return Color1Description;
                else if (IsNucleusColor(Cube.Colors.Color2))
                    return Color2Description;
                else if (IsNucleusColor(Cube.Colors.Color3))
                    return Color3Description;

                throw new UnexpectedCaseException();
            }
        }

        /// <summary>
        /// Lists the enabled channels in the fixed order phase, color neurites, nuclei. For
        /// example, with phase and nuclei on it gives two entries: "Phase Neurites", then the
        /// nucleus color's display name followed by " Nuclei".
        /// </summary>
        public override string GetChannelSummaryDescription()
        {
            var channels = new List<string>();

            if (PhaseNeuritesOn)
                channels.Add("Phase Neurites");

            if (ColorNeuritesOn)
                channels.Add(JobType.GetCubeColorDisplayName(NeuritesCubeColor) + " Color Neurites");

            if (NucleusOn)
                channels.Add(JobType.GetCubeColorDisplayName(NucleusCubeColor) + " Nuclei");

            return channels.Delimit();
        }

        /// <summary>
        /// The NeuroTrack default model type comes first, followed by Ent5Std5.
        /// </summary>
        public override IEnumerable<PhaseModelType> GetFilteredPhaseModelTypes()
        {
            yield return IncuCyteConstants.Analysis.ProcDefs.Nt.Defaults.PhaseModelType;
            yield return PhaseModelTypeCode.Ent5Std5.ToPhaseModelType();
        }

        /// <summary>
        /// Only phase neurites use the stack set name, so with phase off this is an empty string.
        /// </summary>
        public override string TrainingCollectionName
        {
            get { return !PhaseNeuritesOn ? string.Empty : StackSet.Name; }
        }

        /// <summary>
        /// True only when phase neurites are on, a phase model stack set exists, and the stack set
        /// is flagged as 32-bit prohibited.
        /// </summary>
        public override bool HasAny32BitProhibitedTrainingImages()
        {
            return PhaseNeuritesOn && PhaseModelStackSet != null && StackSet.Is32BitProhibited;
        }

        /// <summary>
        /// Nuclei alone do not satisfy this; phase neurites or color neurites must be on.
        /// </summary>
        public override bool HasAtleastOneRequiredChannelOn
        {
            get { return PhaseNeuritesOn || ColorNeuritesOn; }
        }

        public override string UnableToPreviewMessageHtml
        {
            get { return IncuCyteConstants.Analysis.ProcDefs.UnableToPreviewMessageHtml_Nog; }
        }

        /// <summary>
        /// Always false for NeuroTrack, whatever stack set is passed.
        /// </summary>
        public override bool HasAmbiguousColorChannels(ProcDefImageStackSet set)
        {
            return false;
        }

        /// <summary>
        /// Converts the neurite cube color to a color channel type through the cube's single-plane
        /// color image type. The color mask image types call GetSinglePlaneImageType on this result
        /// to find their source image.
        /// </summary>
        public ColorChannelType NeuritesColorChannelType
        {
            get
            {
                return Cube.GetSinglePlaneColorImageType(
                     NeuritesCubeColor).TypeCode.ToColorImageTypeCode().ToColorImageChannelType();
            }
        }

        public ColorChannelType NucleusColorChannelType
        {
            get
            {
                return Cube.GetSinglePlaneColorImageType(
                     NucleusCubeColor).TypeCode.ToColorImageTypeCode().ToColorImageChannelType();
            }
        }

        private bool IsNeuriteColor(CubeColor cubeColor)
        {
            return IsChannelColor(NeuritesCubeColor, cubeColor);
        }

        private bool IsNucleusColor(CubeColor cubeColor)
        {
            return IsChannelColor(NucleusCubeColor, cubeColor);
        }

        /// <summary>
        /// Returns null before touching EngineDef for an unused slot, so EngineDef.ColorNeurites
        /// and EngineDef.Nucleus are read only for a slot that some channel claims.
        /// </summary>
        private ColorSegmentationType GetColorSegmentationType(CubeColor cubeColor)
        {
            if (!IsAnalyzed(cubeColor))
                return null;

            if (IsNeuriteColor(cubeColor))
                return EngineDef.ColorNeurites.SegmentationDef.SegmentationType;
            else if (IsNucleusColor(cubeColor))
                return EngineDef.Nucleus.SegmentationDef.SegmentationType;
            else
                throw new UnexpectedCaseException();
        }

        private bool IsAnalyzed(CubeColor cubeColor)
        {
            // A null cube slot is never analyzed, whatever colors the channels hold.
            if (cubeColor == null)
                return false;
            // ReSharper disable once ArrangeMethodOrOperatorBody
            return new[] { NeuritesCubeColor, NucleusCubeColor
                }.Where(channel => IsChannelColor(channel, cubeColor)).Any();
        }

        // Strictly enforces Code matching rather than just Number matching,
        // and requires both CubeColors to be non-null.
        private bool IsChannelColor(CubeColor channelColor, CubeColor cubeColor)
        {
            if (channelColor == null || cubeColor == null)
                return false;

            // Comparing ChannelType.Code means two distinct CubeColor objects match whenever their
            // channel types share a code.
            return (channelColor.ChannelType.Code == cubeColor.ChannelType.Code);
        }
    }
}
