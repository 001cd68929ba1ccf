/*
 * Shared base for spheroid processing definitions. It wraps an injected engine definition and
 * answers the analysis questions the generic definition asks: which channels are analyzed, which
 * segmentation each color uses, and which segmentation choices are offered. Every channel answer
 * is derived from EngineDef, whether that object was passed in from a stack set or rebuilt from
 * saved state. Brightfield is exposed through the phase slots of the base: object name,
 * description, title and training collection all reuse the phase values.
 */
using System.Collections.Generic;
using Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes.Ons;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Scans;
using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.IncuCyte.Models.Devices.BuildTypes;

namespace Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.ProcDefs
{
    public abstract class SphBaseProcDef : ProcDef
    {
        private const int DefaultBackgroundSubRadius = 100;

        #region Default Constructor

        /// <summary>
        /// The engine definition is built by the caller and only stored here, so the caller chooses
        /// its defaults.
        /// </summary>
        protected SphBaseProcDef(ProcDefImageStackSet aStackSet, SphBaseEngDef engDef, string aName, User aUser, BuildType buildType)
            : base(aStackSet, aName, aUser, buildType)
        {
            EngineDef = engDef;
        }
        #endregion Default Constructor

        #region State Constructor

        protected SphBaseProcDef(SphBaseProcDefState aState, SphBaseEngDef engDef, IScanVesselImageFactory aFactory)
            : base(aState, aFactory)
        {
            EngineDef = engDef;
        }
        #endregion State Constructor

        #region RelativeChildProperties

        public SphBaseEngDef EngineDef { get; private set; }


        /// <summary>
        /// Brightfield takes the place of phase. A missing engine definition reads as not analyzed,
        /// so none of these checks throw on a null EngineDef.
        /// </summary>
        public override bool AnalyzesPhase
        {
            get { return EngineDef != null && EngineDef.Channels.BrightField.On; }
        }

        /// <summary>
        /// A color counts as analyzed when its engine definition exists in the set, not when a
        /// channel flag is on.
        /// </summary>
        public override bool AnalyzesColor1
        {
            get { return EngineDef != null && EngineDef.ColorEngDefs.Color1 != null; }
        }

        public override bool AnalyzesColor2
        {
            get { return EngineDef != null && EngineDef.ColorEngDefs.Color2 != null; }
        }

        public override bool AnalyzesColor3
        {
            get { return EngineDef != null && EngineDef.ColorEngDefs.Color3 != null; }
        }

        public bool Analyzes2Colors
        {
            get
            {
                return AnalyzesColor1 && AnalyzesColor2;
            }
        }

        /// <summary>
        /// Same test as Analyzes2Colors: colors 1 and 2 must both be analyzed. Color 3 does not
        /// affect the result.
        /// </summary>
        public override bool Processes2Color
        {
            get
            {
                return
                    AnalyzesColor1 &&
                    AnalyzesColor2;
            }
        }

        public override ColorSegmentationType Color1SegmentationType
        {
            get
            {
                // The guard also covers a null EngineDef, so the dereference below is reached only
                // when the color definition exists.
                if (!AnalyzesColor1) return null;
                return EngineDef.ColorEngDefs.Color1.SegmentationDef.SegmentationType;
            }
        }

        public override ColorSegmentationType Color2SegmentationType
        {
            get
            {
                if (!AnalyzesColor2) return null;
                return EngineDef.ColorEngDefs.Color2.SegmentationDef.SegmentationType;
            }
        }

        public override ColorSegmentationType Color3SegmentationType
        {
            get
            {
                if (!AnalyzesColor3) return null;
                return EngineDef.ColorEngDefs.Color3.SegmentationDef.SegmentationType;
            }
        }
        #endregion RelativeChildProperties

        /// <summary>
        /// Yields nothing, so callers always get an empty sequence because no phase models apply.
        /// </summary>
        public override IEnumerable<PhaseModelType> GetFilteredPhaseModelTypes()
        {
                yield break;
        }

        /// <summary>
        /// Returns an empty string when brightfield is off; otherwise it returns the stack set
        /// name.
        /// </summary>
        public override string TrainingCollectionName
        {
            get
            {
                if (AnalyzesPhase == false)
                {
                    return "";
                }

                return StackSet.Name;
            }
        }

        public override bool HasAny32BitProhibitedTrainingImages()
        {

            return false;

        }

        /// <summary>
        /// True when at least one of brightfield, color 1, color 2 or color 3 is analyzed.
        /// </summary>
        public override bool HasAtleastOneRequiredChannelOn
        {
            get { return AnalyzesPhase || AnalyzesColor1 || AnalyzesColor2 || AnalyzesColor3; }
        }

        public override string UnableToPreviewMessageHtml
        {
            get { return IncuCyteConstants.Analysis.ProcDefs.UnableToPreviewMessageHtml_Counting; }
        }

        public override bool HasAmbiguousColorChannels(ProcDefImageStackSet set)
        {
            return false;
        }


        /// <summary>
        /// Brightfield shares the phase object name, so renaming one renames the other.
        /// </summary>
        public override string BrightFieldObjectName
        {
            get { return PhaseObjectName; }
        }

        public override string PhaseDisplayName
        {
            get { return "Brightfield"; }
        }

        public string BrightFieldDescription
        {
            get { return PhaseDescription; }
        }
      
        public string BrightFieldTitle
        {
            get { return PhaseTitle; }
        }

        /// <summary>
        /// With brightfield on, five choices are offered, including the two no-mask variants.
        /// Without brightfield, only Adaptive, FixedThreshold and TopHatBackSub are offered.
        /// </summary>
        protected override IEnumerable<ColorSegmentationType> SupportedSegmentationTypes
        {
            get
            {
                if (AnalyzesPhase)
                {
                    yield return ColorSegmentationTypeCode.Adaptive.ToColorSegmentationType();
                    yield return ColorSegmentationTypeCode.FixedThreshold.ToColorSegmentationType();
                    yield return ColorSegmentationTypeCode.NoMask.ToColorSegmentationType();
                    yield return ColorSegmentationTypeCode.TopHatBackSub.ToColorSegmentationType();
                    yield return ColorSegmentationTypeCode.NoMaskTopHat.ToColorSegmentationType();
                }
                else
                {
                    yield return ColorSegmentationTypeCode.Adaptive.ToColorSegmentationType();
                    yield return ColorSegmentationTypeCode.FixedThreshold.ToColorSegmentationType();
                    yield return ColorSegmentationTypeCode.TopHatBackSub.ToColorSegmentationType();

                }
            }
        }


        /// <summary>
        /// The internal list is the offered list with the surface-fit variants added: seven choices
        /// with brightfield on and four without it. NoMaskSurfaceFit is offered only when
        /// brightfield is on.
        /// </summary>
        protected override IEnumerable<ColorSegmentationType> SupportedInternalSegmentationTypes
        {
            get
            {
                if (AnalyzesPhase)
                {
                    yield return ColorSegmentationTypeCode.Adaptive.ToColorSegmentationType();
                    yield return ColorSegmentationTypeCode.FixedThreshold.ToColorSegmentationType();
                    yield return ColorSegmentationTypeCode.NoMask.ToColorSegmentationType();
                    yield return ColorSegmentationTypeCode.TopHatBackSub.ToColorSegmentationType();
                    yield return ColorSegmentationTypeCode.NoMaskTopHat.ToColorSegmentationType();
                    yield return ColorSegmentationTypeCode.SurfaceFitBackSub.ToColorSegmentationType();
                    yield return ColorSegmentationTypeCode.NoMaskSurfaceFit.ToColorSegmentationType();
                }
                else
                {
                    yield return ColorSegmentationTypeCode.Adaptive.ToColorSegmentationType();
                    yield return ColorSegmentationTypeCode.FixedThreshold.ToColorSegmentationType();
                    yield return ColorSegmentationTypeCode.TopHatBackSub.ToColorSegmentationType();
                    yield return ColorSegmentationTypeCode.SurfaceFitBackSub.ToColorSegmentationType();
                }
            }
        }

        /// <summary>
        /// Builds one line per analyzed channel and joins them with Delimit.
        /// </summary>
        public override string GetChannelSummaryDescription()
        {
            var lines = new List<string>();

            // The brightfield channel is listed first, under the fixed label "Phase +
            // Brightfield".
            if (AnalyzesPhase)
            {
                lines.Add("Phase + Brightfield");
            }

            foreach (var channelType in AnalyzedCoreColorChannels)
            {
                // Each analyzed core color is turned into its source image channel, then into the
                // cube color of this definition, then into its display name.
                lines.Add(JobType.GetCubeColorDisplayName(channelType.GetSourceImageChannelType(this).CubeColor(this.Cube)));
            }

            return lines.Delimit();
        }
    }
}
