namespace WebServices.Interfaces
{
    #region Using Statements
    using System.Threading.Tasks;

    
    using DTO;
    #endregion

    /// <summary>
    /// The interface for the System Tools Service Interface.
    /// </summary>
    public interface ISystemToolsService
    {
        /// <summary>
        /// Disenguages the Gantry Lock Pin as an asynchronous operation.
        /// </summary>
        /// <returns>Task returned to caller</returns>
        Task DisengageGantryLockPin();

        /// <summary>
        /// Shuts down the Control Computer as an asynchronous operation.
        /// </summary>
        /// <returns>Task returned to caller</returns>
        Task ShutDownController();

        /// <summary>
        /// Restarts the Control Computer as an asynchronous operation.
        /// </summary>
        /// <returns>Task returned to caller</returns>
        Task RestartController();

        /// <summary>
        /// Turns off the Heater, Humidity, and CO2 Generator as an asynchronous operation.
        /// </summary>
        /// <returns>Task returned to caller</returns>
        Task WarmupController();

        /// <summary>
        /// Detects the Filter Module as an asynchronous operation.
        /// </summary>
        /// <returns>Task returned to caller</returns>
        Task<DetectFilterModuleDto> DetectFilterModule();

        /// <summary>
        /// Signals the IncuCyteZ2 to run an Optics Check as an asynchronous operation.
        /// </summary>
        /// <returns>Task returned to caller</returns>
        Task<bool> SignalOpticsCheck();

        /// <summary>
        /// Resets the Filter Module of the device as an asynchronous operation.
        /// </summary>
        /// <returns>Task returned to caller</returns>
        Task<bool> ResetFilterModule();
    }
}
