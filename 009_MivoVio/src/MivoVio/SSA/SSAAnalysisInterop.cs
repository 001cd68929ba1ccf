using System;
using System.Runtime.ExceptionServices;

using Solletra.IncuCyte.Models.Domain.Analysis.SSA;

using SolletraLib.SSA;

namespace MivoVio.SSA
{
	/// <summary>	The SSA analysis engine interop a. </summary>
	public partial class SSAAnalysisEngineInteropA : ISsaEngine
    {
		/// <summary>	The engine. </summary>
		private unsafe ISSAAnalysisEngine* _engine;

		/// <summary>	Initializes a new instance of the SSAAnalysisEngineInteropA class, taking
		/// 			ownership of the native engine. </summary>
		/// <param name="eng">	If non-null, the eng. </param>
        public unsafe SSAAnalysisEngineInteropA(NativeLayouts.SsaAnalysisEngineSharedPtr* eng)
        {
            // Reads the engine pointer from the first slot of the shared-pointer layout and nulls
            // that slot, so ownership passes to this object and only it frees the engine.
            ISSAAnalysisEngine* e = *(ISSAAnalysisEngine**)eng;
            *(ISSAAnalysisEngine**)eng = null;
            _engine = e;            
        }

		/// <summary>	Finalises an instance of the SSAAnalysisEngineInteropA class. </summary>
        ~SSAAnalysisEngineInteropA()
        {
            // Finalizer path: frees the native engine when Dispose was never called.
            this.Dispose(false);
        }

		/// <summary>	Disposes this object. </summary>
        public void Dispose()
        {
            this.Dispose(true);
            // Keeps the finalizer from running Dispose a second time after an explicit dispose.
            GC.SuppressFinalize(this);
        }

		/// <summary>	Disposes of the resources (other than memory) used by the
		/// 			SSAAnalysisEngineInteropA. </summary>
		/// <param name="disposing">	true to release both managed and unmanaged resources; false to
		/// 							release only unmanaged resources. </param>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool disposing)
        {
            // Free any unmanaged objects here. 
            FreeEngine();
        }
    }

    /// <summary>	Factory for creating SSA analysis objects. </summary>
    public class SSAAnalysisFactory
    {
        public SSAAnalysisFactory()
        {
        }

        /// <summary>
        /// Creates the native SSA analysis engine for the job's engine version, handed to its wrapper
        /// through the engine pointer slot.
        /// </summary>
        public static unsafe ISsaEngine create(Solletra.IncuCyte.Models.Domain.Analysis.SSA.ProcDefs.SsaEngDef engineDef,
            Solletra.IncuCyte.Models.Domain.Images.ImageSize imageSize, uint frameCount, Solletra.IncuCyte.Models.Domain.Jobs.IJobVersion version)
        {
            var slot = EngineResults.NewEngineSlot<ISSAAnalysisEngine, NativeLayouts.SsaAnalysisEngineSharedPtr>(version, false, imageSize, null, engine =>
            {
                var f = engineDef.ObjectFilters;
                if (f != null) engine.Filters[1] = EngineResults.Intensity(EngineResults.Filter(engine, f.Area, f.Eccentricity), 1, f.MeanIntensity, null);
            });
            return new SSAAnalysisEngineInteropA(&slot);
        }
    }
}
