/*
 * Owns one native movie render engine, built in place inside a 192-byte block. The constructor
 * allocates the block and initializes the engine in it. ReleaseEngine destroys the engine and
 * frees the block of the same size. Dispose and the finalizer both end in ReleaseEngine.
 */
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

        public unsafe MovieRenderEngineInterop(uint nRows, uint nCols, uint nFrames, uint keyFrameInterval,
            float scale, float bias, float displayCalibrationHigh, float displayCalibrationLow, System.Drawing.Color color)
        {
            // Builds the native engine inside a raw block of 192 bytes, which ReleaseEngine frees.
            SolletraLib.SSA.MovieRenderEngine* engine = (SolletraLib.SSA.MovieRenderEngine*)Module1.AllocateMemoryBlock(192ul);
            // If initialization throws, the block is freed and the exception rethrown.
            // m_movieRenderEngine then stays null, so the finalizer that still runs for this
            // object finds nothing to release.
            try
            {
                m_movieRenderEngine = Module1.InitMovieRenderEngine(engine, nRows, nCols, nFrames, keyFrameInterval,
                    scale, bias, displayCalibrationHigh, displayCalibrationLow, color);
            }
            catch
            {
                Module1.delete(engine, 192ul);
                throw;
            }
        }

        //**************************************************************************************
        // IDisposable Interface:
        //**************************************************************************************
        private void DestroyEngine()
        {
            ReleaseEngine();
        }

        private unsafe void ReleaseEngine()
        {
            SolletraLib.SSA.MovieRenderEngine* pMovRendEng = m_movieRenderEngine;
            // Null means the engine was never built or is already released, so a repeated call
            // does nothing.
            if (pMovRendEng != null)
            {
                Module1.DestroyMovieRenderEngine(pMovRendEng);
                Module1.delete(pMovRendEng, 192ul);
            }
            // Clearing the field makes a second Dispose, or a later finalizer, a no-op instead of
            // a double free.
            m_movieRenderEngine = null;
        }

        ~MovieRenderEngineInterop() { Dispose(false); }
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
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
            // After an explicit Dispose, this stops the finalizer from calling Dispose(false)
            // again.
            GC.SuppressFinalize(this);
        }

    }
}
