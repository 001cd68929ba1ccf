namespace WebServices.Interfaces
{
    #region Using Statements
    using System.Threading.Tasks;

    using DTO;
    #endregion

    /// <summary>
    /// The Interface to get the System status.
    /// </summary>
    public interface ISystemStatusService
    {
        /// <summary>
        /// Gets whether the IncuCyte Dashboard Service is available as an asynchronous operation.
        /// </summary>
        /// <returns>Task returned to caller</returns>
        Task<bool> IsServiceAvailable();

        /// <summary>
        /// Gets whether the system is idle as an asynchronous operation.
        /// </summary>
        /// <returns>Task returned to caller</returns>
        Task<bool> IsSystemIdle();

        /// <summary>
        /// Gets whether the system can start an activity as an asynchronous operation.
        /// </summary>
        /// <returns>Task returned to caller</returns>
        Task<bool> CanStartActivity();

        /// <summary>
        /// Gets whether the system can start an optics reconfiguration as an asynchronous operation.
        /// </summary>
        /// <returns>Task returned to caller</returns>
        Task<bool> CanStartOpticsReconfiguration();

        /// <summary>
        /// Gets whether the Powerdown button can be enabled as an asynchronous operation.
        /// </summary>
        /// <returns>Task returned to caller</returns>
        Task<bool> GetPowerdownAvailability();

        /// <summary>
        /// Gets the IncuCyte device serial number and zoom model as an asynchronous operation.
        /// </summary>
        /// <returns>Task returned to caller</returns>
        Task<DeviceInformationDto> GetZoomInformation();

        /// <summary>
        /// Downloads the new APK as an asynchronous operation.
        /// </summary>
        /// <param name="apkName">The name of the APK</param>
        /// <param name="apkPath">The file path to save it on the android device</param>
        /// <returns>Task returned to caller</returns>
        Task DownloadNewApk(string apkPath, string apkName);

        /// <summary>
        /// Deletes the old APK as an asynchronous operation.
        /// </summary>
        /// <param name="apkName">The name of the APK to delete</param>
        /// <param name="apkPath">The path that the APK is saved on the android device</param>
        /// <returns>Task returned to caller</returns>
        Task<bool> DeleteOldApk(string apkPath, string apkName);

        /// <summary>
        /// Gets the Status results of the Optics test as an asynchronous operation.
        /// </summary>
        /// <returns>Task returned to caller</returns>
        Task<OpticsTestResults> GetStatusResultsOfOpticsTest();
    }
}
