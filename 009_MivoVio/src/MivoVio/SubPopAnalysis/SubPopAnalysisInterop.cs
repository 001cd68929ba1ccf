using System;
using System.Runtime.ExceptionServices;

using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.NonAdherent;

namespace MivoVio.SubPopAnalysis
{
	/// <summary>	Sub population analysis engine interop. </summary>
	public partial class SubPopAnalysisEngineInteropA : ISubPopAnalysisEngine
    {
		/// <summary>	The engine. </summary>
		private unsafe SolletraLib.SubPopAnalysis.ISubPopAnalysisEngine* _engine;

		/// <summary>	Initializes a new instance of the SubPopAnalysisEngineInteropA class, taking
		/// 			ownership of the native engine. </summary>
		/// <param name="eng">	If non-null, the eng. </param>
		public unsafe SubPopAnalysisEngineInteropA(NativeLayouts.SubPopAnalysisEngineSharedPtr* eng)
        {
            // Same hand-off as the SSA engine: the pointer is taken from the first slot of the
            // shared-pointer layout and that slot is nulled, leaving this object the only owner.
            SolletraLib.SubPopAnalysis.ISubPopAnalysisEngine* e = *(SolletraLib.SubPopAnalysis.ISubPopAnalysisEngine**)eng;
            *(SolletraLib.SubPopAnalysis.ISubPopAnalysisEngine**)eng = null;
            _engine = e;
        }

		/// <summary>	Finalises an instance of the SubPopAnalysisEngineInteropA class. </summary>
        ~SubPopAnalysisEngineInteropA()
        {
            // Frees the native engine when the object is collected without Dispose.
            this.Dispose(false);
        }

		/// <summary>	Disposes this object. </summary>
        public void Dispose()
        {
            this.Dispose(true);
            // Stops the finalizer from calling Dispose and FreeEngine again after an explicit
            // dispose.
            GC.SuppressFinalize(this);
        }

		/// <summary>	Disposes of the resources (other than memory) used by the
		/// 			SubPopAnalysisEngineInteropA. </summary>
		/// <param name="disposing">	true to release both managed and unmanaged resources; false to
		/// 							release only unmanaged resources. </param>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool disposing)
        {
            // Free any unmanaged objects here. 
            FreeEngine();
        }
    }

    /// <summary>	Factory for creating subpop analysis objects. </summary>
    public class SubPopAnalysisFactory
    {
        public SubPopAnalysisFactory()
        {
        }

        /// <summary>
        /// Creates the native sub-population analysis engine for the job's engine version, handed to
        /// its wrapper through the engine pointer slot.
        /// </summary>
        public static unsafe ISubPopAnalysisEngine create(Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.NonAdherent.ProcDefs.SubPopEngDef engineDef,
            Solletra.IncuCyte.Models.Domain.Images.ImageSize imageSize, Solletra.IncuCyte.Models.Domain.Jobs.IJobVersion version)
        {
            var slot = EngineResults.NewEngineSlot<SolletraLib.SubPopAnalysis.ISubPopAnalysisEngine, NativeLayouts.SubPopAnalysisEngineSharedPtr>(version, false, imageSize, null, engine => SubPopResults.SetFilter(engine, engineDef.ObjectFilters));
            return new SubPopAnalysisEngineInteropA(&slot);
        }

        /// <summary>
        /// Creates the native adherent sub-population engine for the job's engine version with the
        /// definition's trained phase model, handed to its wrapper through the engine pointer slot.
        /// </summary>
        public static unsafe Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Adherent.IAdherentSubPopAnalysisEngine create(
            Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Adherent.ProcDefs.AdherentSubPopEngDef engineDef,
            Solletra.IncuCyte.Models.Domain.Images.ImageSize imageSize, Solletra.IncuCyte.Models.Domain.Jobs.IJobVersion version)
        {
            var slot = EngineResults.NewEngineSlot<SolletraLib.SubPopAnalysis.IAdherentSubPopAnalysisEngine, NativeLayouts.ai>(version, false, imageSize, engineDef.Phase?.PhaseModel, engine => SubPopResults.SetFilter(engine, engineDef.ObjectFilters));
            return new AdherentSubPopAnalysisEngineInteropA(&slot);
        }
    }
}
