namespace Solletra.IncuCyte.Client.Mvvm.ViewModels.Main
{
    /// <summary>
    /// Connection details given on the program's command line as "device user password"; the
    /// connect dialog then connects without waiting for input.
    /// </summary>
    public class AutoConnectParams
    {
        public AutoConnectParams(string[] args)
        {
            if (args != null && args.Length == 3 && !string.IsNullOrWhiteSpace(args[0]) && !string.IsNullOrWhiteSpace(args[1]))
            {
                ServerName = args[0];
                UserName = args[1];
                Password = args[2] ?? string.Empty;
            }
        }

        public string ServerName { get; private set; }

        public string UserName { get; private set; }

        public string Password { get; private set; }

        public bool IsAutoConnect => ServerName != null;

        /// <summary>
        /// Forgets the details, the password with them, once the dialog has used them.
        /// </summary>
        public void Clear()
        {
            ServerName = null;
            UserName = null;
            Password = null;
        }
    }
}
