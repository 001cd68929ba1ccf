/*
 * A disposable shell that follows the finalizer-plus-Dispose pattern, but Dispose(bool) releases
 * nothing.
 */
using System;
using System.Security;
using System.Runtime.InteropServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.ExceptionServices;

namespace MivoVio.Pyramids
{
    public class PyramidEngineInterop : IDisposable
    {
        //**************************************************************************************
        // IDisposable Interface:

        ~PyramidEngineInterop() { Dispose(false); }
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
        }

        public void Dispose()
        {
            // With an empty Dispose(bool), disposal only matters because it suppresses the
            // finalizer call below.
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
