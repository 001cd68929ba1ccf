namespace WebServices.Interfaces
{
    #region Using Statements
    using System.Threading.Tasks;

    
    using DTO;
    #endregion

    /// <summary>
    /// Defines the operations available to the RAID Alarm Service.
    /// </summary>
    public interface IRaidService
    {
        /// <summary>
        /// Gets the RAID Alarm status as an asynchronous operation.
        /// </summary>
        /// <returns>Task returned to caller</returns>
        Task<RaidStatusDto> GetResults();

        /// <summary>
        /// Silence the RAID Alarm as an asynchronous operation.
        /// </summary>
        /// <returns>Task returned to caller</returns>
        Task SilenceAlarm();
    }
}
