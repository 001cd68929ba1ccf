using System;
using System.Runtime.ExceptionServices;

namespace MivoVio.Watermark
{
	/// <summary>	Watermark validation interop. </summary>
	public class WatermarkValidationInterop : IDisposable
    {
		/// <summary>	Initializes a new instance of the WatermarkValidationInterop class. </summary>
        public WatermarkValidationInterop()
        {
        }

        #region IDisposable Members

		/// <summary>	Finalises an instance of the WatermarkValidationInterop class. </summary>
        ~WatermarkValidationInterop()
        {
            // Dispose(bool) is empty, so the finalizer only keeps the standard dispose pattern in
            // place.
            Dispose(false);
        }

		/// <summary>	Disposes this object. </summary>
		public void Dispose()
        {
            Dispose(true);
            // Skips the finalizer once Dispose has been called explicitly.
            GC.SuppressFinalize(this);
        }

		/// <summary>	Disposes of the resources (other than memory) used by this object. </summary>
		/// <param name="disposing">	true to release both managed and unmanaged resources; false to
		/// 							release only unmanaged resources. </param>
		[HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool disposing)
        {
        }

        #endregion

    }
}
