/*
 * Fetches a RaidStatusDto from the front-panel API's SystemStatus/RaidStatus path and silences the
 * Raid alarm with a null-content PUT.
 */
using System.Threading.Tasks;
using Core;
using WebServices.DTO;
using WebServices.Implementations.Utilities;
using WebServices.Interfaces;

namespace WebServices.Implementations
{
    public class RaidService : IRaidService
    {
        public async Task<RaidStatusDto> GetResults()
        {
            // Passes 45 where the other calls pass 30.
            return await HttpClientUtility.GetObjectFromServer<RaidStatusDto>(Constants.FrontPanelApiUrl + "SystemStatus/RaidStatus", 45);
        }

        public async Task SilenceAlarm()
        {
            await HttpClientUtility.PutAndEnsureSuccessAsync(Constants.FrontPanelApiUrl + "SystemTools/SilenceRaidAlarm", null, 30);
        }
    }
}
