using System;
using SolletraLib.ATP;
using Solletra.IncuCyte.Models.Domain.Analysis.ATP;
namespace MivoVio.ATP
{
    public partial class ATPEngineInteropA:IAtpAnalysisEngine
    {
        unsafe IATPEngine* _engine;
        public unsafe ATPEngineInteropA(NativeLayouts.ny*eng)
        {
            // Reads the engine pointer from the slot eng points to; clearing the slot afterwards
            // leaves this wrapper as its only holder.
            IATPEngine* thisengine = (*(IATPEngine**)eng);
            
            *(IATPEngine**)eng = null;
            _engine = thisengine;
        }

        void Delete()
        {
            _this_delete();
        }


        /// <summary>
        /// Both branches make the same _this_delete call.
        /// </summary>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool disposing)
        {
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
            // Skips finalization once Dispose has run.
            GC.SuppressFinalize(this);
        }
    }
}
