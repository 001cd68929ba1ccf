/*
 * Exposes a native adherent sub-population analysis engine as the managed
 * IAdherentSubPopAnalysisEngine. The constructor takes the engine pointer from the supplied layout
 * and writes null back into that slot, so ownership moves to the wrapper. Dispose(true), like the
 * other Dispose path, passes teardown to _this_delete.
 */
using System;
using SolletraLib.SubPopAnalysis;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Adherent;
namespace MivoVio.SubPopAnalysis
{
    public partial class AdherentSubPopAnalysisEngineInteropA:Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Adherent.IAdherentSubPopAnalysisEngine
    {
        unsafe SolletraLib.SubPopAnalysis.IAdherentSubPopAnalysisEngine* _engine;
        public unsafe AdherentSubPopAnalysisEngineInteropA(NativeLayouts.ai*eng)
        {
            // Reads the engine pointer stored at the start of the supplied layout.
            SolletraLib.SubPopAnalysis.IAdherentSubPopAnalysisEngine* thisengine = (*(SolletraLib.SubPopAnalysis.IAdherentSubPopAnalysisEngine**)eng);
            
            *(SolletraLib.SubPopAnalysis.IAdherentSubPopAnalysisEngine**)eng = null;
            // The source slot is nulled before this store, so the engine is held here alone; an
            // empty slot leaves this null.
            _engine = thisengine;
        }

        void Delete()
        {
            _this_delete();
        }


        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool disposing)
        {
            // Both branches call the same teardown, whatever disposing is.
            if (disposing)
            {
                _this_delete();
                // free unmanaged resources

            }
            else
            {
                _this_delete();
            }
        }

        // This code added to correctly implement the disposable pattern.
        public void Dispose()
        {
            // Do not change this code. Put cleanup code in Dispose(bool disposing) above.
            Dispose(true);
            // Cleanup has just run, so the GC is told not to finalize this object.
            GC.SuppressFinalize(this);
        }
    }
}
