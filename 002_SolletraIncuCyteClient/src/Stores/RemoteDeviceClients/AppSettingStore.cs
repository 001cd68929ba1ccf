using Solletra.IncuCyte.Client.Services.Requests;
using Solletra.IncuCyte.Models.Devices;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Stores;
using Solletra.IncuCyte.WebServices;
using Solletra.IO;
using IncuCyteWebApiRequestsRoot = Solletra.IncuCyte.WebServices.WebApiRequests;
using IncuCyteClientWebApiRequestsRoot = Solletra.IncuCyte.Client.WebServices.Requests;

namespace Solletra.IncuCyte.Client.Stores.RemoteDeviceClients
{
    /// <summary>
    /// Client-side view of the controller's application settings. Nothing is cached, so every
    /// property read makes a fresh web API call to the controller.
    /// </summary>
    public class AppSettingStore : RemoteDeviceClientStore, IAppSettingStore, IIcID
    {
        #region Constructors

        public AppSettingStore(RemoteDeviceClientStoreSet aStoreSet) : base(aStoreSet)
        { }

        #endregion

        #region Properties & Indexers

        public JobProcessorAppSettings JobProcessorAppSettings
        {
            get
            {
                // The controller replies with the request-params type itself, so the reply needs
                // its own deserialization before the two values can be used.
                IncuCyteWebApiRequestsRoot.AppSettings.JobProcessorAppSettingsReqParams lReqParams =
                    MakeWebApiRequest<IncuCyteClientWebApiRequestsRoot.AppSettings.GetJobProcessorAppSettingsReq,
                                      IncuCyteWebApiRequestsRoot.AppSettings.JobProcessorAppSettingsReqParams
                                     >(default(NullWebApiRequestParams),
                                       WebApiRequestHandler.WebApiFormat.Bson,
                                       120,
                                       (RetrySpec)null);

                // Only the seen-count limit and the sleep-after-load-exception value, in
                // milliseconds, are copied into the returned settings. A new instance is built on
                // every read, so callers who need a stable snapshot should keep one reference.
                return new JobProcessorAppSettings(lReqParams.JobProcessorTaskSeenCountLimit,
                                                   lReqParams.TaskProcessorSleepAfterLoadException_ms);
            }
        }

        public string SystemIdentifier
        {
            get
            {
                return this.MakeWebApiRequest<IncuCyteClientWebApiRequestsRoot.AppSettings.GetSystemIdentifierReq,
                                              string>(default(NullWebApiRequestParams),
                                                      WebApiRequestHandler.WebApiFormat.Bson,
                                                      120,(RetrySpec)null);
            }
        }

        /// <summary>
        /// ArchiveHardSizeLimit and ArchiveSoftSizeLimit come from separate calls, so comparing the
        /// two can mix values taken at different moments.
        /// </summary>
        public long ArchiveHardSizeLimit
        {
            get
            {
                return this.MakeWebApiRequest<IncuCyteClientWebApiRequestsRoot.AppSettings.GetArchiveHardSizeLimitReq,
                                              long>(default(NullWebApiRequestParams),
                                                    WebApiRequestHandler.WebApiFormat.Bson,
                                                    120,(RetrySpec)null);
            }
        }

        public long ArchiveSoftSizeLimit
        {
            get
            {
                return this.MakeWebApiRequest<IncuCyteClientWebApiRequestsRoot.AppSettings.GetArchiveSoftSizeLimitReq,
                                              long>(default(NullWebApiRequestParams),
                                                    WebApiRequestHandler.WebApiFormat.Bson,
                                                    120,(RetrySpec)null);
            }
        }

        /// <summary>
        /// ControllerMachineName and ControllerSerialNumber are read from the controller itself, so
        /// they describe the remote machine and not the one running this client.
        /// </summary>
        public string ControllerMachineName
        {
            get
            {
                return this.MakeWebApiRequest<IncuCyteClientWebApiRequestsRoot.AppSettings.GetControllerMachineNameReq,
                                              string>(default(NullWebApiRequestParams),
                                                      WebApiRequestHandler.WebApiFormat.Bson,
                                                      120,(RetrySpec)null);
            }
        }

        public string ControllerSerialNumber
        {
            get
            {
                return this.MakeWebApiRequest<IncuCyteClientWebApiRequestsRoot.AppSettings.GetControllerSerialNumberReq,
                                              string>(default(NullWebApiRequestParams),
                                                      WebApiRequestHandler.WebApiFormat.Bson,
                                                      120,(RetrySpec)null);
            }
        }

        public bool IsSolletraOwnedDevice
        {
            get
            {
                return this.MakeWebApiRequest<IncuCyteClientWebApiRequestsRoot.AppSettings.GetIsSolletraOwnedDeviceReq,
                                              bool>(default(NullWebApiRequestParams),
                                                    WebApiRequestHandler.WebApiFormat.Bson,
                                                    120,(RetrySpec)null);
            }
        }

        #endregion
    }
}
