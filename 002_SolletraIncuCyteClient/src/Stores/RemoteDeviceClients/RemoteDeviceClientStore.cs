using System;
using Solletra.IncuCyte.Client.Services.Requests;
using Solletra.IncuCyte.Client.WebServices.Requests;
using Solletra.IO;

namespace Solletra.IncuCyte.Client.Stores.RemoteDeviceClients
{
    /// <summary>
    /// What the stores of one remote device share: the device, the session's token and how to
    /// renew it.
    /// </summary>
    public class RemoteDeviceClientStoreSet
    {
        public RemoteDeviceClientStoreSet(string deviceDescriptor, AuthorizationInfo authInfo, Func<AuthorizationInfo> tokenRetriever)
        {
            SnAssert.NotNullOrWhiteSpace(deviceDescriptor);
            DeviceDescriptor = deviceDescriptor;
            AuthInfo = authInfo;
            TokenRetriever = tokenRetriever;
        }

        public string DeviceDescriptor { get; private set; }

        public AuthorizationInfo AuthInfo { get; set; }

        public Func<AuthorizationInfo> TokenRetriever { get; private set; }
    }

    /// <summary>
    /// Base of the stores that read and write a remote device through its Web API routes.
    /// </summary>
    public abstract class RemoteDeviceClientStore
    {
        protected RemoteDeviceClientStore(RemoteDeviceClientStoreSet aStoreSet)
        {
            SnAssert.NotNull(aStoreSet);
            StoreSet = aStoreSet;
        }

        protected RemoteDeviceClientStoreSet StoreSet { get; private set; }

        protected TResult MakeWebApiRequest<TWebApiRequest, TResult>(object parm, WebApiRequestHandler.WebApiFormat format, int timeout)
            where TWebApiRequest : WebApiRequest, new()
        {
            return MakeWebApiRequest<TWebApiRequest, TResult>(parm, format, timeout, null);
        }

        /// <summary>
        /// Posts parm to the request's route where no reply is wanted.
        /// </summary>
        protected void MakeWebApiRequest<TWebApiRequest>(object parm, double timeout, RetrySpec retrySpec)
            where TWebApiRequest : WebApiRequest, new()
        {
            MakeWebApiRequest<TWebApiRequest, object>(parm, WebApiRequestHandler.WebApiFormat.Json, (int)timeout, retrySpec);
        }

        /// <summary>
        /// Posts parm to the request's route on the store set's device; a renewed token is kept for
        /// the next request.
        /// </summary>
        protected TResult MakeWebApiRequest<TWebApiRequest, TResult>(object parm, WebApiRequestHandler.WebApiFormat format, int timeout, RetrySpec retrySpec)
            where TWebApiRequest : WebApiRequest, new()
        {
            Func<AuthorizationInfo> tokenRetriever = null;
            if (StoreSet.TokenRetriever != null)
            {
                tokenRetriever = () => StoreSet.AuthInfo = StoreSet.TokenRetriever();
            }
            using (var req = new TWebApiRequest { DeviceDescriptor = StoreSet.DeviceDescriptor })
            {
                return req.Do<TResult>(StoreSet.AuthInfo, tokenRetriever, parm, timeout, format, retrySpec);
            }
        }
    }
}
