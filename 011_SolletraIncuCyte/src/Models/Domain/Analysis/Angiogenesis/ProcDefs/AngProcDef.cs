/*
 * Angiogenesis processing definition. It holds the tube and nucleus cube colors and an AngEngDef,
 * and from them answers the base ProcDef's questions about which color channels are analyzed and
 * how each one is segmented. It is built either from user channel selections or from a saved
 * AngProcDefState, and ToProcDefState produces that state again. Every per-channel answer compares
 * TubeCubeColor and NucleusCubeColor with the cube's Color1 to Color3. Nucleus matches count only
 * while EngineDef.NucleusOn is true. Phase models and training images do not apply and return
 * empty or false.
 */
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.ChannelTypes;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks;
using Solletra.IncuCyte.Models.Domain.Users;
using System;
using System.Collections.Generic;
using System.Text;

namespace Solletra.IncuCyte.Models.Domain.Analysis.Angiogenesis.ProcDefs
{
    public class AngProcDef : ProcDef, IAngProcDef, IMightHaveAmbiguousProcDefColorChannels
    {

        public AngProcDef(ProcDefImageStackSet aStackSet, string aName, User aUser, AngChannelSelections channelSelections, Solletra.IncuCyte.Models.Devices.BuildTypes.BuildType buildType)
            : base(aStackSet, aName, aUser, buildType)
        {
            // Checked first because channelSelections is dereferenced on the following lines.
            SnAssert.NotNull(channelSelections);

            TubeCubeColor = channelSelections.TubeColor;
            // The nucleus color is kept only for a two-color cube with nuclei selected. A
            // single-color cube with NucleusYes leaves NucleusCubeColor null.
            if (Cube.Colors.Has2Colors && channelSelections.NucleusYes)
                NucleusCubeColor = channelSelections.NucleusColor;

            EngineDef = new AngEngDef(aStackSet);
            // Uses the same condition as the nucleus color above, so NucleusOn is true only when a
            // nucleus color was also stored.
            EngineDef.NucleusOn = Cube.Colors.Has2Colors && channelSelections.NucleusYes;
        }

        public AngProcDef(AngProcDefState aState, IScanVesselImageFactory aFactory)
            : base(aState, aFactory)
        {
            // Restore path: the engine settings come from the saved state rather than from
            // defaults for the stack set.
            EngineDef = new AngEngDef(aState);

            // Passing false skips AssertEditable while restoring; the public setter would check
            // editability. The null-conditional leaves the color null when the state has none.
            SetTubeCubeColor(false, aState.CubeColor?.ToCubeColor(Cube));
            // Writes the field directly so the editability assertion in the public setter is not
            // triggered during restore.
            _NucleusCubeColor = aState.NucleusCubeColor?.ToCubeColor(Cube);
        }

        public override ProcDefState ToProcDefState()
        {
            return new AngProcDefState(this);
        }
        public AngEngDef EngineDef { get; private set; }

        public override JobType JobType {
            get { return JobTypeCode.Angiogenesis.ToJobType(); }
        }

        #region Colors

        private CubeColor _TubeCubeColor;
        private CubeColor _NucleusCubeColor;

        /// <summary>
        /// The assert flag separates user edits, which must pass AssertEditable, from internal
        /// restores; an equal value leaves the field untouched.
        /// </summary>
        private void SetTubeCubeColor(bool assert, CubeColor value)
        {
            if (assert) AssertEditable();
            if (Equals(_TubeCubeColor, value)) return;
            _TubeCubeColor = value;
        }

        public CubeColor TubeCubeColor
        {
            get { return _TubeCubeColor; }
            set { SetTubeCubeColor(true, value); }
        }
        public CubeColor NucleusCubeColor
        {
            get { return _NucleusCubeColor; }
            set
            {
                // Editability is asserted before the equality check, so even assigning the current
                // value to a non-editable definition reaches the assertion.
                AssertEditable();
                if (Equals(_NucleusCubeColor, value)) return;
                _NucleusCubeColor = value;
            }
        }

        /// <summary>
        /// False whenever EngineDef is null, so the nucleus-channel checks stay false until an
        /// engine definition exists.
        /// </summary>
        public bool NucleusOn { get { return EngineDef != null && EngineDef.NucleusOn; } }
        public override bool AnalyzesPhase { get { return false; } }



        /// <summary>
        /// Two-color processing here means nucleus analysis is on; the tube channel alone counts as
        /// single-color.
        /// </summary>
        public override bool Processes2Color { get { return NucleusOn; } }

        /// <summary>
        /// A color is analyzed if it holds the tube network, or holds nuclei while nucleus analysis
        /// is on.
        /// </summary>
        public override bool AnalyzesColor1 { get { return IsC1TubeChannel || IsC1NucleusChannel; } }
        public override bool AnalyzesColor2 { get { return IsC2TubeChannel || IsC2NucleusChannel; } }


        /// <summary>
        /// Any tube color other than Color1 takes Color2's title and description, so a Color3 tube
        /// still gets Color2 text; the nucleus properties below follow the same rule.
        /// </summary>
        public string TubeTitle { get { return IsC1TubeChannel ? Color1Title : Color2Title; } }
        public string TubeDescription { get { return IsC1TubeChannel ? Color1Description : Color2Description; } }
        public string NucleusTitle { get { return IsC1NucleusChannel ? Color1Title : Color2Title; } }
        public string NucleusDescription { get { return IsC1NucleusChannel ? Color1Description : Color2Description; } }


        public override bool AnalyzesColor3 { get { return IsC3TubeChannel || IsC3NucleusChannel; } }

        public override ColorSegmentationType Color1SegmentationType
        {
            get
            {
                // Unanalyzed colors return null. The tube check comes first, so if tube and nuclei
                // share Color1 the tube segmentation type is returned. The throw is reached only
                // if neither check matches after AnalyzesColor1 was true.
                if (!AnalyzesColor1) return null;
                if (IsC1TubeChannel) return EngineDef.SegmentationDef.SegmentationType;
                if (IsC1NucleusChannel) return EngineDef.Nucleus.SegmentationDef.SegmentationType;
                throw new UnexpectedCaseException();

            }
        }

        protected override IEnumerable<ColorSegmentationType> SupportedSegmentationTypes {
			get {
				yield return ColorSegmentationTypeCode.Adaptive.ToColorSegmentationType();
				yield return ColorSegmentationTypeCode.FixedThreshold.ToColorSegmentationType();
				yield return ColorSegmentationTypeCode.TopHatBackSub.ToColorSegmentationType();
			}
		}

        /// <summary>
        /// Same as the user-facing list plus SurfaceFitBackSub, which is offered internally only.
        /// </summary>
        protected override IEnumerable<ColorSegmentationType> SupportedInternalSegmentationTypes {
            get {
                yield return ColorSegmentationTypeCode.Adaptive.ToColorSegmentationType();
                yield return ColorSegmentationTypeCode.FixedThreshold.ToColorSegmentationType();
                yield return ColorSegmentationTypeCode.TopHatBackSub.ToColorSegmentationType();
                yield return ColorSegmentationTypeCode.SurfaceFitBackSub.ToColorSegmentationType();
            }
        }

        public override ColorSegmentationType Color2SegmentationType
        {
            get
            {
                if (!AnalyzesColor2) return null;
                if (IsC2TubeChannel) return EngineDef.SegmentationDef.SegmentationType;
                if (IsC2NucleusChannel) return EngineDef.Nucleus.SegmentationDef.SegmentationType;
                throw new UnexpectedCaseException();
            }
        }
        public override ColorSegmentationType Color3SegmentationType
        {
            get
            {
                if (!AnalyzesColor3) return null;
                if (IsC3TubeChannel) return EngineDef.SegmentationDef.SegmentationType;
                if (IsC3NucleusChannel) return EngineDef.Nucleus.SegmentationDef.SegmentationType;
                throw new UnexpectedCaseException();
            }
        }

        /// <summary>
        /// These require TubeCubeColor to be set; a null TubeCubeColor makes them throw
        /// NullReferenceException. The nucleus versions check NucleusOn first, so NucleusCubeColor
        /// is read only when nuclei are analyzed.
        /// </summary>
        public bool IsC1TubeChannel { get { return TubeCubeColor.Equals(Cube.Colors.Color1); } }
        public bool IsC2TubeChannel { get { return TubeCubeColor.Equals(Cube.Colors.Color2); } }
        public bool IsC3TubeChannel { get { return TubeCubeColor.Equals(Cube.Colors.Color3); } }
        public bool IsC1NucleusChannel { get { return NucleusOn && NucleusCubeColor.Equals(Cube.Colors.Color1); } }
        public bool IsC2NucleusChannel { get { return NucleusOn && NucleusCubeColor.Equals(Cube.Colors.Color2); } }
        public bool IsC3NucleusChannel { get { return NucleusOn && NucleusCubeColor.Equals(Cube.Colors.Color3); } }

        #endregion

        public override string GetChannelSummaryDescription()
        {
            var sb = new StringBuilder();
            // If the display names are "A" and "B", the result is "A Tube Networks, B Nuclei";
            // without nuclei it is "A Tube Networks".
            sb.Append(string.Concat(JobType.GetCubeColorDisplayName(TubeCubeColor), " Tube Networks"));
            if (NucleusOn)
                sb.Append(string.Concat(", ", JobType.GetCubeColorDisplayName(NucleusCubeColor), " Nuclei"));
            return sb.ToString();
        }

        public override IEnumerable<PhaseModelType> GetFilteredPhaseModelTypes()
        {
            // An empty sequence, since angiogenesis definitions use no phase models.
            yield break;
        }

        public override string TrainingCollectionName { get { return ""; } }

        public override bool HasAny32BitProhibitedTrainingImages()
        {
            return false;
        }

        public override bool HasAtleastOneRequiredChannelOn { get { return true; } }


        #region UI

        /// <summary>
        /// Maps the tube color through the cube's single-plane image type to a channel type.
        /// NucleusColorChannelType does the same and needs NucleusCubeColor set.
        /// </summary>
        public ColorChannelType TubeColorChannelType { get { return Cube.GetSinglePlaneColorImageType(TubeCubeColor).TypeCode.ToColorImageTypeCode().ToColorImageChannelType(); } }
        public ColorChannelType NucleusColorChannelType { get { return Cube.GetSinglePlaneColorImageType(NucleusCubeColor).TypeCode.ToColorImageTypeCode().ToColorImageChannelType(); } }

        public override string UnableToPreviewMessageHtml {
            get {
                return IncuCyteConstants.Analysis.ProcDefs.UnableToPreviewMessageHtml_Ang;
            }
        }

        #endregion

        #region IMightHaveAmbiguousProcDefColorChannels Members

        /// <summary>
        /// Channel assignment is ambiguous whenever the stack set requires two colors.
        /// </summary>
        public override bool HasAmbiguousColorChannels(ProcDefImageStackSet set)
        {
            return set.Requires2Colors;
        }

        /// <summary>
        /// A null resolution returns false and changes nothing. Otherwise it sets the tube color,
        /// NucleusOn and the nucleus color in that order through the public setters, so editability
        /// is asserted. The nucleus color is stored even when AnalyzeNucleus is false.
        /// </summary>
        public bool ResolveAmbiguousColorChannels(IAmbiguousProcDefColorChannelsResolver prov)
        {
            var res = prov.ResolveAngAmbiguousProcDefColorChannels();

            if (res == null) return false;

            TubeCubeColor = res.TubeColor;
            EngineDef.NucleusOn = res.AnalyzeNucleus;
            NucleusCubeColor = res.NucleusColor;
            return true;
        }

        #endregion
    }
}
