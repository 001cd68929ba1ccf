using System.Windows.Forms;

namespace Solletra.IncuCyte.Win.Mvvm.Services {

    /// <summary>
    /// Client service that provides access to application information
    /// </summary>
    public class WinFormsApplicationService : Client.Mvvm.Services.IApplicationService {

        /// <summary>
        /// Path to application executable
        /// </summary>
        public string ExecutablePath {
            // Full path of the running executable file, as given by Windows Forms.
            get { return Application.ExecutablePath; }
        }

        /// <summary>
        /// Gets application version in format: 
        /// [major version].[minor version][release candidate number].[build].[revision]
        /// </summary>
        public string ProductVersion {
            // Comes from the assembly's version attributes, read by Windows Forms.
            get { return Application.ProductVersion; }
        }
    }
}
