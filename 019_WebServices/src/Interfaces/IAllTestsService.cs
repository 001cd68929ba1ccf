namespace WebServices.Interfaces
{
    using System;
    using System.Threading.Tasks;

    /// <summary>
    /// The interface for the "run all hardware tests" service layer.
    /// </summary>
    public interface IAllTestsService
    {
        /// <summary>
        /// Runs all available hardware tests as an asynchronous operation.
        /// </summary>
        /// <param name="runConfirmTests">Parameter that determines if dependent tests (e.g. sparcity-dependent) should be run</param>
        /// <returns>Task returned to caller</returns>
        Task RunTest(Boolean runConfirmTests);
    }
}
