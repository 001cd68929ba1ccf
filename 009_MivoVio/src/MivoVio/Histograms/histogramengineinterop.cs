/*
 * Owns a natively allocated histogram engine and forwards each call to it. The constructor
 * allocates a 792-byte block and builds an intensity histogram engine for nWells wells inside it.
 * If construction throws, the constructor frees the block again. Delete releases the engine, frees
 * the block with the same size and nulls the pointer. Both Dispose paths go through Delete.
 */
using System;
using SolletraLib.Imaging;
namespace MivoVio.Histograms
{
    public class HistogramEngineInterop:IDisposable
    {
        protected unsafe HistogramEngine* m_pHistogramEngine;

        public unsafe HistogramEngineInterop(ushort nWells)
        { 
            // Create
            HistogramEngine* engine = (HistogramEngine*)Module1.AllocateMemoryBlock(792ul);
            // This stays false only when the construct call throws, and that state is what lets
            // the finally block free the raw block.
            bool constructed = false;
            HistogramEngine* result;
            try
            {
                // Construct
                result = engine != null ? Module1.HistogramEngine_HistogramEngine(engine, HistogramType.Intensity, 1, nWells) : null;
                constructed = true;
            }
            finally
            {
                // Frees only the memory, because no engine was built in it that would need
                // releasing.
                if (!constructed)
                {
                    Module1.delete((void*)engine, 792ul);
                }
            }
            // A null allocation skips construction, leaving this pointer null.
            m_pHistogramEngine = result;
        }

        unsafe void Delete()
        {
            HistogramEngine*engine=m_pHistogramEngine;
            // Because the pointer is reset to null afterwards, a second Delete finds null and does
            // nothing.
            if (engine != null)
            {
                // The engine is released before its memory goes back, and the block is freed with
                // the 792 bytes it was allocated with.
                Module1.HistogramEngine_Release(engine);
                Module1.delete((void*)engine, 792ul);
            }
            m_pHistogramEngine =null;
        }
        unsafe public ushort GetNWells()
        {
            return Module1.HistogramEngine_GetNWells(m_pHistogramEngine);
        }

        unsafe public void Initialize()
        {
            Module1.HistogramEngine_Initialize(m_pHistogramEngine);
        }

        unsafe public void OpenCurrentWell(ushort currentWell, byte wellRow, byte wellCol)
        {
            Module1.HistogramEngine_OpenCurrentWell(m_pHistogramEngine, currentWell, wellRow, wellCol);
        }

        unsafe public void CloseCurrentWell()
        {
            Module1.HistogramEngine_CloseCurrentWell(m_pHistogramEngine);
        }

        unsafe public ushort GetCurrentWell()
        {
            return Module1.HistogramEngine_GetCurrentWell(m_pHistogramEngine);
        }

        unsafe public bool IsCurrentWellOpen()
        {
            return Module1.HistogramEngine_IsCurrentWellOpen(m_pHistogramEngine);
        }

        unsafe public void CalculateSwellHistogram()
        {
            Module1.HistogramEngine_CalculateSwellHistogram(m_pHistogramEngine);
        }

        unsafe public void CalculateVesselHistogram()
        {
            Module1.HistogramEngine_CalculateVesselHistogram(m_pHistogramEngine);
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Both branches call Delete, and Delete's null reset keeps repeated disposal from
                // freeing the block twice.
                Delete();
                // free unmanaged resources

            }
            else
            {
                Delete();
            }
        }

        // This code added to correctly implement the disposable pattern.
        public void Dispose()
        {
            // Do not change this code. Put cleanup code in Dispose(bool disposing) above.
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
