using System;
using Solletra.IncuCyte.Models.Domain.Users;


namespace Solletra.IncuCyte.Client.Mvvm.ViewModels.Common
{
    /// <summary>
    /// Message passed between the connect screens; the token in MessageIdentifiers.Main says what
    /// it asks for.
    /// </summary>
    public class ConnectMessage
    {
        public static readonly ConnectMessage Default = new ConnectMessage();
    }

    public class InitializeOpenConnectionConnectMessage : ConnectMessage
    {
        public IncuCyteUserPreferences UserPrefs { get; set; }
    }

    public class InitializeLoginConnectMessage : ConnectMessage
    {
        public IncuCyteUserPreferences UserPrefs { get; set; }

        public string SelectedServer { get; set; }
    }

    public class InitializeLoginMixedModeConnectMessage : InitializeLoginConnectMessage
    {
    }

    /// <summary>
    /// Asks the launch screen to connect to ServerName with the given credentials.
    /// </summary>
    public class InitializeConnectDeviceConnectMessage : ConnectMessage
    {
        public string ServerName { get; set; }

        public UserLoginTypeCode LoginTypeCode { get; set; }

        public string UserName { get; set; }

        public string Password { get; set; }
    }

    /// <summary>
    /// Fills the login page from the command line; Password is encrypted when IsEncrypted.
    /// </summary>
    public class InitializeAutoConnectConnectMessage : ConnectMessage
    {
        public string ServerName { get; set; }

        public string UserName { get; set; }

        public string Password { get; set; }

        public bool IsEncrypted { get; set; }
    }

    public class InitializeOpenDemoConnectMessage : ConnectMessage
    {
        public string ArchiveUri { get; set; }

        public string ServerName { get; set; }

        public string UserName { get; set; }

        public string Password { get; set; }
    }

    public class WaitConnectMessage : ConnectMessage
    {
        public string Text { get; set; }
    }

    public class WaitWithCancelConnectMessage : WaitConnectMessage
    {
        public Action OnCancel { get; set; }
    }
}
