namespace Solletra.IncuCyte.Models.Devices
{
    using Solletra.IncuCyte.Models.Domain;
    using Solletra.IncuCyte.Models.Domain.Users;

    /// <summary>
    /// Snapshot of the device state that is returned when a client connects, covering version,
    /// login, ownership, activity, error and licensing.
    /// </summary>
    public class ConnectState
    {
        /// <summary>
        /// Gets or sets the web service version.
        /// </summary>
        public WebServiceVersion WebVersion { get; set; }

        /// <summary>
        /// Gets or sets the UserLoginState.
        /// </summary>
        public UserLoginState UserLogin { get; set; }

        /// <summary>
        /// Gets or sets the IncuCyteVersion.
        /// </summary>
        public IncuCyteVersion MinimumGuiVersion { get; set; }

        /// <summary>
        /// Gets or sets whether this IncuCyte is owned by Solletra.
        /// </summary>
        public bool IsSolletraOwned { get; set; }

        /// <summary>
        /// Gets or sets the UNC network path (if configured) in the form of
        /// \\{InstallerNetworkPath}\Installer\
        /// </summary>
        public string InstallerNetworkPath { get; set; }

        /// <summary>
        /// Gets or sets the DeviceActivityTypeCode.
        /// </summary>
        public DeviceActivityTypeCode CurrentDeviceActivity { get; set; }

        /// <summary>
        /// Gets or sets the DeviceCriticalErrorState.
        /// </summary>
        public DeviceCriticalErrorState DeviceErrorState { get; set; }

        /// <summary>
        /// Gets or sets the BuildTypeID.
        /// </summary>
        public int BuildTypeID { get; set; }

        /// <summary>
        /// Returns true if IQ License Monitor is running and licensing is valid.
        /// </summary>
        public bool IsLicensingValid { get; set; }
    }
}
