/*
 * Owns a native spheroid engine handed over through an engine slot. The constructor moves the
 * pointer out of the slot and clears it, so only this wrapper holds the engine. Disposal, from
 * Dispose or the finalizer, ends in ReleaseEngine.
 */
using System;
using System.Runtime.InteropServices;
using System.Security;
using NativeLayouts;
using System.Runtime.ExceptionServices;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid;

/*======================================================================================*/

namespace MivoVio.Spheroid
{
    // CLASS DEFINITION
    public partial class SpheroidEngineInteropA : ISpheroidEngine
    {
        //** PUBLIC

        //** CONSTRUCTOR/DESTRUCTOR
        // Constructor:
        public unsafe SpheroidEngineInteropA(UniqueSpheroidEnginePtr* eng)
        {
            // SpheroidFactory writes the engine into the slot's first pointer-sized field, so this
            // read returns that pointer. Nulling the slot afterwards leaves this wrapper as the
            // only owner.
            SolletraLib.Spheroid.ISpheroidEngine* tp = *(SolletraLib.Spheroid.ISpheroidEngine**)eng;
            *(SolletraLib.Spheroid.ISpheroidEngine**)eng = null;

            _engine = tp;
        }

        private void DestroyEngine()
        {
            ReleaseEngine();
        }

        //==================================================================================================================
        // IDisposable Interface:
        //==================================================================================================================

        ~SpheroidEngineInteropA() { Dispose(false); }
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // disposing is true from Dispose() and false from the finalizer, and both paths end in
            // ReleaseEngine.
            if (disposing)
            {
                DestroyEngine( );
            }
            else
            {
                ReleaseEngine( );
            }
        }
        //..........

        // Destructor:
        public unsafe void Dispose()
        {
            
            
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        // fields
        private unsafe  SolletraLib.Spheroid.ISpheroidEngine* _engine;
    }
}
