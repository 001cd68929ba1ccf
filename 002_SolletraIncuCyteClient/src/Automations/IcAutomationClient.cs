/*
 * Drives one device's automation routes for one logged-in user. The constructor connects and logs
 * in through the connect services, keeps the server's version and builds the device client whose
 * request handler and user every later call uses. The object is usable only after construction
 * succeeds. Each automation action goes through the private Get and Post helpers, which prefix the
 * route, block on the handler's task and return the response's Data. Restart and vessel
 * documentation use other routes; documentation is mapped field by field between the standard web
 * service state types and the domain ones.
 */
using System;
using System.Linq;
using Solletra.IncuCyte.Activities.Connections;
using Solletra.IncuCyte.Automations;
using Solletra.IncuCyte.Automations.ConnectionProviders;
using Solletra.IncuCyte.Client.Activities.Connections;
using Solletra.IncuCyte.Client.Services.Requests;
using Solletra.IncuCyte.Client.WebServices.Requests;
using Solletra.IncuCyte.Models.Devices;
using Solletra.IncuCyte.Models.Devices.PowerDowns;
using Solletra.IncuCyte.Models.Domain;
using Solletra.IncuCyte.Models.Domain.Analysis.Jobs.Tasks;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.WebServices.WebApiRequests.Automation;

namespace Solletra.IncuCyte.Client.Automations
{
    /// <summary>
    /// Logs one user in to a device and drives its api/Automation routes. Every failure the device
    /// reports is thrown as the device's own exception type where the client knows it.
    /// </summary>
    public class IcAutomationClient
    {
        /// <summary>
        /// Prefixed to every action by the helpers, so "OpenDrawer" is sent to
        /// "Automation/OpenDrawer".
        /// </summary>
        private const string AutomationRoute = "Automation/";

        /// <summary>
        /// Uses the default connect services; the four-argument constructor accepts any
        /// IIcAutomationClientConnectServices in their place.
        /// </summary>
        public IcAutomationClient(string deviceDescriptor, string userName, string userPassword)
            : this(deviceDescriptor, userName, userPassword, new IcAutomationClientConnectServices())
        {
        }

        public IcAutomationClient(string deviceDescriptor, string userName, string userPassword, IIcAutomationClientConnectServices connectServices)
        {
            SnAssert.NotNullOrWhiteSpace(deviceDescriptor, userName, userPassword);
            SnAssert.NotNull(connectServices);

            // The password is passed on only in its SnEncrypt form, which ConnectAndLogin receives
            // as userPasswordEncrypted.
            var connectState = connectServices.ConnectAndLogin(deviceDescriptor, userName, userPassword.SnEncrypt());
            // The connection provider reports every failure by throwing, so no state means a
            // failure it did not classify.
            if (connectState == null)
            {
                throw new AutomationIncuCyteConnectionProviderOutcomesException($"Connecting to {deviceDescriptor} as {userName} failed.");
            }

            // Taken from the login's state, whereas ClientVersion is read from the local assembly.
            ServerVersion = connectState.WebVersion;
            // Preferences and authorization info are passed as null; the default connect services
            // replace null preferences with an unloaded set.
            DeviceClient = connectServices.NewDeviceClient(deviceDescriptor, connectState.UserLogin.User, null, null);
        }

        public IncuCyteDeviceClient DeviceClient { get; private set; }

        public IncuCyteVersion ClientVersion
        {
            // A new version object is built on every read.
            get { return new IncuCyteVersion(IncuCyteClientAssemblyVersion.GetVersion()); }
        }

        public WebServiceVersion ServerVersion { get; private set; }

        /// <summary>
        /// Sent to the device by EnableAutomationMode, CreateVessel and BeginScan.
        /// </summary>
        private int UserID
        {
            get { return DeviceClient.User.ID; }
        }

        private WebApiRequestHandler Handler
        {
            get { return DeviceClient.RequestHandler; }
        }

        public bool GetIsAutomationModeEnabled()
        {
            // Posted with no body and answered with a bool.
            return Post<bool>("GetIsAutomationMode");
        }

        public void EnableAutomationMode()
        {
            // The user ID is the whole body, while DisableAutomationMode sends none.
            Post("EnableAutomationMode", UserID);
        }

        public void DisableAutomationMode()
        {
            Post("DisableAutomationMode");
        }

        public DrawerStatusTypeCode GetDrawerState()
        {
            return Get<DrawerStatusTypeCode>("GetDrawerState");
        }

        public void OpenDrawer()
        {
            Post("OpenDrawer");
        }

        public void CloseDrawer()
        {
            Post("CloseDrawer");
        }

        public IcDeviceStatus GetDeviceStatus()
        {
            return Get<IcDeviceStatus>("GetAutomationDeviceStatus");
        }

        /// <summary>
        /// Source IDs of 0 create a blank vessel.
        /// </summary>
        public int CreateVessel(string vesselName, int sourceVesselID, int sourceProcDefID)
        {
            // For example, CreateVessel("Plate A", 0, 0) asks for a blank vessel; the int the
            // device answers with is returned as is.
            return Post<int>("CreateVessel", new CreateVesselReqParams(vesselName, sourceVesselID, sourceProcDefID, UserID));
        }

        public int BeginScan(int vesselID)
        {
            return Post<int>("BeginScan", new BeginScanReqParams(vesselID, UserID));
        }

        public int GetScanCount(int vesselID)
        {
            // The vessel ID alone is the body.
            return Post<int>("GetScanCount", vesselID);
        }

        public DateTime GetAbsoluteScanTime(int vesselID, int scanIndex)
        {
            // Uses the same request shape as GetRelativeScanTime; only the route and the answer
            // type differ.
            return Post<DateTime>("GetAbsoluteScanTime", new GetScanTimeReqParams(vesselID, scanIndex));
        }

        public TimeSpan GetRelativeScanTime(int vesselID, int scanIndex)
        {
            return Post<TimeSpan>("GetRelativeScanTime", new GetScanTimeReqParams(vesselID, scanIndex));
        }

        public AlysJobTaskCompletionStatus GetScanConfluenceStatus(int vesselID, int scanIndex)
        {
            // The IDs go into the URL path, so vessel 7, scan 2 calls
            // Automation/GetScanConfluenceStatus/7/2.
            return Get<AlysJobTaskCompletionStatus>($"GetScanConfluenceStatus/{vesselID}/{scanIndex}");
        }

        /// <summary>
        /// The device answers with no values while the scan's analysis is incomplete.
        /// </summary>
        public IcConfluenceDataSet GetScanConfluence(int vesselID, int scanIndex)
        {
            var values = Get<IcConfluenceData[]>($"GetScanConfluence/{vesselID}/{scanIndex}");
            // A null answer becomes an empty set, so callers always get a set and never null.
            return new IcConfluenceDataSet(values ?? new IcConfluenceData[0]);
        }

        public void StopActivity()
        {
            Post("StopActivity");
        }

        /// <summary>
        /// Restarts the device through its power-down route; the device refuses while its activity
        /// blocks a power-down.
        /// </summary>
        public void RestartIncuCyte()
        {
            // Sent under the logged-in user's name with the restart mode.
            var request = new PowerDownRequest { UserName = DeviceClient.User.UserName, Mode = PowerDownModeCode.Restart };
            // The route lies outside AutomationRoute, so Handler is called directly rather than
            // through Post; the response is discarded once the post completes.
            Handler.PerformPost("device/reshut", request).GetAwaiter().GetResult();
        }

        public VesselDocumentation GetVesselDocumentation(int vesselID)
        {
            // A created vessel not yet scanned is no search vessel: its documentation comes with its
            // schedule vessel.
            var resp = new GetSearchVesselReq { DeviceDescriptor = DeviceClient.DeviceDescriptor }.Do(vesselID);
            // The search vessel is asked first. The schedule vessel is asked only when the first
            // Value is null, and a null Value there also leaves state null.
            var state = resp.Value != null ? resp.Value.VesselDocumentation
                : new GetOnDemandRescanScheduleVesselReq { DeviceDescriptor = DeviceClient.DeviceDescriptor }.Do(vesselID).Value?.Vessel.Documentation;
            // Reached when neither request yields documentation for the vessel.
            if (state == null)
                throw new Solletra.IncuCyte.Models.Domain.Vessels.Exceptions.VesselNotFoundException("Vessel ID=" + vesselID + " not found.");
            // Each field is copied into the domain state, and PlateMap stays null when the service
            // sent none.
            return new VesselDocumentation(new VesselDocumentationState
            {
                ID = state.ID,
                Label = state.Label,
                Notes = state.Notes,
                CellType = state.CellType,
                Passage = state.Passage,
                UserID = state.UserID,
                UserName = state.UserName,
                PlateMap = state.PlateMap == null ? null : new Solletra.IncuCyte.Models.Domain.PlateMaps.PlateMapState
                {
                    Bytes = state.PlateMap.Bytes,
                    Info = new Solletra.IncuCyte.Models.Domain.PlateMaps.PlateMapInfoState { ID = state.PlateMap.Info.ID, MapHash = state.PlateMap.Info.MapHash, MapHasCellType = state.PlateMap.Info.MapHasCellType }
                },
                Version = state.Version
            });
        }

        /// <summary>
        /// The device refuses the update when the vessel changed since baseline was read.
        /// </summary>
        public void UpdateVesselDocumentation(VesselDocumentation value, VesselDocumentation baseline)
        {
            // Value is the new content; baseline is the state the change was made against.
            SnAssert.NotNull(value, baseline);
            // Both documentations are converted to the standard service's state type before the
            // request is sent.
            new UpdateDocumentationReq { DeviceDescriptor = DeviceClient.DeviceDescriptor }
                .Do(ToServiceState(value), ToServiceState(baseline));
        }

        /// <summary>
        /// Reads the fields through the domain VesselDocumentationState and copies them into the
        /// standard web service types, the reverse of the mapping in GetVesselDocumentation.
        /// </summary>
        private static StandardWebServices.VesselDocumentationState ToServiceState(VesselDocumentation value)
        {
            var state = new VesselDocumentationState(value);
            return new StandardWebServices.VesselDocumentationState
            {
                ID = state.ID,
                Label = state.Label,
                Notes = state.Notes,
                CellType = state.CellType,
                Passage = state.Passage,
                UserID = state.UserID,
                UserName = state.UserName,
                PlateMap = state.PlateMap == null ? null : new StandardWebServices.PlateMapState
                {
                    Bytes = state.PlateMap.Bytes,
                    Info = new StandardWebServices.PlateMapInfoState { ID = state.PlateMap.Info.ID, MapHash = state.PlateMap.Info.MapHash, MapHasCellType = state.PlateMap.Info.MapHasCellType }
                },
                Version = state.Version
            };
        }

        private T Get<T>(string action)
        {
            // Blocks the calling thread on the handler's task and returns only Data.
            return Handler.PerformGetAll<T>(AutomationRoute + action).GetAwaiter().GetResult().Data;
        }

        /// <summary>An action the device answers with a plain WebResponse (no data).</summary>
        private void Post(string action, object body = null)
        {
            // Only completion is waited for; nothing from the response is returned.
            Handler.PerformPost(AutomationRoute + action, body).GetAwaiter().GetResult();
        }

        /// <summary>
        /// For actions that take no body but return a value.
        /// </summary>
        private T Post<T>(string action)
        {
            return Handler.PerformPost<T>(AutomationRoute + action).GetAwaiter().GetResult().Data;
        }

        private T Post<T>(string action, object body)
        {
            return Handler.PerformPost<T>(AutomationRoute + action, body).GetAwaiter().GetResult().Data;
        }
    }

    /// <summary>
    /// Connects through IncuCyteConnectionProvider, so every failed connect ends in the automation
    /// outcomes' exception.
    /// </summary>
    public class IcAutomationClientConnectServices : IIcAutomationClientConnectServices
    {
        /// <summary>
        /// New provider services and outcomes are made on every call, and the outcomes get the
        /// client version from those same services.
        /// </summary>
        public ConnectState ConnectAndLogin(string deviceDescriptor, string userName, string userPasswordEncrypted)
        {
            var services = new IncuCyteConnectionProviderServices();
            var outcomes = new AutomationIncuCyteConnectionProviderOutcomes(deviceDescriptor, userName, services.GetClientVersion());
            return new IncuCyteConnectionProvider(services, outcomes, deviceDescriptor, userName, userPasswordEncrypted).ConnectAndLogin();
        }

        public IncuCyteDeviceClient NewDeviceClient(string deviceDescriptor, UserState user, IncuCyteUserPreferences userPrefs, AuthorizationInfo authInfo)
        {
            // A session needs preferences; an automation client has none of its own, so it gets an
            // unloaded set.
            userPrefs = userPrefs ?? new IncuCyteUserPreferences(System.IO.Path.Combine(System.IO.Path.GetTempPath(), "IcAutomationClient.UserPrefs.xml"), skipLoad: true);
            // The user state is wrapped in a User, and the device URI is built from the
            // descriptor.
            return new IncuCyteDeviceClient(new IncuCyteDeviceUri(deviceDescriptor), new User(user), TimeSpan.Zero, userPrefs, authInfo);
        }
    }
}
