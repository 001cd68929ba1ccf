using System;
using System.Net;
using Solletra.Commands;
using Solletra.IncuCyte.Client.ArchiveJobWebServices;
using Solletra.IncuCyte.Client.DeviceArchiveWebServices;
using Solletra.IncuCyte.Client.LongOperationWebServices;
using Solletra.IncuCyte.Client.StandardWebServices;
using Solletra.IncuCyte.Models.Devices;
using Solletra.IO;
using Solletra.Messaging.WebServices;

namespace Solletra.IncuCyte.Client.WebServices.Requests
{
    /// <summary>
    /// Base of the SOAP request wrappers: each names the device, gets a fresh proxy for it and runs
    /// its one call through RetryableDo.
    /// </summary>
    public abstract class WebServicesRequest
    {
        protected WebServicesRequest()
        {
        }

        protected WebServicesRequest(string aDeviceDescriptor)
        {
            DeviceDescriptor = aDeviceDescriptor;
        }

        public string DeviceDescriptor { get; set; }

        /// <summary>
        /// Null means the library's default (SolletraConstants.RetrySpecDefault).
        /// </summary>
        public IReadOnlyRetrySpec RetrySpec { get; set; }

        /// <summary>
        /// The proxies' own default of 100 s unless a request asks for longer.
        /// </summary>
        public int Timeout_ms { get; set; } = 100000;

        protected void Use7MinTimeout()
        {
            Timeout_ms = IncuCyteConstants.Timeouts.WebClients.SevenMinutes_millisec;
        }

        protected void Use20MinClientTimeout()
        {
            Timeout_ms = IncuCyteConstants.Timeouts.WebClients.TwentyMinutes_millisec;
        }

        protected Standard Services
        {
            get { return Prepare(new Standard()); }
        }

        protected StandardStates StateServices
        {
            get { return Prepare(new StandardStates()); }
        }

        protected ArchiveJobWebServices.ArchiveJobs ArchiveJobServices
        {
            get { return Prepare(new ArchiveJobWebServices.ArchiveJobs()); }
        }

        protected DeviceArchives DeviceArchiveServices
        {
            get { return Prepare(new DeviceArchives()); }
        }

        protected LongOperations LongOperationServices
        {
            get { return Prepare(new LongOperations()); }
        }

        protected UtilityWebServices UtilityServices
        {
            get { return Prepare(new UtilityWebServices()); }
        }

        /// <summary>
        /// Runs the call until the device answers: a failure to reach it is tried again as
        /// RetrySpec allows, while an answer that reports a failure is thrown at once (as the
        /// device's own exception type where the client knows it).
        /// </summary>
        protected T RetryableDo<T>(Func<T> call) where T : IWebServicesResponse
        {
            var command = new WebServicesRequestCommand<T>(call, new IcWebServicesResponseSuccessAsserter(), GetType().Name + " on " + DeviceDescriptor);
            new WebServicesRetryingCommandExecuter(command, RetrySpec).Execute();
            return command.Response;
        }

        private TProxy Prepare<TProxy>(TProxy proxy) where TProxy : System.Web.Services.Protocols.SoapHttpClientProtocol
        {
            SnAssert.NotNullOrWhiteSpace(DeviceDescriptor);
            proxy.Credentials = CredentialCache.DefaultCredentials;
            proxy.Timeout = Timeout_ms;
            proxy.Url = IncuCyteDeviceUri.CorrectServiceUrl(proxy.Url, DeviceDescriptor);
            return proxy;
        }

        private class WebServicesRetryingCommandExecuter : SmartUriCmdRetryExec
        {
            public WebServicesRetryingCommandExecuter(ISnCommand command, IReadOnlyRetrySpec retrySpec)
                : base(command, retrySpec)
            {
            }

            protected override bool AbortRetries(Exception ex)
            {
                return !(ex is WebException) || base.AbortRetries(ex);
            }
        }
    }
}
