/*
 * Posts the runConfirmTests flag to the front-panel API's CalibrationTests/RunAll path; RunTest's
 * task finishes when that post call finishes.
 */
using System.Threading.Tasks;
using Core;
using WebServices.Implementations.Utilities;
using WebServices.Interfaces;

namespace WebServices.Implementations
{
    public class AllTestsService : IAllTestsService
    {
        public async Task RunTest(bool runConfirmTests)
        {
            await HttpClientUtility.PostAndEnsureSuccessAsync(Constants.FrontPanelApiUrl + "CalibrationTests/RunAll", runConfirmTests, 30);
        }
    }
}
