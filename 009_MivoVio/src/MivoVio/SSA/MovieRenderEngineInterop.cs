using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using Solletra.Drawing;


namespace MivoVio.SSA
{
    public class MovieRenderEngineInterop : IMovieRenderEngine
    {
        //Pointer to the C++ Movie Render Engine object.
        protected unsafe SolletraLib.SSA.MovieRenderEngine* m_movieRenderEngine;

        //**************************************************************************************
        // IDisposable Interface:
        //**************************************************************************************
        private void DestroyEngine()
        {
            ReleaseEngine();
        }

        /// <summary>
        /// It destroys the engine, frees its 192-byte block, and then clears the field so that a
        /// repeated Dispose or a later finalizer does nothing.
        /// </summary>
        private unsafe void ReleaseEngine()
        {
            SolletraLib.SSA.MovieRenderEngine* pMovRendEng = m_movieRenderEngine;
            if (pMovRendEng != null)
            {
                Module1.DestroyMovieRenderEngine(pMovRendEng);
                Module1.delete(pMovRendEng, 192ul);
            }
            m_movieRenderEngine = null;
        }

        ~MovieRenderEngineInterop() { Dispose(false); }
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Both branches end in ReleaseEngine, as no managed resources need separate handling.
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

        public void Dispose()
        {            
            Dispose(true);
            // Suppressed after the release so that the finalizer does not run again for this
            // object.
            GC.SuppressFinalize(this);
        }

    }
}
