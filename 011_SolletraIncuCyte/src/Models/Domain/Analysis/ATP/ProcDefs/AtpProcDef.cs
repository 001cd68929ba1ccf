/*
 * Defines an ATP processing definition on top of ProcDef: it owns an AtpEngDef and the phase-model
 * stack set information used for training. A definition is built either fresh from an image stack
 * set or from a saved AtpProcDefState, and ToProcDefState turns it back into a state. Most channel
 * and segmentation overrides are fixed: only phase and colour 2 depend on the engine definition,
 * and colour 1 follows colour 2.
 */
using System.Collections.Generic;

using Solletra.IncuCyte.Models.Devices.BuildTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.ATP.Images;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks;
using Solletra.IncuCyte.Models.Domain.Users;

namespace Solletra.IncuCyte.Models.Domain.Analysis.ATP.ProcDefs
    {
    public class AtpProcDef : ProcDef
        {
        public AtpProcDef (ProcDefImageStackSet aStackSet, string aName, User aUser, BuildType buildType) : base(aStackSet, aName, aUser, buildType)
            {
            // EngineDef must be assigned before CreatePhaseModelStackSetInfo runs, because that
            // method reads EngineDef.Phase.PhaseModel.
            EngineDef = new AtpEngDef (aStackSet);

            PhaseModelStackSet = CreatePhaseModelStackSetInfo (aStackSet);
            }

        public AtpProcDef (AtpProcDefState aState, IScanVesselImageFactory aFactory) : base (aState, aFactory)
            {
            EngineDef = new AtpEngDef (aState);

            // AnalyzesPhase comes from the state's PhaseOn, which is true only when aState.Phase
            // is non-null, so the dereference below has a value to read.
            if (AnalyzesPhase)
                {
                var PhaseModelState = aState.Phase.PhaseModel;
                // Restoring with the saved trainer version and read-only flag keeps a trained
                // model tied to the version that trained it.
                PhaseModelStackSet = new PhaseModelStackSetInfo (EngineDef.Phase.PhaseModel, PhaseModelState.TrainerVersion, StackSet, aState.ReadOnly);
                }
            else
                PhaseModelStackSet = CreatePhaseModelStackSetInfo (StackSet);
            }


        #region ProcDef overrides

        protected override IEnumerable<ColorSegmentationType> SupportedSegmentationTypes
            {
            get
                {
                // Users can pick only top-hat background subtraction.
                yield return ColorSegmentationTypeCode.TopHatBackSub.ToColorSegmentationType ();
                }
            }

        protected override IEnumerable<ColorSegmentationType> SupportedInternalSegmentationTypes
            {
            get
                {
                // Internally, surface-fit background subtraction is also accepted, so saved
                // definitions that use it stay valid.
                yield return ColorSegmentationTypeCode.TopHatBackSub.ToColorSegmentationType ();
                yield return ColorSegmentationTypeCode.SurfaceFitBackSub.ToColorSegmentationType ();
                }
            }

        public override ProcDefState ToProcDefState ()
            {
            return new AtpProcDefState (this);
            }

        #endregion

        PhaseModelStackSetInfo CreatePhaseModelStackSetInfo (Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks.IChangedImageStacks imageStackSet)
            {
            return new PhaseModelStackSetInfo (EngineDef.Phase.PhaseModel, JobType.CurrentEngineVersion, imageStackSet);
            }


        public PhaseModelStackSetInfo PhaseModelStackSet { get; protected set; }

        public override Solletra.IncuCyte.Models.Domain.Jobs.JobType JobType
            {
            get { return JobTypeCode.Atp.ToJobType (); }
            }

        public AtpEngDef EngineDef
            {
            get; private set;
            }

        public override bool AnalyzesPhase
            {
            // The null check covers calls made before EngineDef is assigned in a constructor.
            get { return EngineDef != null && EngineDef.PhaseOn; }
            }

        public override bool AnalyzesColor1
            {
            // Colour 1 has no switch of its own and is analysed exactly when colour 2 is.
            get { return AnalyzesColor2; }
            }

        public override bool AnalyzesColor2
            {
            get { return EngineDef != null && EngineDef.Color2On; }
            }

        public override bool AnalyzesColor3
            {
            get { return false; }
            }

        public override bool Processes2Color
            {
            get { return false; }
            }

        public override ColorSegmentationType Color1SegmentationType
            {
            get { return null; }
            }

        public override ColorSegmentationType Color2SegmentationType
            {
            get { return EngineDef.Color2.SegmentationDef.SegmentationType; }
            }

        public override ColorSegmentationType Color3SegmentationType
            {
            get { return null; }

            }

        public override IEnumerable<PhaseModelType> GetFilteredPhaseModelTypes ()
            {
            throw new AtpNotImplementedException();
            }

        public override string TrainingCollectionName
            {
            get
                {
                // Without phase there is no training collection, so the name is empty.
                if (!AnalyzesPhase)
                    return "";

                return StackSet.Name;
                }
            }

        public override bool HasAny32BitProhibitedTrainingImages ()
            {
            return false;
            }

        public override bool HasAtleastOneRequiredChannelOn
            {
            get
                {
                return true;
                }
            }



        public override string UnableToPreviewMessageHtml
            {
            get { return IncuCyteConstants.Analysis.ProcDefs.UnableToPreviewMessageHtml_Ang; }
            }

        public override bool HasAmbiguousColorChannels (Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks.ProcDefImageStackSet set)
            {
            return false;
            }

        public string AtpTitle
            {
            get { return "ATP"; }
            }
        public string AtpDescription
            {
            get { return "ATP"; }
            }
        }
    }
