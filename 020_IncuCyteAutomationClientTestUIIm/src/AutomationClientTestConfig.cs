/*
 * Holds the fake instrument state shared by the test client and ManualScanner: vessels by ID,
 * device status, drawer state and automation mode. It starts with no vessels, a closed drawer and
 * an idle device.
 */
using System.Collections.Generic;
using Solletra.IncuCyte.AutomationApi.Implementation;
using Solletra.IncuCyte.AutomationApi;

namespace IncuCyteAutomationClientTestUI.Implementations.ReferenceTest
{
    public class AutomationClientTestConfig
    {
        public AutomationClientTestConfig()
        {
            VesselByVesselID = new Dictionary<int, VesselTestConfig>();
            DrawerState = DrawerStateCode.Closed;
        }

        #region Fake Instrument State
        public Dictionary<int, VesselTestConfig> VesselByVesselID { get; private set; }
        public DeviceStatus DeviceStatus = new DeviceStatus { Activity = DeviceActivityCode.Idle, ActivityPercentComplete = null };
        public DrawerStateCode DrawerState { get; set; }
        /// <summary>
        /// Defaults to false, so guarded commands throw until EnableAutomationMode is called.
        /// </summary>
        public bool IsAutomationMode { get; set; }
        #endregion
    }
}
