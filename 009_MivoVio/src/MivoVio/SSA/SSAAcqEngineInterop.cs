using System;
using System.Runtime.ExceptionServices;

namespace MivoVio.SSA
{
	/// <summary>	SSA acquisition engine interop. </summary>
	public class SSAAcqEngineInterop : IDisposable
    {
		/// <summary>	Initializes a new instance of the SSAAcqEngineInterop class. </summary>
        public SSAAcqEngineInterop()
        {
        }

		/// <summary>	Finalises an instance of the SSAAcqEngineInterop class. </summary>
        ~SSAAcqEngineInterop()
        {
            // Dispose(bool) is empty, so finalizing only keeps the standard dispose pattern in
            // place.
            this.Dispose(false);
        }

		/// <summary>	Disposes this object. </summary>
        public void Dispose()
        {
            this.Dispose(true);
            // Skips the finalizer once Dispose has run explicitly.
            GC.SuppressFinalize(this);
        }

		/// <summary>	Disposes of the resources (other than memory) used by the
		/// 			SSAAcqEngineInterop. </summary>
		/// <param name="disposing">	true to release both managed and unmanaged resources; false to
		/// 							release only unmanaged resources. </param>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool disposing)
        {
        }
    }
}
