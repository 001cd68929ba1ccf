/*
 * Holds the job-wide settings for a sub-population gating job. It exposes the gating proc def, its
 * gate and the parent job ID, and it turns them into a gating task processor config.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Gating.SegmentPhase;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Gating.Tasks;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;

namespace Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Gating.Jobs
{
    public class SubPopGatingJobWideSpec : JobWideSpec
    {
        /// <summary>
        /// The base class gets no image factory. The parent job ID is copied from the state.
        /// </summary>
        public SubPopGatingJobWideSpec(SubPopGatingJobWideSpecState aState)
            : base(aState, null)
        {   
            ParentJobID = aState.ParentJobId;
        }
        /// <summary>
        /// Throws InvalidCastException if the proc def is not a gating proc def.
        /// </summary>
        public SubPopGatingProcDef GatingAlysDef 
        {
            get { return (SubPopGatingProcDef)ProcDef; }
        }
        
        /// <summary>
        /// Reads the gate through the gating proc def's engine definition.
        /// </summary>
        public SubPopGate SubPopGate
        {
            get { return GatingAlysDef.EngineDef.SubPopGate; }
        }

        public int ParentJobID { get; private set; }
        
        public override TaskProcessorConfig ToTaskProcessorConfig(JobEngineThreadCounts counts,
                                                                  int sleepAfterLoadException_ms)
        {
            // The config combines the gating proc def with the thread counts, the load-exception
            // sleep, the instrument identifiers and the vessel image size.
            return new SubPopGatingTaskProcessorConfig(Version, 
                                                GatingAlysDef, 
                                                counts, 
                                                sleepAfterLoadException_ms, 
                                                ControllerSerialNumber, 
                                                SystemIdentifier, 
                                                Vessel.ImageSize);
        }
    }

    public class SubPopGatingJobWideSpecState : JobWideSpecState
    {
        public int ParentJobId;
        
        /// <summary>
        /// Builds the spec from this state alone, so the factory argument does not reach it.
        /// </summary>
        public override JobWideSpec ToJobWideSpec(IScanVesselImageFactory factory)
        {
            return new SubPopGatingJobWideSpec(this);
        }
    }
}
