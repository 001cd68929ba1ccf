/*
 * Owns a native spheroid invasion engine handed over through an engine slot. The constructor moves
 * the pointer out of the slot and clears it, so only this wrapper holds the engine. Disposal,
 * whether from Dispose or the finalizer, ends in ReleaseEngine.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using NativeLayouts;
using System.Security;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid;

/*======================================================================================*/

namespace MivoVio.Spheroid
{
    // CLASS DEFINITION
    public partial class SpheroidInvasionEngineInteropA : ISpheroidInvasionEngine
    {
        //// PUBLIC:

        //**CONSTRUCTOR/DESTRUCTOR
        // Constructor:
        public unsafe SpheroidInvasionEngineInteropA(UniqueSpheroidInvasionEnginePtr* eng)
        {
            // SpheroidInvasionFactory stores the engine in the slot's first pointer-sized field,
            // so this read returns that engine. Nulling the slot next leaves this wrapper as its
            // only holder.
            SolletraLib.Spheroid.ISpheroidInvasionEngine* tp = *(SolletraLib.Spheroid.ISpheroidInvasionEngine**)eng;
            *(SolletraLib.Spheroid.ISpheroidInvasionEngine**)eng = null;

            _engine = tp;
        }

        private void DestroyEngine()
        {
            ReleaseEngine();
        }

        //==================================================================================================================
        // IDisposable Interface:
        //==================================================================================================================

        ~SpheroidInvasionEngineInteropA() { Dispose(false); }
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // disposing is true from Dispose() and false from the finalizer, and both branches
            // reach ReleaseEngine.
            if (disposing)
            {
                DestroyEngine();
            }
            else
            {
                ReleaseEngine();
            }
        }
        //..........

        // Destructor:
        public unsafe void Dispose()
        {
            
            
            Dispose(true);
            // Stops the finalizer from calling Dispose(false) after an explicit Dispose.
            GC.SuppressFinalize(this);
        }

        // fields
        private unsafe  SolletraLib.Spheroid.ISpheroidInvasionEngine* _engine;
    }
}
//*************************************************************************
