/*
 * Broadcasts the device status to all clients whenever a status change is notified. It reads the
 * status through a short-lived device server and wraps either the result or the exception in a
 * response. The single lazily created instance subscribes in its constructor, so broadcasting
 * starts once Instance is first read.
 */
using Microsoft.AspNet.SignalR;
using Microsoft.AspNet.SignalR.Hubs;
using Solletra.IncuCyte.Hubs.Clients;
using Solletra.IncuCyte.Models.Data.Notifications;
using Solletra.IncuCyte.Models.Devices;
using Solletra.IncuCyte.Models.Services;
using System;

namespace Solletra.IncuCyte.Web.Hubs.Managers
{
    public class DeviceStatusHubManager : HubManager<DeviceStatusHub, IDeviceStatusHubClient>
    {
        private static readonly Lazy<DeviceStatusHubManager> _instance = new Lazy<DeviceStatusHubManager>(() => new DeviceStatusHubManager());

        private DeviceStatusHubManager()
        {
            DeviceStatusNotification.Instance.DeviceStatusChanged += OnDeviceStatusChanged;
        }

        public static DeviceStatusHubManager Instance
        {
            get { return _instance.Value; }
        }

        /// <summary>
        /// Public as well, so the same read serves direct queries and the broadcast path.
        /// </summary>
        public WebResponse<DeviceStatusState> GetCurrentDeviceStatus()
        {
            var response = new WebResponse<DeviceStatusState>();
            try
            {
                using (var device = Device())
                {
                    var status = device.DeviceStatuses.GetDeviceStatus();
                    response.Data = status;
                }   
            }
            catch (Exception ex)
            {
                // The exception is recorded in the response instead of being thrown, so callers
                // always get a response.
                response.Exception(ex);
            }
            return response;
        }

        private void OnDeviceStatusChanged(object sender, EventArgs e)
        {
            // Each change triggers a full fresh read rather than sending a delta.
            var response = GetCurrentDeviceStatus();
            Clients.All.NotifyDeviceStatusChanged(response);
        }
    }
}
