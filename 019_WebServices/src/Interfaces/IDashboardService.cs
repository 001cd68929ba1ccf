namespace WebServices.Interfaces
{
    using System.Threading.Tasks;
    using WebServices.DTO;

    /// <summary>
    /// The base interface to get information displayed on the Dashboard.
    /// </summary>
    public interface IDashboardService
    {
        /// <summary>
        /// Gets the information displayed on the Dashbaord as an asynchronous operation.
        /// </summary>
        /// <returns>The task to be returned to the caller</returns>
        Task<DashboardDto> GetDeviceStatus();

        /// <summary>
        /// Stops current activity on the Dashbaord Page as an asynchronous operation.
        /// </summary>
        /// <returns>The task to be returned to the caller</returns>
        Task StopCurrentActivity();
    }
}
