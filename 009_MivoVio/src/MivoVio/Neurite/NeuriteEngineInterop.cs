/*
 * Wraps a native neurite engine for the INtEngine interface and owns a Win32 event that asks
 * training to stop. The constructor builds the engine pointer from the slot it is given and
 * creates the event, and terminateTraining sets that event. Disposal, from Dispose or from the
 * finalizer, ends in ReleaseEngine.
 */
using System;
using Solletra.IncuCyte.Models.Domain.Analysis.NeuroTrack;
using NativeLayouts;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

/*======================================================================================*/

namespace MivoVio.Neurite
{
    /***************************************************************************************
    * CLASS DEFINITION
    */
    public partial class NeuriteEngineInterop : INtEngine {
        //** PUBLIC METHODS:
        //** PROTECTED CONSTRUCTOR:
        /// Constructor
        public unsafe NeuriteEngineInterop(UniqueNeuritesEnginePtr* engine)
        {
            unsafe
            {
                m_pEngine = Module1.CreateNeuritesEngine(engine);
                // A Win32 CreateEvent call that makes an unnamed event with manual reset (1),
                // starting non-signaled (0). Once it is set, it stays signaled until reset, so any
                // check made after terminateTraining sees the request.
                _killTrainingEvent = Module1.CreateEventW(null, 1, 0, null);
            }
        }
        //** DESTRUCTOR:
        //** FRIEND CLASS MEMBERS:
        //** PROTECTED METHODS:
        private void DestroyEngine()
        {
            ReleaseEngine();
        }
        //** PUBLIC METHODS: ** /
        //**************************************************************************************
        // IDisposable Interface:
        //**************************************************************************************
        ~NeuriteEngineInterop() { Dispose(false); }
        /// <summary>
        /// disposing is true from Dispose() and false from the finalizer, and both branches reach
        /// ReleaseEngine.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {                
                DestroyEngine();
            }
            else
            {
                ReleaseEngine( );
            }
        }
        //..........

        public unsafe void Dispose()
        {
            
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        //**************************************************************************************
        // INtEngine Interface:
        //**************************************************************************************
        //** Training Methods:
        public virtual unsafe void terminateTraining()
        {
            // This only signals the event and returns at once; it does not wait for training to
            // stop.
            Module1.SetEvent(_killTrainingEvent);
        }
        //** MEMBER VARIABLES

        //Pointer to the C++ Neurites Engine object.
        protected unsafe SolletraLib.Neurites.CNeuritesEngine* m_pEngine;
        //..........

        private unsafe void*  _killTrainingEvent = null;
    }
}
