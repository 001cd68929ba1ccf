/*
 * Binds the SSA analysis to the generic processing-definition base. SsaProcDef owns an SsaEngDef
 * and answers the base's questions from it. Phase is never analyzed, color flags come from the
 * engine's channels, and every color's segmentation type comes from Color1's definition.
 * SsaProcDefState is the flat form: it copies engine values into public fields. ToProcDef rebuilds
 * an SsaProcDef, whose constructor feeds the state back through SsaEngDef(SsaProcDefState). A
 * definition saved with ToProcDefState and reloaded with ToProcDef therefore carries the same
 * filters, color definitions and numeric settings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solletra.IncuCyte.Apis;
using Solletra.IncuCyte.Models.Devices.BuildTypes;
using Solletra.IncuCyte.Models.Devices.Optics;

using Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs.Colors;
using Solletra.IncuCyte.Models.Domain.Analysis.SSA.Previews;
using Solletra.IncuCyte.Models.Domain.Analysis.SSA.SegmentColor;
using Solletra.IncuCyte.Models.Domain.Analysis.SSA.Tasks;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.ChannelTypes;
using Solletra.IncuCyte.Models.Domain.Images.Factories;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks;
using Solletra.IncuCyte.Models.Domain.Users;

namespace Solletra.IncuCyte.Models.Domain.Analysis.SSA.ProcDefs
{
    public class SsaProcDef : ProcDef
    {
        #region Local Constants
        private const ColorSegmentationTypeCode DefaultSegType = ColorSegmentationTypeCode.SsaRelativeTopHat;
        #endregion

        #region Constructors

        public SsaProcDef(ProcDefImageStackSet aStackSet, string aName, User aUser, BuildType buildType) : base(aStackSet, aName, aUser, buildType)
        {
            // A new definition takes its engine defaults from the same stack set the base
            // receives.
            EngineDef = new SsaEngDef(aStackSet);
        }

        public SsaProcDef(SsaProcDefState aState, IScanVesselImageFactory aFactory) : base(aState, aFactory)
        {
            // A restored definition rebuilds its engine from the saved state, including filters
            // and numeric settings.
            EngineDef = new SsaEngDef(aState);
        }

        #endregion

        #region Supertype Overrides

        public override ProcDefState ToProcDefState()
        {
            return new SsaProcDefState(this);
        }

        public override JobType JobType
        {
            get { return JobTypeCode.Ssa.ToJobType(); }
        }

        public SsaEngDef EngineDef { get; private set; }
        bool _snaAnyColor;
        /// <summary>
        /// Stores whether the wizard's movie player reports that it can handle any color; the flag
        /// is kept in _snaAnyColor.
        /// </summary>
        public override void HandleKolFeatures(IAnalysisCreationWizardApi api)
        {
            _snaAnyColor = api.DeepViewDemoApi().MoviePlayerApi().SnaAnyColorCapable();
        }

        public override bool AnalyzesPhase => false;

        /// <summary>
        /// A null EngineDef reads as not analyzed instead of throwing.
        /// </summary>
        public override bool AnalyzesColor1 => EngineDef?.Channels.Color1.On ?? false;

        public override bool AnalyzesColor2 =>  EngineDef?.Channels.Color2.On ?? false;

        public override bool AnalyzesColor3 => EngineDef?.Channels.Color3.On ?? false;

        public override ColorSegmentationType Color1SegmentationType => AnalyzesColor1 ? EngineDef.Color1.SegmentationDef.SegmentationType : null;

        /// <summary>
        /// Color2 and Color3 report Color1's segmentation type whenever their own channel is on,
        /// since the engine exposes only a Color1 definition.
        /// </summary>
        public override ColorSegmentationType Color2SegmentationType => AnalyzesColor2 ? EngineDef.Color1.SegmentationDef.SegmentationType : null;

        public override ColorSegmentationType Color3SegmentationType => AnalyzesColor3 ? EngineDef.Color1.SegmentationDef.SegmentationType : null;

        public override IEnumerable<PhaseModelType> GetFilteredPhaseModelTypes()
        {
            // The SSA analysis uses no phase models, so an empty sequence is returned.
            yield break;
        }

        /// <summary>
        /// AnalyzesPhase is always false here, so this always yields an empty string.
        /// </summary>
        public override string TrainingCollectionName => AnalyzesPhase ? StackSet.Name : "";

        public override bool HasAny32BitProhibitedTrainingImages() => false;

        /// <summary>
        /// With phase off this reduces to Color1 or Color2; Color3 alone does not count.
        /// </summary>
        public override bool HasAtleastOneRequiredChannelOn => AnalyzesPhase || AnalyzesColor1 || AnalyzesColor2;

        public override string UnableToPreviewMessageHtml => IncuCyteConstants.Analysis.ProcDefs.UnableToPreviewMessageHtml_Counting;

        public override bool HasAmbiguousColorChannels(ProcDefImageStackSet set) => false;

        /// <summary>
        /// Takes the first image type the job type creates for this definition; First throws if
        /// none are created.
        /// </summary>
        public JobImageType JobImageType => JobType.CreateJobImageTypes(this, null).First();

        public override string Color1Description
        {
            get
            {
                // Falls back to "Active Object" when the channel is off or its object name is
                // null, empty or whitespace; for example, a name of "  " still gives the fallback.
                return AnalyzesColor1 && !string.IsNullOrWhiteSpace(ColorObjectNames.Color1.ObjectName)
                     ? ColorObjectNames.Color1.ObjectName : "Active Object";
            }
        }

        public override string Color2Description => AnalyzesColor2 && !string.IsNullOrWhiteSpace(ColorObjectNames.Color2.ObjectName)
                     ? ColorObjectNames.Color2.ObjectName : "Active Object";

        /// <summary>
        /// Relative top-hat is the only segmentation type offered, matching the engine's default.
        /// </summary>
        protected override IEnumerable<ColorSegmentationType> SupportedSegmentationTypes { get {
                yield return ColorSegmentationTypeCode.SsaRelativeTopHat.ToColorSegmentationType();
            } }
        protected override IEnumerable<ColorSegmentationType> SupportedInternalSegmentationTypes { get
            {
                yield return ColorSegmentationTypeCode.SsaRelativeTopHat.ToColorSegmentationType();
            } }
        public override bool Processes2Color => false;

        #endregion
    }

    public class SsaProcDefState : ProcDefState
    {
        #region Constructors

        public SsaProcDefState()
        {
        }

        /// <summary>
        /// Copies the engine's filters, color definitions and four numeric settings; the
        /// engine-definition argument must carry a non-null EngineDef because each line
        /// dereferences it.
        /// </summary>
        public SsaProcDefState(SsaProcDef aProcDef) : base(aProcDef)
        {
            SnAssert.NotBothNull(aProcDef, aProcDef.EngineDef);
            ObjectFilters = new SsaObjectFiltersState(aProcDef.EngineDef.ObjectFilters);
            ColorEngDefs = new ColorEngDefStateSet(aProcDef.EngineDef.ColorEngDefs);
            CellBurstThreshold_au = aProcDef.EngineDef.CellBurstThreshold_au;
            MinCellWidth_um = aProcDef.EngineDef.MinCellWidth_um;
            FilterRadius_sec = aProcDef.EngineDef.FilterRadius_sec;
            FramesPerSecond = aProcDef.EngineDef.FramesPerSecond;

        }

        #endregion

        #region Supertype Overrides

        public override ProcDef ToProcDef(IScanVesselImageFactory factory = null)
        {
            // When no factory is supplied, a ThrowingScanVesselImageFactory is substituted so the
            // rebuilt definition never gets a null factory.
            factory = factory ?? new ThrowingScanVesselImageFactory();
            return new SsaProcDef(this, factory);
        }

        public override PhaseModelState GetPhaseModel()
        {
            // SSA keeps no phase model, so none is returned.
            return null;
        }

        public override ColorEngDefStateSet GetColorEngDefs()
        {
            return ColorEngDefs;
        }

        #endregion

        #region Instance Fields

        /// <summary>
        /// These fields mirror the SsaEngDef properties one to one and are read back by
        /// SsaEngDef(SsaProcDefState).
        /// </summary>
        public ColorEngDefStateSet ColorEngDefs;
        public SsaObjectFiltersState ObjectFilters;
        public float CellBurstThreshold_au;
        public float MinCellWidth_um;
        public float FilterRadius_sec;
        public float FramesPerSecond;

        #endregion
    }
}
