/*
 * Reads and saves the security settings through the session's security-setting API: the inactivity
 * and auto log-off timers and the two Windows-authentication flags. It also reports whether the
 * session is a demo. Only IsDemoSession logs and rethrows exceptions; the other calls let them
 * pass straight to the caller.
 */
using System;
using Solletra.Log;

namespace Solletra.IncuCyte.Client.Mvvm.DataService.Security
{
    public class SettingDataService : DataServiceBase, Services.Security.ISettingDataService
    {
        public SettingDataService(IIncuCyteSession session) : base(session)
        {
        }

        public int AutoLogOffTimer()
        {
            return Api.SecuritySettingApi().AutoLogOffTimer();
        }

        public int InactivityTimer()
        {
            return Api.SecuritySettingApi().InactivityTimer();
        }

        public bool AllowWinAuth()
        {
            return Api.SecuritySettingApi().AllowWinAuth();
        }

        public bool RequireWinAuth()
        {
            return Api.SecuritySettingApi().RequireWinAuth();
        }

        public bool IsDemoSession()
        {
            try
            {
                return Api.SearchMainViewApi().UserApi().SessionType().IsDemo;
            }
            catch (Exception ex)
            {
                SnTrace.WriteLine(ex);
                GUILogger.Instance.WriteLog(ex);
                throw;
            }
        }

        /// <summary>
        /// All four values are sent in one call, so a caller changing one setting must pass the
        /// current values of the other three.
        /// </summary>
        public void SaveSettings(int inactivityTimer, int autoLogOffTimer, bool allowWinAuth, bool requireWinAuth)
        {
            Api.SecuritySettingApi().SaveSetting(inactivityTimer, autoLogOffTimer, allowWinAuth, requireWinAuth);
        }
    }
}
