/*
 * Stands in for the test runner: RunTest ignores its flag and completes after a two-second pause.
 */
using System.Threading;
using System.Threading.Tasks;
using WebServices.Interfaces;

namespace WebServices.Implementations.SimpleMoq
{
    public class AllTestsService : IAllTestsService
    {
        public Task RunTest(bool runConfirmTests)
        {
            return Task.Run(() => { Thread.Sleep(2000); });
        }
    }
}
