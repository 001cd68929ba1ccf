namespace WebServices.Interfaces
{
    using System.Threading.Tasks;
    using DTO;

    /// <summary>
    /// Defines the operations available to an Optics Test Service.
    /// </summary>
    public interface IOpticsTestService
    {
        /// <summary>
        /// Executes the Optics Test as an asynchronous operation.
        /// </summary>
        /// <returns>Task returned to caller</returns>
        Task RunTest();

        /// <summary>
        /// Gets the results of the OpticsTest as an asynchronous operation.
        /// </summary>
        /// <returns>Task returned to caller that contains the results</returns>
        Task<TestResultsDto> GetResults();
    }
}
