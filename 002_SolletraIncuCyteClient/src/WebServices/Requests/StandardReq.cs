using System;
using Solletra.IncuCyte.Client.StandardWebServices;
using Solletra.Messaging.WebServices;

namespace Solletra.IncuCyte.Client.WebServices.Requests
{
    /// <summary>
    /// One call of the device's Standard service that has no request class of its own, run through
    /// RetryableDo like the others.
    /// </summary>
    public class StandardReq : WebServicesRequest
    {
        public StandardReq(string aDeviceDescriptor) : base(aDeviceDescriptor)
        {
        }

        public T Do<T>(Func<Standard, T> call) where T : IWebServicesResponse
        {
            return RetryableDo(() => call(Services));
        }

        /// <summary>
        /// A call answered in 011's own state types.
        /// </summary>
        public T DoStates<T>(Func<StandardStates, T> call) where T : IWebServicesResponse
        {
            return RetryableDo(() => call(StateServices));
        }
    }
}
