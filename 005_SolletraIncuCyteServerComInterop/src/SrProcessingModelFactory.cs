/*
 * Turns each analysis task's processor config into a processing model by handing it to the
 * matching SRx factory. Every method passes the config's engine definition and image size. Some
 * also pass a well-mask flag or a frame count. No state is kept, so calls are independent and can
 * come in any order.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.Angiogenesis.Tasks;
using Solletra.IncuCyte.Models.Domain.Analysis.BasicAnalyzer.Tasks;
using Solletra.IncuCyte.Models.Domain.Analysis.NeuroTrack.Tasks;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcessingModels;
using Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound.Tasks;
using Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.Tasks;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Growth.Tasks;
using Solletra.IncuCyte.Models.Domain.Analysis.SSA.Tasks;
using Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.NonAdherent.Tasks;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Gating.Tasks;
using Solletra.IncuCyte.Models.Domain.Analysis.ATP.Tasks;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Adherent.Tasks;
using Convert = System.Convert;
using SRx = ElviRix;
using System.Runtime.InteropServices;

namespace Solletra.IncuCyte.Server.ComInterop
{
    /// <summary>
    /// ComVisible(false) hides this class and its members from COM clients.
    /// </summary>
    [ComVisible(false)]
    public class SrProcessingModelFactory : IProcessingModelFactory
    {
        public IProcessingModel Create(AngTaskProcessorConfig config)
        {
            return SRx.AngioProcessingModelFactory.create(config.AngEngDef, config.ImageSize);
        }

        /// <summary>
        /// Only the BasicAnalyzer and Spheroid overloads also forward WellMasked.
        /// </summary>
        public IProcessingModel Create(BaTaskProcessorConfig config)
        {
            return SRx.BasicAnalyzerProcessingModelFactory.create(
                config.EngineDef,
                config.ImageSize,
                config.WellMasked);
        }

        public IProcessingModel Create(NtTaskProcessorConfig config)
        {
            return SRx.NeuriteProcessingModelFactory.create(config.EngineDef, config.ImageSize);
        }

        public IProcessingModel Create(SwTaskProcessorConfig config)
        {
            return SRx.ScratchWoundProcessingModelFactory.create(config.EngineDef, config.ImageSize);
        }

        /// <summary>
        /// Chemotaxis has two methods sharing one config type, so the caller chooses by engine
        /// definition. The cast throws InvalidCastException if EngineDef is not a
        /// ChemoDualPlaneEngDef.
        /// </summary>
        public IProcessingModel CreateChemoDualPlane(ChemoTaskProcessorConfig config)
        {
            
            return SRx.ChemoAnalyzerProcessingModelFactory.create(
                (ChemoDualPlaneEngDef)config.EngineDef,
                config.ImageSize);
        }

        /// <summary>
        /// Same pattern as the dual-plane method: if EngineDef is not a ChemoTopEngDef, the cast
        /// throws before the factory is called.
        /// </summary>
        public IProcessingModel CreateChemoTop(ChemoTaskProcessorConfig config)
        {
            
            return SRx.ChemoTopAnalyzerProcessingModelFactory.create((ChemoTopEngDef)config.EngineDef,
                config.ImageSize
                );
        }

        public IProcessingModel Create(SphTaskProcessorConfig config)
        {
            return SRx.SpheroidProcessingModelFactory.create(
                config.EngineDef,
                config.ImageSize,
                config.WellMasked);
        }

        public IProcessingModel Create(SsaTaskProcessorConfig config)
        {
            // Convert.ToUInt32 is range-checked. A FrameCount of 12 becomes 12u, while -1 throws
            // OverflowException instead of wrapping to a huge count.
            var frcount = Convert.ToUInt32(config.FrameCount);
            return SRx.SSAProcessingModelFactory.create(config.EngineDef, config.ImageSize, frcount);
        }

        /// <summary>
        /// Each sub-population config type has its own overload, so the config's compile-time type
        /// selects among the SubPop, SubPopGating and AdherentSubPop factories.
        /// </summary>
        public IProcessingModel Create(SubPopTaskProcessorConfig config)
        {
            return SRx.SubPopProcessingModelFactory.create(config.EngineDef, config.ImageSize);
        }

        public IProcessingModel Create(SubPopGatingTaskProcessorConfig config)
        {
            return SRx.SubPopGatingProcessingModelFactory.create(config.EngineDef, config.ImageSize);
        }

        public IProcessingModel Create(AtpTaskProcessorConfig config)
        {
            return SRx.ATPProcessingModelFactory.create(config.EngineDef, config.ImageSize);
        }

        public IProcessingModel Create(AdherentSubPopTaskProcessorConfig config)
        {
            return SRx.AdherentSubPopProcessingModelFactory.create(config.EngineDef, config.ImageSize);
        }
    }
}
