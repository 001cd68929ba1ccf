namespace Solletra.IncuCyte.Apis
{
    /// <summary>
    /// The device's security settings as the security screens read and save them.
    /// </summary>
    public interface ISecuritySettingApi
    {
        int InactivityTimer();
        int AutoLogOffTimer();
        bool AllowWinAuth();
        bool RequireWinAuth();
        void SaveSetting(int inactivityTimer, int autoLogOffTimer, bool allowWinAuth, bool requireWinAuth);
    }
}
