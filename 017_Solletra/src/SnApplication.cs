using System.Windows.Forms;

namespace Solletra
{
    /// <summary>
    /// Paths of the running program (as System.Windows.Forms.Application gives them).
    /// </summary>
    public static class SnApplication
    {
        /// <summary>The program's data folder for this user on this machine.</summary>
        public static string LocalUserAppDataPath => Application.LocalUserAppDataPath;

        /// <summary>The program's data folder shared by all users.</summary>
        public static string CommonAppDataPath => Application.CommonAppDataPath;

        /// <summary>Full path of the program that started the process.</summary>
        public static string ExecutablePath => Application.ExecutablePath;
    }
}
