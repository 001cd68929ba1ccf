namespace Solletra.IncuCyte.Stores
{
    /// <summary>
    /// The device's security settings: inactivity and log-off timers, Windows authentication.
    /// </summary>
    public interface ISecuritySettingStore
    {
        int InactivityTimer { get; }
        int AutoLogOffTimer { get; }
        bool AllowWinAuth { get; }
        bool RequireWinAuth { get; }
        void SaveSetting(int inactivityTimer, int autoLogOffTimer, bool allowWinAuth, bool requireWinAuth);
    }
}
