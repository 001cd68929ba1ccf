/*
 * Defines the settings for a sub-population analysis. Phase is always analyzed, and each color
 * channel is analyzed only when its engine channel is switched on. One constructor builds a new
 * engine definition from an image stack set, and the other restores it from saved state;
 * ToProcDefState converts it back into that state. Segmentation options and training-related
 * answers are fixed constants here rather than derived from images.
 */
using System.Collections.Generic;
using Solletra.IncuCyte.Models.Devices.BuildTypes;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs.Colors;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.SegmentPhase;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks;
using Solletra.IncuCyte.Models.Domain.Users;

namespace Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.NonAdherent.ProcDefs {
    public class SubPopProcDef : BaseSubPopProcDef {
        public SubPopProcDef(ProcDefImageStackSet aStackSet, string aName, User aUser, BuildType buildType) : base(aStackSet, aName, aUser, buildType) {
            EngineDef = new SubPopEngDef(aStackSet);
        }

        public SubPopProcDef(SubPopProcDefState aState, IScanVesselImageFactory aFactory) : base(aState, aFactory) {
            EngineDef = new SubPopEngDef(aState);
        }

        public override ProcDefState ToProcDefState() {
            return new SubPopProcDefState(this);
        }

        private const ColorSegmentationTypeCode DefaultSegType = ColorSegmentationTypeCode.NoMaskTopHat;
        public override JobType JobType => JobTypeCode.SubPopulation.ToJobType();

        /// <summary>
        /// Hides the base EngineDef with the sub-population type and is set only in the
        /// constructors.
        /// </summary>
        public new SubPopEngDef EngineDef { get; private set; }

        public override bool AnalyzesPhase => true;

        /// <summary>
        /// Null-safe: false when no engine definition is set, and true only when the channel is
        /// switched on.
        /// </summary>
        public override bool AnalyzesColor1 => EngineDef?.Channels.Color1.On == true;

        public override bool AnalyzesColor2 => EngineDef?.Channels.Color2.On == true;

        public override bool AnalyzesColor3 => EngineDef?.Channels.Color3.On == true;

        /// <summary>
        /// True only when both color 1 and color 2 are analyzed, so color 3 has no effect here.
        /// </summary>
        public override bool Processes2Color => AnalyzesColor1 && AnalyzesColor2;

        /// <summary>
        /// Null for any channel that is not analyzed, so callers get a segmentation type only for
        /// active channels.
        /// </summary>
        public override ColorSegmentationType Color1SegmentationType => AnalyzesColor1 ? EngineDef.ColorEngDefs.Color1.SegmentationDef.SegmentationType : null;
        public override ColorSegmentationType Color2SegmentationType => AnalyzesColor2 ? EngineDef.ColorEngDefs.Color2.SegmentationDef.SegmentationType : null;
        public override ColorSegmentationType Color3SegmentationType => AnalyzesColor3 ? EngineDef.ColorEngDefs.Color3.SegmentationDef.SegmentationType : null;

        public override IEnumerable<PhaseModelType> GetFilteredPhaseModelTypes() {
            // No phase model types are offered, and the sequence is always empty.
            yield break;
        }

        /// <summary>
        /// Because AnalyzesPhase is always true, this always returns the stack set's name.
        /// </summary>
        public override string TrainingCollectionName => AnalyzesPhase ? StackSet.Name : "";

        public override bool HasAny32BitProhibitedTrainingImages() {
            return false;
        }

        public override bool HasAtleastOneRequiredChannelOn => true;

        public override string UnableToPreviewMessageHtml => IncuCyteConstants.Analysis.ProcDefs.UnableToPreviewMessageHtml_SubPop;

        public override bool HasAmbiguousColorChannels(ProcDefImageStackSet set) {
            return false;
        }

        /// <summary>
        /// Only top-hat segmentation is selectable, while the internal set below also accepts
        /// surface fit.
        /// </summary>
        protected override IEnumerable<ColorSegmentationType> SupportedSegmentationTypes {
            get {
                yield return DefaultSegType.ToColorSegmentationType();
            }
        }

        protected override IEnumerable<ColorSegmentationType> SupportedInternalSegmentationTypes {
            get {
                yield return ColorSegmentationTypeCode.NoMaskTopHat.ToColorSegmentationType();
                yield return ColorSegmentationTypeCode.NoMaskSurfaceFit.ToColorSegmentationType();
            }
        }
        
    }
}
