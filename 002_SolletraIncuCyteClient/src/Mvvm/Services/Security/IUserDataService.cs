using System.Collections.Generic;
using Solletra.IncuCyte.Models.Domain.Users;

namespace Solletra.IncuCyte.Client.Mvvm.Services.Security
{
    /// <summary>
    /// The users of the connected session, as the security pages list and change them.
    /// </summary>
    public interface IUserDataService
    {
        List<string> RetrievePermissionLevels();

        List<UserGridItem> RetrieveUsers();

        void AddUser(string userName, string password, string permissionLevel, bool isActive, string sID, UserLoginTypeCode userLoginTypeID);

        void UpdateUser(int userID, string permissionLevel, bool isActive);

        void UpdateUserPassword(int userID, string password);

        bool IsDemoSession();
    }

    /// <summary>
    /// The session's security settings: inactivity and automatic log-off timers and Windows
    /// authentication.
    /// </summary>
    public interface ISettingDataService
    {
        int AutoLogOffTimer();

        int InactivityTimer();

        bool AllowWinAuth();

        bool RequireWinAuth();

        bool IsDemoSession();

        void SaveSettings(int inactivityTimer, int autoLogOffTimer, bool allowWinAuth, bool requireWinAuth);
    }
}
