/*
 * Defines the NeuroTrack job type and its processing pieces. NtJobState is the serialized form:
 * ToJob rebuilds an NtJob from it, and NtJob.ToJobState turns a job back into state. NtJob adds
 * static helpers that combine neurite metrics with nucleus metrics. NtJobProcessor ties a
 * processor to the NeuroTrack job type. NtJobTaskSpec builds each NtTask, creating phase, neurite
 * color and nucleus color source images only for the analyses the NtProcDef switches on.
 */
using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Solletra.IncuCyte.Models.Domain.Analysis.NeuroTrack.SegmentNeurites;
using Solletra.IncuCyte.Models.Domain.Analysis.NeuroTrack.SegmentNucleus;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Scans;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.IncuCyte.Models.Domain.Jobs.Processing;
using Solletra.IncuCyte.Models.Domain.Jobs.Processing.ProcessingJobs.Specs;
using Solletra.IncuCyte.Models.Domain.Analysis.NeuroTrack.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.NeuroTrack.Tasks;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.Metrics;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Analysis;
using Solletra.IncuCyte.Models.Domain.Images.PhaseImages.SinglePlanes;
using Solletra.IncuCyte.Models.Domain.Planes;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.Loading;

namespace Solletra.IncuCyte.Models.Domain.Analysis.NeuroTrack.Jobs
{
        #region IncuCyteJobState

        /// <summary>
        /// The DataContract name fixes the serialized type name, so renaming or moving the class
        /// does not change stored data, but changing this string does.
        /// </summary>
        [DataContract(Name = "NtJobState")]
        public class NtJobState : JobState
        {
            #region INITIALIZATION

            public NtJobState()
            { }
            public NtJobState(NtJob j)
                : base(j)
            { }

            #endregion

            #region SERIALIZATION

            // override other members of abstract base class with ones that reference the derived class below
            public override Job ToJob(ILoadedJobServices services, ScanVessel scanVessel, JobState parentJobState)
            { return new NtJob(services, this, scanVessel); }


            #endregion SERIALIZATION
        } // class NtJobState

        #endregion IncuCyteJobState

    #region NeuroTrackJob

    public class NtJob : JobSinglePlaneAnalysis
    {
        #region CONSTRUCT / DESTRUCT

        /// <summary>
        /// The fourth base argument is passed as null for every NeuroTrack job.
        /// </summary>
        public NtJob(ILoadedJobServices aServices, NtJobState aState, ScanVessel aScanVessel)
            : base(aServices, aState, aScanVessel, null)
        { }

        #endregion CONSTRUCT / DESTRUCT

        #region SERIALIZATION

        public override JobState ToJobState()
        { return new NtJobState(this); }

        /// <summary>
        /// The neurite length density goes through IcMath.MetricDivideByZeroBehavior together with
        /// the nucleus count density. Both arguments are dereferenced without checks, so neither
        /// may be null.
        /// </summary>
        public static float GetNeuriteLength(INtNeuriteMetrics phaseOrColorNeuriteMetrics, INtNucleusMetrics nucMetrics)
        {
            return IcMath.MetricDivideByZeroBehavior(phaseOrColorNeuriteMetrics.NeuriteLength_mmPerMmSq, nucMetrics.NucleusCount_mmSq);
        }

        public static float GetBranchPoints(INtNeuriteMetrics phaseOrColorNeuriteMetrics, INtNucleusMetrics nucMetrics)
        {
            return IcMath.MetricDivideByZeroBehavior(phaseOrColorNeuriteMetrics.BranchPointCount_perMmSq, nucMetrics.NucleusCount_mmSq);
        }

        #endregion SERIALIZATION
    } // class NtJob

    #endregion NeuroTrackJob

    #region SYNTHETIC JOB TYPES

    public class NtJobProcessor : JobProcessor
    {
        /// <summary>
        /// The job type is fixed to NeuroTrack, whatever the settings passed in.
        /// </summary>
        public NtJobProcessor(IJobProcessorServices aServices, ITaskProcessorFactory aProcessorFactory, int aJobID, User aUser, JobProcessorSettings aSettings)
            : base(JobTypeCode.NeuroTrack.ToJobType(), aJobID, aServices, aProcessorFactory, aUser, aSettings)
        { }
    } // class NtJobProcessor

    public class NtJobTaskSpec : JobTaskSpec
    {
        /// <summary>
        /// This is set once in the constructor after a not-null assert, and its Services are used
        /// to create every image in GetProcessingTask.
        /// </summary>
        private IScanVesselImageFactory ImageFactory;
        
        public NtJobTaskSpec(IScanVesselImageFactory aImageFactory,
                                   ImageAnalysisJobTaskSpecState aState,
                                   bool aRejectsInjectedImages)
            : base(aState, aState.Identifier, aRejectsInjectedImages)
        {
            SnAssert.NotNull(aImageFactory); ImageFactory = aImageFactory;
        }

		public override JobTask GetProcessingTask(JobWideVesselSpec v, ProcDef procDef)
		{
			// The cast throws if a non-NeuroTrack ProcDef is passed.
			NtProcDef myProcDef = (NtProcDef)procDef;
            // The cube colors handed to image creation come from the vessel's optics config, while
            // the color image types are looked up on the ProcDef's Cube.
            Cube icCube = v.OpticsConfig.Cube;

			var retrySpec = IncuCyteConstants.PatientIORetrySpec;
			var specAcqType = v.AcquisitionType;

			IPhaseContrastImage rawPhase = null;
			// A disabled analysis leaves its image as null, and that null is passed to NtTask.
			if (myProcDef.PhaseNeuritesOn)
			{
				rawPhase = new PhaseSinglePlaneImage(ImageFactory.Services, Identifier, retrySpec);
			}

			// The loading context is built even when no color analysis is on, and both color image
			// creations below share it.
			var imgSetLoadingContext = ColorImageSetLoadingContext.CreateForAlysJobs(ImageFactory.Services, 
				myProcDef, v.ColorUnmixes, specAcqType, Identifier, IcPlaneCode.Single.ToIcPlane(), retrySpec);

			IColorImage rawNeurites = null;
			IColorImage rawNuc = null;
			if (myProcDef.ColorNeuritesOn)
			{
				CubeColor cubeColor = myProcDef.NeuritesCubeColor;
				var colorChannel = myProcDef.Cube.GetSinglePlaneColorImageType(cubeColor);
				var color = colorChannel.ChannelType;
				rawNeurites = colorChannel.CreateColorImageForAlysJob(ImageFactory, imgSetLoadingContext, Identifier, specAcqType, icCube.Colors, v.ColorUnmixes, retrySpec);
			}

			IColorImage rawColor = null;
            IColorImage mask = null;
            if (myProcDef.NucleusOn)
            {
                CubeColor cubeColor = myProcDef.NucleusCubeColor;
				// The nucleus image is created with the same loading context, acquisition type,
				// unmixes and retry spec as the neurite image, differing only in the cube color
				// taken from the ProcDef.
				rawColor = myProcDef.Cube.GetSinglePlaneColorImageType(cubeColor).CreateColorImageForAlysJob(ImageFactory, imgSetLoadingContext, Identifier, specAcqType, icCube.Colors, v.ColorUnmixes, retrySpec);
            }

			if (rawNeurites != null && mask != null)
			{
				mask = null;
			}
			if(rawColor != null && rawNuc != null)
			{
				rawNuc = null;
			}
			

			// The arguments are positional, so their order has to match NtTask's constructor
			// parameters.
			return new NtTask(Identifier,
				rawPhase,
				rawNeurites,
				rawNuc,
				rawColor,
			    mask,
				RejectsInjectedImages);
		}
    }

    #endregion SYNTHETIC JOB TYPES
} // namespace Solletra.IncuCyte.Models.Domain.Analysis.NeuroTrack.Jobs
