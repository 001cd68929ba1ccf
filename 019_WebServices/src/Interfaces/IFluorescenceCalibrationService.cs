namespace WebServices.Interfaces
{
    using System.Threading.Tasks;
    using DTO;

    /// <summary>
    /// Defines the operations available to a Fluorescence Calibration Service.
    /// </summary>
    public interface IFluorescenceCalibrationService
    {
        /// <summary>
        /// Executes the Fluorescence Calibration Test as an asynchronous operation.
        /// </summary>
        /// <returns>Task returned to caller</returns>
        Task RunTest();

        /// <summary>
        /// Gets the results of the Fluorescence Calibration Test as an asynchronous operation.
        /// </summary>
        /// <returns>Task returned to caller that contains the results</returns>
        Task<TestResultsDto> GetResults();
    }
}
