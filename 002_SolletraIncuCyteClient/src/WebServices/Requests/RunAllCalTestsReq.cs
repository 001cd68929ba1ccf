namespace Solletra.IncuCyte.Client.WebServices.Requests
{
    using System.Threading.Tasks;

    using Solletra.IncuCyte.Client.Services.Requests;

    /// <summary> Request to run the full set of calibration operations. </summary>
    public class RunAllCalTestsReq
    {
        /// <summary> Performs the  Do request operation. </summary>
        /// <param name="handler">
        ///     Request handler infra to perform the operation.
        /// </param>
        /// <param name="confirm">
        ///     True if this should be added to the readily retrieved historical logs.
        /// </param>
        public void Do(WebApiRequestHandler handler, bool confirm)
        {
            var route = "Diagnostics/RunAllCalTests";
            // The post runs on the thread pool and this call blocks until it completes. Waiting
            // off the caller's synchronization context avoids a deadlock on a UI thread. Failures
            // arrive wrapped in an AggregateException.
            Task.Run(async () => await handler.PerformPost(route, confirm)).Wait();
        }
    }
}
