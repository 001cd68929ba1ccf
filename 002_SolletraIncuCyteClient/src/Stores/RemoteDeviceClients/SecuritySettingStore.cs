/*
 * Reads and writes the device controller's security settings through web API requests made with
 * the base store's MakeWebApiRequest. Each property getter sends its own request for one value, in
 * BSON format, with 120 as the limit argument and a null RetrySpec. Nothing is cached, so every
 * read goes to the device. SaveSetting writes all four values together in a single request.
 */
using Solletra.IncuCyte.Client.Services.Requests;
using Solletra.IncuCyte.Stores;
using Solletra.IncuCyte.WebServices;
using Solletra.IO;
using IncuCyteWebApiRequestsRoot = Solletra.IncuCyte.WebServices.WebApiRequests;
using IncuCyteClientWebApiRequestsRoot = Solletra.IncuCyte.Client.WebServices.Requests;

namespace Solletra.IncuCyte.Client.Stores.RemoteDeviceClients
{
    public class SecuritySettingStore : RemoteDeviceClientStore, ISecuritySettingStore
    {
        #region Constructors

        public SecuritySettingStore(RemoteDeviceClientStoreSet aStoreSet) : base(aStoreSet)
        { }

        #endregion

        #region Properties & Indexers

        /// <summary>
        /// InactivityTimer and AutoLogOffTimer come from separate requests, so reading both can mix
        /// values taken at different moments. The same holds for AllowWinAuth and RequireWinAuth.
        /// </summary>
        public int InactivityTimer
        {
            get
            {
                // The request takes no input, so the default of NullWebApiRequestParams fills the
                // parameter slot. The int type argument sets how the reply is read.
                return this.MakeWebApiRequest<IncuCyteClientWebApiRequestsRoot.SecuritySettings.GetInactivityTimerReq,
                                              int>(default(NullWebApiRequestParams),
                                                   WebApiRequestHandler.WebApiFormat.Bson,
                                                   120,(RetrySpec)null);
            }
        }

        public int AutoLogOffTimer
        {
            get
            {
                return this.MakeWebApiRequest<IncuCyteClientWebApiRequestsRoot.SecuritySettings.GetAutoLogOffTimerReq,
                                              int>(default(NullWebApiRequestParams),
                                                   WebApiRequestHandler.WebApiFormat.Bson,
                                                   120,(RetrySpec)null);
            }
        }

        public bool AllowWinAuth
        {
            get
            {
                return this.MakeWebApiRequest<IncuCyteClientWebApiRequestsRoot.SecuritySettings.GetAllowWinAuthReq,
                                              bool>(default(NullWebApiRequestParams),
                                                    WebApiRequestHandler.WebApiFormat.Bson,
                                                    120,(RetrySpec)null);
            }
        }

        public bool RequireWinAuth
        {
            get
            {
                return this.MakeWebApiRequest<IncuCyteClientWebApiRequestsRoot.SecuritySettings.GetRequireWinAuthReq,
                                              bool>(default(NullWebApiRequestParams),
                                                    WebApiRequestHandler.WebApiFormat.Bson,
                                                    120,(RetrySpec)null);
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Packs all four settings into one SaveSettingsReqParams, so a caller changing one setting
        /// still has to supply the other three, for example by first reading their current values
        /// from the getters.
        /// </summary>
        public void SaveSetting(int inactivityTimer, int autoLogOffTimer, bool allowWinAuth, bool requireWinAuth)
        {
            IncuCyteWebApiRequestsRoot.SecuritySettings.SaveSettingsReqParams lReqParams =
                new IncuCyteWebApiRequestsRoot.SecuritySettings.SaveSettingsReqParams(inactivityTimer,
                                                                                      autoLogOffTimer,
                                                                                      allowWinAuth,
                                                                                      requireWinAuth);

            // Unlike the getters, this overload names no response type or format, and it passes
            // the 120 limit as a double.
            MakeWebApiRequest<IncuCyteClientWebApiRequestsRoot.SecuritySettings.SaveSettingsReq
                             >(lReqParams, 120d, (RetrySpec)null);
        }

        #endregion
    }
}
