/*
 * Wraps a native scratch-wound engine for the ISwEngine interface and owns a Win32 event used to
 * ask training to stop. The constructor creates the engine from the slot it receives and creates
 * the event, and terminateTraining sets the event. Disposal, whether explicit or from the
 * finalizer, ends in ReleaseEngine.
 */
using System;
using System.Security;
using NativeLayouts;
using Solletra.IncuCyte.Models.Domain.Analysis;
using Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.ConstrainedExecution;



/*======================================================================================*/

namespace MivoVio.ScratchWound
{
    /***************************************************************************************
    * CLASS DEFINITION
    */
    public partial class ScratchWoundEngineInterop : ISwEngine
    {

        /***************************************************************************************
        * BEGIN CLASS ScratchWoundEngine
        */

        //** PUBLIC METHODS:

        //** PROTECTED CONSTRUCTOR:

        /// Constructor
        public unsafe ScratchWoundEngineInterop(UniqueScratchWoundEnginePtr* engine)
        {
            // The slot behind engine is a local variable of ScratchWoundFactory.create, so this
            // pointer is valid only while the constructor runs.
            m_pEngine = Module1.CreateScratchWoundEngine(engine);
            // This is an unnamed Win32 event with manual reset (1), starting non-signaled (0).
            // Once set, it stays signaled until reset.
            _killTrainingEvent = Module1.CreateEventW(null, 1, 0, null);
        }
        //..........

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

        ~ScratchWoundEngineInterop() { Dispose(false); }
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // disposing is true from Dispose() and false from the finalizer, and both paths reach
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

        /// <summary> Releases all resources used by this object.. </summary>
        public void Dispose()
        {
            Dispose(true);
            // Keeps the finalizer from running Dispose(false) again after an explicit Dispose.
            GC.SuppressFinalize(this);
        }

        //**************************************************************************************
        // ISwEngine Interface:
        //**************************************************************************************
        //** Training Methods:

        /// <summary> Terminate training. </summary>
        public virtual unsafe void terminateTraining()
        {
            // This only signals the event and does not wait for training to end.
            Module1.SetEvent(_killTrainingEvent);
        }

        //** MEMBER VARIABLES

        //Pointer to the C++ ScratchWoundEngine object.
        protected unsafe SolletraLib.ScratchWound.CScratchWoundEngine* m_pEngine;
        /// <summary>
        /// Starts null, then holds the event handle created in the constructor. terminateTraining
        /// signals it.
        /// </summary>
        unsafe private void* _killTrainingEvent = null;
        //..........

        /***************************************************************************************
        * END CLASS ScratchWoundEngine
        */
    }
}
//*****************************************************************************
