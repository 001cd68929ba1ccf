/*
 * Holds the string tokens that Messenger sends and registrations share. A receiver gets only the
 * messages sent with the very same value. Top-level tokens cover updates shared across windows.
 * The Main group serves the connection and login flow and the Security group serves the user and
 * settings screens. Each nested group prefixes its values with its own name, so members with equal
 * names in different groups remain distinct tokens.
 */
namespace Solletra.IncuCyte.Client.Mvvm.ViewModels.Common
{
    /// <summary>
    /// Tokens that pair each Messenger send with its registered receivers.
    /// </summary>
    public static class MessageIdentifiers
    {
        /// <summary>
        /// Sent by the vessel information window after it saves an analysis definition's object
        /// names, with the definition itself as the message.
        /// </summary>
        public const string AnalysisDefinitionObjectNameUpdate = "AnalysisDefinitionObjectNameUpdate";
        public const string DeviceStatusUpdate = "DeviceStatusUpdate";
        public const string DeviceTimeUpdate = "DeviceTimeUpdate";
        public const string GraphSpecMetricUpdate = "GraphSpecMetricUpdate";
        public const string VesselPlateMapUpdate = "VesselPlateMapUpdate";
        /// <summary>
        /// Top-level values equal their member names and carry no prefix.
        /// </summary>
        public const string VesselViewMetricUpdate = "VesselViewMetricUpdate";

        /// <summary>
        /// Tokens for the startup flow: connection results, the wait indicator, initializing each
        /// login or open mode, and navigating between them.
        /// </summary>
        public static class Main
        {
            /// <summary>
            /// Values are "Main." followed by the member name. Code that uses a typed literal
            /// instead of the constant must match that string exactly, or its messages are never
            /// paired.
            /// </summary>
            public const string ClearPasswordField = "Main.ClearPasswordField";
            public const string ConnectFailed = "Main.ConnectFailed";
            public const string ConnectSuccess = "Main.ConnectSuccess";
            public const string HideWait = "Main.HideWait";
            public const string InitializeAutoConnect = "Main.InitializeAutoConnect";
            public const string InitializeConnectDevice = "Main.InitializeConnectDevice";
            public const string InitializeLogin = "Main.InitializeLogin";
            public const string InitializeLoginMixedMode = "Main.InitializeLoginMixedMode";
            public const string InitializeOpenArchive = "Main.InitializeOpenArchive";
            public const string InitializeOpenConnection = "Main.InitializeOpenConnection";
            public const string InitializeOpenDemo = "Main.InitializeOpenDemo";
            public const string NavigateToDeviceLogin = "Main.NavigateToDeviceLogin";
            public const string NavigateToMixedLogin = "Main.NavigateToMixedLogin";
            public const string NavigateToOpenConnection = "Main.NavigateToOpenConnection";
            public const string NavigateToWindowsAuth = "Main.NavigateToWindowsAuth";
            public const string ShowWait = "Main.ShowWait";
            public const string ShowWaitWithCancel = "Main.ShowWaitWithCancel";
        }

        /// <summary>
        /// Tokens for the user and settings screens: initializing and navigating to each user form,
        /// refreshing menus and lists, showing or hiding sub-menus, and the settings cycle.
        /// </summary>
        public static class Security
        {
            /// <summary>
            /// Values are "Security." followed by the member name, so they never collide with the
            /// Main tokens or the top-level ones.
            /// </summary>
            public const string CancelSettings = "Security.CancelSettings";
            public const string HideSettingsSubMenu = "Security.HideSettingsSubMenu";
            public const string HideUsersSubMenu = "Security.HideUsersSubMenu";
            public const string InitializeAddDomainUser = "Security.InitializeAddDomainUser";
            public const string InitializeAddUser = "Security.InitializeAddUser";
            public const string InitializeChangeUserPassword = "Security.InitializeChangeUserPassword";
            public const string InitializeEditDomainUser = "Security.InitializeEditDomainUser";
            public const string InitializeEditUser = "Security.InitializeEditUser";
            public const string InitializeSetting = "Security.InitializeSetting";
            public const string InitializeUserList = "Security.InitializeUserList";
            public const string IsChanged = "Security.IsChanged";
            public const string NavigateToAddDomainUser = "Security.NavigateToAddDomainUser";
            public const string NavigateToAddUser = "Security.NavigateToAddUser";
            public const string NavigateToChangeUserPassword = "Security.NavigateToChangeUserPassword";
            public const string NavigateToEditDomainUser = "Security.NavigateToEditDomainUser";
            public const string NavigateToEditUser = "Security.NavigateToEditUser";
            public const string NavigateToSettings = "Security.NavigateToSettings";
            public const string NavigateToUserList = "Security.NavigateToUserList";
            public const string RefreshMenu = "Security.RefreshMenu";
            public const string RefreshUserList = "Security.RefreshUserList";
            public const string SaveSettings = "Security.SaveSettings";
            public const string SettingsChanged = "Security.SettingsChanged";
            public const string SettingsSavedOrCanceled = "Security.SettingsSavedOrCanceled";
            public const string ShowSettingsSubMenu = "Security.ShowSettingsSubMenu";
            public const string ShowUsersSubMenu = "Security.ShowUsersSubMenu";
        }
    }
}
