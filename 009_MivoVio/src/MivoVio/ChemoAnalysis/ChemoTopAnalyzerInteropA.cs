/*
 * Presents a native chemotaxis top analyzer through the managed IChemoTopAnalyzer interface.
 * Construction takes the native pointer from the given layout and nulls it there, making this
 * wrapper the only place that keeps it. Disposal, from either path, ends in _this_delete.
 */
using System;
using SolletraLib.ChemoAnalysis;
using Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis;
namespace MivoVio.ChemoAnalysis
{
    public partial class ChemoTopAnalyzerInteropA:Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.IChemoTopAnalyzer
    {
        unsafe SolletraLib.ChemoAnalysis.IChemoTopAnalyzer* _engine;
        public unsafe ChemoTopAnalyzerInteropA(NativeLayouts.px*engine)
        {
            // Reads the top analyzer pointer held in the first field of the passed layout.
            SolletraLib.ChemoAnalysis.IChemoTopAnalyzer* thisengine = (*(SolletraLib.ChemoAnalysis.IChemoTopAnalyzer**)engine);
            
            *(SolletraLib.ChemoAnalysis.IChemoTopAnalyzer**)engine = null;
            // With the source slot set to null first, disposing the caller's layout cannot reach
            // this analyzer again.
            _engine = thisengine;
        }

        void Delete()
        {
            _this_delete();
        }


        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool disposing)
        {
            // The same teardown runs whether disposing is true or false.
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
            // Teardown already ran above, so finalization for this object is turned off.
            GC.SuppressFinalize(this);
        }
    }
}
