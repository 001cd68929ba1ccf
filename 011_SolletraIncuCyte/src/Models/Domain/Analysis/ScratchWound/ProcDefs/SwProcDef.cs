/*
 * Defines a scratch-wound analysis procedure. It wraps an SwEngDef together with phase-model
 * training-stack info and reports which channels are analyzed and with which segmentation. Phase
 * is always analyzed. Color flags and segmentation types are read from the engine definition's
 * channels. SwProcDefState is the saved form. ToProcDefState builds it from a definition, and
 * ToProcDef rebuilds a definition from it through the state constructor, which restores the engine
 * definition and the phase model's trainer version.
 */
using System;
using System.Collections.Generic;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentPhase;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks;
using Solletra.IncuCyte.Models.Domain.Analysis.BasicAnalyzer.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs.Colors;
using Solletra.IncuCyte.Models.Devices.BuildTypes;
using Solletra.IncuCyte.Models.Domain.VesselWares;
using Solletra.IncuCyte.Models.Devices.Optics;

namespace Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound.ProcDefs
{
	public class SwProcDef : ProcDef
	{        
		public SwEngDef EngineDef { get; private set; }
        public PhaseModelStackSetInfo PhaseModelStackSet { get; protected set; }		

		/// <summary>
		/// EngineDef must be set before CreatePhaseModelStackSetInfo runs, because that method
		/// reads EngineDef.Phase.PhaseModel.
		/// </summary>
		public SwProcDef(ProcDefImageStackSet aStackSet,string aName, User aUser, BuildType buildType) : base(aStackSet, aName,aUser, buildType)
		{
			EngineDef = new SwEngDef(aStackSet);
		    PhaseModelStackSet = CreatePhaseModelStackSetInfo(aStackSet);
		}
        PhaseModelStackSetInfo CreatePhaseModelStackSetInfo(IChangedImageStacks imageStackSet)
        {
            // A newly created definition records the job type's current engine version as the
            // trainer version.
            return new PhaseModelStackSetInfo(EngineDef.Phase.PhaseModel 
                ,JobType.CurrentEngineVersion,imageStackSet);
        }

        public SwProcDef(SwProcDefState aState, IScanVesselImageFactory aFactory)
            : base(aState, aFactory)
        {
            EngineDef = new SwEngDef(aState);
            
            // A restored definition takes the trainer version saved with the phase model rather
            // than the current engine version.
            var pmState = aState.Phase.PhaseModel;
            PhaseModelStackSet = new PhaseModelStackSetInfo(EngineDef.Phase.PhaseModel,pmState.TrainerVersion,StackSet,aState.ReadOnly);
            
        }

        #region Convert

        public override ProcDefState ToProcDefState()
        {
            return new SwProcDefState(this);
        }

        public override JobType JobType { get { return Solletra.IncuCyte.Models.Domain.Jobs.JobTypeCode.ScratchWound.ToJobType(); } }

        #endregion Convert

        /// <summary>
        /// Comparing with true turns a null anywhere in the chain (engine definition, channel set
        /// or channel) into false.
        /// </summary>
        public override bool AnalyzesColor1 { get { return EngineDef?.Channels?.Color1?.On == true; } }
        public override bool AnalyzesColor2 { get { return EngineDef?.Channels?.Color2?.On == true; } }
        public override bool AnalyzesColor3 { get { return EngineDef?.Channels?.Color3?.On == true; } }
        /// <summary>
        /// Two-color processing means colors 1 and 2 are both analyzed; color 3 plays no part.
        /// </summary>
        public override bool Processes2Color { get { return AnalyzesColor1 && AnalyzesColor2; } }

        /// <summary>
        /// The three segmentation types in this list are returned in this order.
        /// </summary>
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
        /// The same three types as SupportedSegmentationTypes, plus SurfaceFitBackSub.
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
        /// Returns null when color 1 is off; otherwise returns the type from that color's engine
        /// definition. Colors 2 and 3 follow the same pattern.
        /// </summary>
        public override ColorSegmentationType Color1SegmentationType
        {
            get { if (!AnalyzesColor1) return null; return EngineDef.ColorEngDefs.Color1.SegmentationDef.SegmentationType; }
        }

        public override ColorSegmentationType Color2SegmentationType
        {
			get { if (!AnalyzesColor2) return null; return EngineDef.ColorEngDefs.Color2.SegmentationDef.SegmentationType; }
        }

		public override ColorSegmentationType Color3SegmentationType
		{
			get { if (!AnalyzesColor3) return null; return EngineDef.ColorEngDefs.Color3.SegmentationDef.SegmentationType; }
		}

		public override bool AnalyzesPhase { get { return true; } }

		/// <summary>
		/// Yields an empty sequence.
		/// </summary>
		public override IEnumerable<PhaseModelType> GetFilteredPhaseModelTypes()
		{
			yield break;
		}


        public override string TrainingCollectionName
        {
            get { return StackSet.Name; }
        }

       
        public override bool HasAny32BitProhibitedTrainingImages()
        {
            return StackSet.Is32BitProhibited;
        }

        public override bool HasAtleastOneRequiredChannelOn { get { return true; } }

     

        public override string UnableToPreviewMessageHtml { get { return IncuCyteConstants.Analysis.ProcDefs.UnableToPreviewMessageHtml_ScratchWound; } }
        public override bool HasAmbiguousColorChannels(ProcDefImageStackSet set) { return false; }
    }

   

    /// <summary>
    /// The saved form of SwProcDef. The parameterless constructor leaves Phase and ColorEngDefs
    /// null.
    /// </summary>
    public class SwProcDefState : ProcDefState
    {
        public SwProcDefState()
        {
        }

        public SwProcDefState(SwProcDef aProcDef) : base(aProcDef)
        {
            SnAssert.NotBothNull(aProcDef, aProcDef.EngineDef);
            // Saves the phase engine definition together with the phase-model stack info, so the
            // trainer version can be restored later.
            Phase = new PhaseEngDefState(aProcDef.EngineDef.Phase,aProcDef.PhaseModelStackSet);
            ColorEngDefs = new ColorEngDefStateSet(aProcDef.EngineDef.ColorEngDefs);
        }

        public PhaseEngDefState Phase;
        public ColorEngDefStateSet ColorEngDefs;

        public override ProcDef ToProcDef(IScanVesselImageFactory factory = null)
        {
            // A null factory is replaced with ThrowingScanVesselImageFactory, so SwProcDef always
            // receives a non-null factory.
            factory = factory ?? new Solletra.IncuCyte.Models.Domain.Images.Factories.ThrowingScanVesselImageFactory();
            return (new SwProcDef(this,factory));
        }
        public override PhaseModelState GetPhaseModel()
        {
            // Returns null when no phase state is present.
            return Phase?.PhaseModel;
        }
        public override ColorEngDefStateSet GetColorEngDefs()
        {
            return ColorEngDefs;
        }
    }
}
