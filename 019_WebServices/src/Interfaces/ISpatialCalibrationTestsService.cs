namespace WebServices.Interfaces
{
    using DTO;
    using WebServices.IncuCyteWS.Standard;
    using System.Threading.Tasks;

    /// <summary>
    /// The interface to run the Spatial Calibrations and get their results.
    /// </summary>
    public interface ISpatialCalibrationTestsService
    {
        /// <summary>
        /// Executes the test to perform the Spatial Calibrations on a particular tray as an asynchronous operation.
        /// </summary>
        /// <param name="selectedTray">The tray to run the Spatial Calibration against</param>
        /// <param name="runConfirmTests">Parameter that determines if dependent tests (e.g. sparcity-dependent) should be run</param>
        /// <returns>Task that will be returned to the caller</returns>
        Task RunTest(DrawerPositionCode selectedTray, bool runConfirmTests);

        /// <summary>
        /// Gets the results of the Spatial Calibration on the Front Tray as an asynchronous operation.
        /// </summary>
        /// <returns>Task that will be returned to the caller containing the result</returns>
        Task<TestResultsDto> GetFrontResults();

        /// <summary>
        /// Gets the results of the Spatial Calibration on the Middle Tray as an asynchronous operation.
        /// </summary>
        /// <returns>Task that will be returned to the caller containing the result</returns>
        Task<TestResultsDto> GetMiddleResults();

        /// <summary>
        /// Gets the results of the Spatial Calibration on the Rear Tray as an asynchronous operation.
        /// </summary>
        /// <returns>Task that will be returned to the caller containing the result</returns>
        Task<TestResultsDto> GetRearResults();
    }
}
