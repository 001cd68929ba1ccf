/*
 * Gets a DashboardDto from the front-panel API's Dashboard path and sends a PUT to
 * SystemTools/StopCurrentActivity.
 */
using System.Threading.Tasks;
using Core;
using WebServices.DTO;
using WebServices.Implementations.Utilities;
using WebServices.Interfaces;

namespace WebServices.Implementations
{
    public class DashboardService : IDashboardService
    {
        public async Task<DashboardDto> GetDeviceStatus()
        {
            return await HttpClientUtility.GetObjectFromServer<DashboardDto>(Constants.FrontPanelApiUrl + "Dashboard", 30);
        }

        public async Task StopCurrentActivity()
        {
            // Null goes in place of content, since the path alone names the action.
            await HttpClientUtility.PutAndEnsureSuccessAsync(Constants.FrontPanelApiUrl + "SystemTools/StopCurrentActivity", null, 30);
        }
    }
}
