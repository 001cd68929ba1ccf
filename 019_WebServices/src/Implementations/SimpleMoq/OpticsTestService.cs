/*
 * Simulates the optics test: RunTest only waits one second, and GetResults waits two seconds, then
 * returns whatever TestResultHelper.GetRandomTestResultsForTurret builds.
 */
using System.Threading;
using System.Threading.Tasks;
using WebServices.DTO;
using WebServices.Interfaces;

namespace WebServices.Implementations.SimpleMoq
{
    public class OpticsTestService : IOpticsTestService
    {
        public Task<TestResultsDto> GetResults()
        {
            return Task.Run(() =>
            {
                Thread.Sleep(2000);

                return TestResultHelper.GetRandomTestResultsForTurret();
            });

        }

        public Task RunTest()
        {
            return Task.Run(() =>
            {
                Thread.Sleep(1000);
            });
        }
    }
}
