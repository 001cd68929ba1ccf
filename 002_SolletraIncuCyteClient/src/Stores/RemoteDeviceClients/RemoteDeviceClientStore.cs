/*
 * Holds what every remote store of one device session needs and builds those stores, together with
 * the base class that sends Web API requests for them. The set keeps the device descriptor, the
 * current token, a way to renew it and the logged-in user. Each store getter creates its store on
 * the first call and returns that same instance afterwards. Every store is given the set itself,
 * so all of them share one token, user and cache. MakeWebApiRequest writes each renewed token back
 * into AuthInfo, and the next RequestHandler, built fresh on every read, carries it.
 */
using System;
using Solletra.IncuCyte.Client.Services.Requests;
using Solletra.IncuCyte.Client.WebServices.Requests;
using Solletra.IncuCyte.Models.Domain;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.IncuCyte.Stores;
using Solletra.IO;

namespace Solletra.IncuCyte.Client.Stores.RemoteDeviceClients
{
    /// <summary>
    /// What the stores of one remote device share: the device, the session's token and how to
    /// renew it. As a session's store set it serves the remote stores this client has; the others
    /// throw NotSupportedException.
    /// </summary>
    public class RemoteDeviceClientStoreSet : IStoreSet
    {
        /// <summary>
        /// Only the descriptor is checked. authInfo, tokenRetriever and currentUser may be null,
        /// and a zero clockDiff is used when none is given.
        /// </summary>
        public RemoteDeviceClientStoreSet(string deviceDescriptor, AuthorizationInfo authInfo, Func<AuthorizationInfo> tokenRetriever, User currentUser = null, TimeSpan clockDiff = default(TimeSpan))
        {
            SnAssert.NotNullOrWhiteSpace(deviceDescriptor);
            DeviceDescriptor = deviceDescriptor;
            AuthInfo = authInfo;
            TokenRetriever = tokenRetriever;
            CurrentUser = currentUser;
            ClockDiff = clockDiff;
        }

        /// <summary>
        /// The device's clock less this machine's when the session was opened.
        /// </summary>
        public TimeSpan ClockDiff { get; private set; }

        /// <summary>
        /// A new handler on every read, built from AuthInfo as it stands at that moment, so a token
        /// renewed since the last read is picked up.
        /// </summary>
        public WebApiRequestHandler RequestHandler
        {
            get { return new WebApiRequestHandler(DeviceDescriptor, AuthInfo); }
        }

        /// <summary>
        /// Created on the first read of Cache and then shared by every store of the set.
        /// </summary>
        private SessionCache _cache;

        /// <summary>
        /// The latest status update of the device, as every session keeps it.
        /// </summary>
        public SessionCache Cache
        {
            // The cache gets its update pair from this set's status store, keyed by thumbprint.
            // The cast holds because DeviceStatuses only ever returns the DeviceStatusStore built
            // below.
            get { return _cache ?? (_cache = new SessionCache(thumbprint => ((DeviceStatusStore)DeviceStatuses()).GetDeviceStatusUpdatePair(thumbprint))); }
        }

        /// <summary>
        /// The user the session logged in as; the users store hands it out as its Current.
        /// </summary>
        public User CurrentUser { get; private set; }

        public string DeviceDescriptor { get; private set; }

        /// <summary>
        /// Settable so that the renewal in MakeWebApiRequest can replace the token for all stores
        /// of the set at once.
        /// </summary>
        public AuthorizationInfo AuthInfo { get; set; }

        /// <summary>
        /// When null, requests made through MakeWebApiRequest are sent without a way to renew the
        /// token.
        /// </summary>
        public Func<AuthorizationInfo> TokenRetriever { get; private set; }

        /// <summary>
        /// The device descriptor also serves as the session descriptor, so one set stands for one
        /// device session.
        /// </summary>
        string IStoreSet.SessionDescriptor
        {
            get { return DeviceDescriptor; }
        }

        private AppSettingStore _appSettings;

        public IAppSettingStore AppSettings()
        {
            // Built on first use and then reused, the same pattern as the one-line getters below.
            if (_appSettings == null)
                _appSettings = new AppSettingStore(this);
            return _appSettings;
        }

        private SecuritySettingStore _securitySettings;
        /// <summary>
        /// Each getter uses ?? to create its store once and returns the kept instance afterwards.
        /// The store is given this set, so it shares the set's token, user and cache.
        /// </summary>
        public ISecuritySettingStore SecuritySettings() { return _securitySettings ?? (_securitySettings = new SecuritySettingStore(this)); }

        private DeviceStatusStore _deviceStatuses;
        public IDeviceStatusStore DeviceStatuses() { return _deviceStatuses ?? (_deviceStatuses = new DeviceStatusStore(this)); }
        private DeviceTemperatureStore _deviceTemperatures;
        public IDeviceTemperatureStore DeviceTemperatures() { return _deviceTemperatures ?? (_deviceTemperatures = new DeviceTemperatureStore(this)); }
        private FilterModuleStore _filterModules;
        public IFilterModuleStore FilterModules() { return _filterModules ?? (_filterModules = new FilterModuleStore(this)); }
        private ScheduleStore _schedules;
        public IScheduleStore Schedules() { return _schedules ?? (_schedules = new ScheduleStore(this)); }
        private VesselStore _vessels;
        public IVesselStore Vessels() { return _vessels ?? (_vessels = new VesselStore(this)); }
        private ReferenceDataStore _referenceData;
        public IReferenceDataStore ReferenceData() { return _referenceData ?? (_referenceData = new ReferenceDataStore(this)); }
        private UserStore _users;
        public IUserStore Users() { return _users ?? (_users = new UserStore(this)); }
        private PlateMapStore _plateMaps;
        public IPlateMapStore PlateMaps() { return _plateMaps ?? (_plateMaps = new PlateMapStore(this)); }
        private ProcDefImageStackStore _imageStacks;
        public IProcDefImageStackStore ImageStacks() { return _imageStacks ?? (_imageStacks = new ProcDefImageStackStore(this)); }
        private ProcDefStore _procDefs;
        public IProcDefStore ProcDefs() { return _procDefs ?? (_procDefs = new ProcDefStore(this)); }
        private ProcDefMetricStore _procDefMetrics;
        public IProcDefMetricStore ProcDefMetrics() { return _procDefMetrics ?? (_procDefMetrics = new ProcDefMetricStore(this)); }
        private ScanStore _scans;
        public IScanStore Scans() { return _scans ?? (_scans = new ScanStore(this)); }
        private ImageStore _images;
        public IImageStore Images() { return _images ?? (_images = new ImageStore(this)); }
        private ImageMarkStore _imageMarks;
        public IImageMarkStore ImageMarks() { return _imageMarks ?? (_imageMarks = new ImageMarkStore(this)); }
        private LicenseStore _licenses;
        public ILicenseStore Licenses() { return _licenses ?? (_licenses = new LicenseStore(this)); }
        private JobStore _jobs;
        public IJobStore Jobs() { return _jobs ?? (_jobs = new JobStore(this)); }
        private CustomPlotGroupStore _customPlotGroups;
        public ICustomPlotGroupStore CustomPlotGroups() { return _customPlotGroups ?? (_customPlotGroups = new CustomPlotGroupStore(this)); }
        private UpdateDatabaseStore _database;
        public IUpdateDatabaseStore Database() { return _database ?? (_database = new UpdateDatabaseStore(this)); }
        private DiagnosticsStore _diagnostics;
        public IDiagnosticsStore Diagnostics() { return _diagnostics ?? (_diagnostics = new DiagnosticsStore(this)); }
        private ArchiveJobStore _archivejobs;
        public IArchiveJobStore ArchiveJobs() { return _archivejobs ?? (_archivejobs = new ArchiveJobStore(this)); }
        private ArchiveStore _archives;
        public IArchiveStore Archives() { return _archives ?? (_archives = new ArchiveStore(this)); }
        private UtilityStore _utilities;
        public IUtilityStore Utilities() { return _utilities ?? (_utilities = new UtilityStore(this)); }
        private LogStore _logEntries;
        public ILogStore LogEntries() { return _logEntries ?? (_logEntries = new LogStore(this)); }
        private IScanVesselImageFactory _scanVesselImageFactory;
        /// <summary>
        /// Both image factories are built on first access from whatever FactoryFactory holds at
        /// that time, and are then kept. Setting FactoryFactory later leaves factories that are
        /// already built unchanged.
        /// </summary>
        public IScanVesselImageFactory ScanVesselImageFactory { get { return _scanVesselImageFactory ?? (_scanVesselImageFactory = FactoryFactory.CreateScanVesselImageFactory(Images())); } }
        private IJobImageFactory _jobImageFactory;
        public IJobImageFactory JobImageFactory { get { return _jobImageFactory ?? (_jobImageFactory = FactoryFactory.CreateJobImageFactory(Images())); } }
        private IFactoryFactory _factoryFactory;
        /// <summary>
        /// Falls back to the domain FactoryFactory when none has been set.
        /// </summary>
        public IFactoryFactory FactoryFactory { get { return _factoryFactory ?? (_factoryFactory = new Models.Domain.FactoryFactory()); } set { _factoryFactory = value; } }

        /// <summary>
        /// Returns the exception instead of throwing it, so callers write "throw
        /// StoreSet.NotBuilt(...)" and the throw stays visible where it happens. With descriptor
        /// "dev1" and member "VesselStore.GetFilteredScannedVessels", the message reads "dev1: this
        /// client has no remote VesselStore.GetFilteredScannedVessels."
        /// </summary>
        internal Exception NotBuilt(string member)
        {
            return new NotSupportedException(DeviceDescriptor + ": this client has no remote " + member + ".");
        }
    }

    /// <summary>
    /// Base of the stores that read and write a remote device through its Web API routes.
    /// </summary>
    public abstract class RemoteDeviceClientStore
    {
        /// <summary>
        /// Every subclass gets its set through here, and a null set fails the assertion.
        /// </summary>
        protected RemoteDeviceClientStore(RemoteDeviceClientStoreSet aStoreSet)
        {
            SnAssert.NotNull(aStoreSet);
            StoreSet = aStoreSet;
        }

        protected RemoteDeviceClientStoreSet StoreSet { get; private set; }

        protected TResult MakeWebApiRequest<TWebApiRequest, TResult>(object parm, WebApiRequestHandler.WebApiFormat format, int timeout)
            where TWebApiRequest : WebApiRequest, new()
        {
            // Forwards the call with a null retry spec.
            return MakeWebApiRequest<TWebApiRequest, TResult>(parm, format, timeout, null);
        }

        /// <summary>
        /// Posts parm to the request's route where no reply is wanted.
        /// </summary>
        protected void MakeWebApiRequest<TWebApiRequest>(object parm, double timeout, RetrySpec retrySpec)
            where TWebApiRequest : WebApiRequest, new()
        {
            // The int cast drops the timeout's fraction, so 2.9 becomes 2. The format is always
            // JSON, and the reply is read as object and then discarded.
            MakeWebApiRequest<TWebApiRequest, object>(parm, WebApiRequestHandler.WebApiFormat.Json, (int)timeout, retrySpec);
        }

        /// <summary>
        /// Posts parm to the request's route on the store set's device; a renewed token is kept for
        /// the next request.
        /// </summary>
        protected TResult MakeWebApiRequest<TWebApiRequest, TResult>(object parm, WebApiRequestHandler.WebApiFormat format, int timeout, RetrySpec retrySpec)
            where TWebApiRequest : WebApiRequest, new()
        {
            // Stays null when the set has no retriever, and the request then has no way to renew
            // its token.
            Func<AuthorizationInfo> tokenRetriever = null;
            if (StoreSet.TokenRetriever != null)
            {
                // The assignment inside the lambda stores each renewed token on the set before
                // handing it to the request, so later requests from any store start with the new
                // token.
                tokenRetriever = () => StoreSet.AuthInfo = StoreSet.TokenRetriever();
            }
            // Each request is a fresh disposable object bound to the set's device, and it is
            // disposed after its single call.
            using (var req = new TWebApiRequest { DeviceDescriptor = StoreSet.DeviceDescriptor })
            {
                // Sends the token the set holds at this moment; a renewal during the call replaces
                // it on the set through tokenRetriever.
                return req.Do<TResult>(StoreSet.AuthInfo, tokenRetriever, parm, timeout, format, retrySpec);
            }
        }
    }
}
