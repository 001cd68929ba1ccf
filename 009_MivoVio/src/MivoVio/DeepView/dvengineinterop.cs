using System;
using SolletraLib.DeepView;
using Solletra.IncuCyte.Drawing.DeepView;
namespace MivoVio.DeepView
{
    public partial class DvEngineInterop:Solletra.IncuCyte.Drawing.DeepView.IDvEngine
    {
        unsafe DvTenderInterop* _tender;
        unsafe SolletraLib.DeepView.IDvEngine* _engine;

        /// <summary>
        /// Private alias for _this_delete.
        /// </summary>
        void Delete()
        {
            _this_delete();
        }


        /// <summary>
        /// Both branches make the same _this_delete call, so explicit disposal and Dispose(false)
        /// behave alike.
        /// </summary>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                _this_delete();
                // free unmanaged resources

            }
            else
            {
                _this_delete();
            }
        }

        // This code added to correctly implement the disposable pattern.
        public void Dispose()
        {
            // Do not change this code. Put cleanup code in Dispose(bool disposing) above.
            Dispose(true);
            // Skips finalization once Dispose has run.
            GC.SuppressFinalize(this);
        }
    }
}
