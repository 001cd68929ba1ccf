/*
 * Three login contracts. The first covers device queries by server name (ping, login modes, a
 * pre-2020C check) plus a console mode flag. The second moves focus between the user name and
 * password fields. The third does the login work itself, from field validation and Windows sign-in
 * to opening demo archives.
 */
using System;

namespace Solletra.IncuCyte.Client.Mvvm.Services.Main
{
    public interface IIncuCyteDeviceDataService
    {
        /// <summary>
        /// Ping the server at the specified IP address or identifier.
        /// </summary>
        /// <param name="serverName">The IP address or server identifier.</param>
        bool PingServer(string serverName);
        Solletra.IncuCyte.Models.Devices.DeviceLoginModes GetDeviceLoginModes(string serverName);
        bool IsDevicePre2020C(string serverDescriptor);
        bool IsConsoleMode();
    }
    
    public interface ILoginFocusService
    {
        void FocusUserName();
        void FocusPassword();
    }

    public interface ILoginService
    {
        /// <summary>
        /// userName and encryptedPassword are ref parameters, so validation may replace them in
        /// place; the unencrypted password comes in by value only.
        /// </summary>
        bool ValidateLoginFields(ref string userName, ref string encryptedPassword, string unencryptedPassword);
        void OpenDemoArchive(string serverName, String userName, String password, String passwordHash, IncuCyteUserPreferences userPrefs);
        IncuCyteArchive GetArchive( IncuCyteUserPreferences prefs, String directory );
        string GetArchiveDirectory(String startDirectory);
        bool ConnectWithWindows(out string userName, out string sidHash);
    }
}
