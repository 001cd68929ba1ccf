/*
 * Owns a native organoid engine taken from an engine slot. The constructor moves the pointer out
 * of the slot, so afterwards only this wrapper holds it. Disposal, from Dispose or the finalizer,
 * ends in ReleaseEngine.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using System.Security;
using NativeLayouts;
using Solletra.IncuCyte.Models.Domain.Analysis.OrganoidQC;

/*======================================================================================*/

namespace MivoVio.Spheroid
{
    public partial class OrganoidEngineInteropA : IOrganoidEngine
    {
        //** PUBLIC

        // CONSTRUCTOR/DESTRUCTOR :
        public unsafe OrganoidEngineInteropA(UniqueOrganoidEnginePtr* eng)
        {
            // The slot's first pointer-sized field holds the engine. It is read here and then
            // nulled, so the slot no longer refers to the engine and the wrapper alone owns it.
            SolletraLib.Spheroid.IOrganoidEngine* tp = *(SolletraLib.Spheroid.IOrganoidEngine**)eng;
            *(SolletraLib.Spheroid.IOrganoidEngine**)eng = null;

            _engine = tp;
        }

        private void DestroyEngine()
        {
            ReleaseEngine();
        }

        //==================================================================================================================
        // IDisposable Interface:
        //==================================================================================================================

        ~OrganoidEngineInteropA() { Dispose(false); }
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // disposing is true from Dispose() and false from the finalizer, and both reach
            // ReleaseEngine.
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
            GC.SuppressFinalize(this);
        }

        //** PROTECTED

        //** PRIVATE

        // fields
        private unsafe  SolletraLib.Spheroid.IOrganoidEngine* _engine;
    }
}
