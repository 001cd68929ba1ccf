using System;
using System.Collections;
using System.Linq;
using DevExpress.Mvvm;
using DevExpress.Mvvm.DataAnnotations;
using Solletra.IncuCyte.Apis;
using Solletra.IncuCyte.Client.Mvvm.Services.Archive;
using Solletra.IncuCyte.Client.Mvvm.Services.Messaging;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.Common;
using Solletra.IncuCyte.Models.Domain.Archiving;
using Solletra.IncuCyte.Models.Domain.Archiving.IO;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.IncuCyte.Models.Domain.Vessels;

namespace Solletra.IncuCyte.Client.Mvvm.ViewModels.Main
{
    /// <summary>
    /// The archives attached to the device (main grid) and the vessels of the selected archive
    /// (detail grid), with their errors, size and deletion.
    /// </summary>
    public class ArchiveViewModel : IcViewModelBase
    {
        [BindableProperty(false)]
        public IViewDeviceAttachedArchVesselsApi Api { get; private set; }

        [BindableProperty(false)]
        public CustomGridWithDetailGridViewModel GridViewModel { get; set; }

        public virtual IEnumerable GridArchiveData { get; protected set; }

        public virtual IEnumerable GridVesselData { get; protected set; }

        public virtual ArchMap SelectedArchive { get; set; }

        public virtual object SelectedVessel { get; set; }

        /// <summary>
        /// Device-attached archives are listed from the device; local archives (or demos) from
        /// ArchiveFolder, and opening one hands the archive to the caller.
        /// </summary>
        public virtual bool IsLocalArchive { get; protected set; }

        public virtual bool AreBrowseItemsAvailable { get; protected set; }

        public virtual string ArchiveFolder { get; set; }

        [BindableProperty(false)]
        public bool ShowOnlyDemoArchives { get; private set; }

        [BindableProperty(false)]
        public User CurrentUser => Api?.CurrentUser();

        private ArchMap SelectedArchMap => SelectedArchive;

        private IArchiveViewService ArchiveViewService => this.GetService<IArchiveViewService>();

        private static IArchiveMessageService MessageService => DevExpress.Mvvm.ServiceContainer.Default.GetRequiredService<IArchiveMessageService>();

        [Command(false)]
        public void Initialize(IViewDeviceAttachedArchVesselsApi api)
        {
            Api = api;
            ArchiveViewService?.HideShowColor3Columns(api != null && api.GetIcModel().BuildType.Supports3ColorCube);
            Refresh();
        }

        private IncuCyteUserPreferences _prefs;
        private Action<IncuCyteArchive> _loadArchive;
        private bool _singleThreadedArchiveDemoAnalysis;

        /// <summary>
        /// Lists the local archives (or, with showOnlyDemo, the demos) found under directory; the
        /// archive the user opens is passed to loadArchive.
        /// </summary>
        [Command(false)]
        public void Initialize(IncuCyteUserPreferences prefs, string directory, Action<IncuCyteArchive> loadArchive,
            bool isLocalArchive, bool showOnlyDemo, bool singleThreadedArchiveDemoAnalysis)
        {
            _prefs = prefs;
            _loadArchive = loadArchive;
            _singleThreadedArchiveDemoAnalysis = singleThreadedArchiveDemoAnalysis;
            ShowOnlyDemoArchives = showOnlyDemo;
            IsLocalArchive = isLocalArchive;
            AreBrowseItemsAvailable = isLocalArchive;
            ArchiveFolder = directory;
        }

        protected void OnArchiveFolderChanged()
        {
            Refresh();
        }

        [Command(false)]
        public void ClearContext()
        {
            Api = null;
            SelectedArchive = null;
            SelectedVessel = null;
            GridArchiveData = null;
            GridVesselData = null;
        }

        [Command(false)]
        public void Refresh()
        {
            if (IsLocalArchive)
            {
                ArchMap[] localMaps = null;
                var localEx = ArchiveViewService.ShowArchivesProgress("Loading Archives...",
                    () => localMaps = string.IsNullOrEmpty(ArchiveFolder) ? new ArchMap[0] : ArchIO.GetLocalArchMaps(ArchiveFolder, ShowOnlyDemoArchives).ToArray());
                GridArchiveData = localMaps ?? new ArchMap[0];
                GridVesselData = ((ArchMap[])GridArchiveData).SelectMany(a => a.Vessels ?? new SearchVessel[0]).ToArray();
                return;
            }
            if (Api == null)
                return;

            ArchMap[] archMaps = null;
            var ex = ArchiveViewService.ShowArchivesProgress("Loading Archives...",
                () => archMaps = Api.GetDeviceAttachedArchMaps().ToArray());
            if (ex != null)
            {
                if (ex.IsWebExceptionTimeout())
                    MessageService.ViewDeviceAttachedArchivedVesselsTimeout(this);
                else
                    MessageService.ViewDeviceAttachedArchivedVesselsFailed(this, ex);
                return;
            }

            GridArchiveData = archMaps;
            GridVesselData = archMaps.SelectMany(a => a.Vessels ?? new SearchVessel[0]).ToArray();
        }

        /// <summary>
        /// The browse row is shown only while AreBrowseItemsAvailable; the chosen folder is kept in
        /// ArchiveFolder.
        /// </summary>
        public void SelectArchiveFolder()
        {
            var browser = this.GetService<Solletra.Mvvm.Services.ISnFolderBrowserService>();
            if (browser != null && browser.ShowDialog(this, ArchiveFolder))
                ArchiveFolder = browser.ResultPath;
        }

        protected void OnSelectedArchiveChanged()
        {
            var archMap = SelectedArchMap;
            if (archMap != null)
                GridVesselData = archMap.Vessels;
        }

        [Command(false)]
        public void ShowErrors(object archive)
        {
            var archMap = archive as ArchMap ?? SelectedArchMap;
            if (archMap == null)
                return;

            var report = Api.ManageDeviceAttachedArchiveApi().GetDeviceAttachedErrorReport(archMap.MapLocalArchiveUri);
            if (string.IsNullOrEmpty(report))
                MessageService.ArchiveHasNoErrors(this, archMap.ArchiveName);
            else
                MessageService.ArchiveHasErrors(this, archMap.ArchiveName, report);
        }

        [Command(false)]
        public void ShowArchiveSize(object archive)
        {
            var archMap = archive as ArchMap ?? SelectedArchMap;
            if (archMap == null)
                return;

            long bytes = 0;
            var ex = ArchiveViewService.ShowArchivesProgress("Getting Archive Size...",
                () => bytes = Api.ManageDeviceAttachedArchiveApi().GetDeviceAttachedArchiveSize_bytes(archMap.MapLocalArchiveUri));
            if (ex != null)
                MessageService.DeviceAttachedArchiveSizeEstFailed(this, ex);
            else
                MessageService.ShowArchiveSize_bytes(this, bytes);
        }

        [Command(false)]
        public void DeleteArchive(object archive)
        {
            var archMap = archive as ArchMap ?? SelectedArchMap;
            if (archMap == null || !MessageService.ConfirmDeleteDeviceAttachedArchive(this, archMap.MapLocalArchiveUri))
                return;

            var ex = ArchiveViewService.ShowArchivesProgress("Deleting Archive...",
                () => Api.ManageDeviceAttachedArchiveApi().DeleteDeviceAttachedArchive(archMap.MapLocalArchiveUri));
            if (ex != null)
            {
                if (ex.IsWebExceptionTimeout())
                    MessageService.ArchiveDeleteTakingTooLong(this);
                else
                    MessageService.DeleteSelectedArchiveFailed(this, archMap.MapLocalArchiveUri, ex);
            }

            Refresh();
        }

        /// <summary>
        /// Opening a device-attached archive shows its vessels in the detail grid; a local archive
        /// (never listed here) is the same row type.
        /// </summary>
        [Command(false)]
        public void OpenServerArchive(object archive)
        {
            SelectedArchive = archive as ArchMap;
        }

        [Command(false)]
        public void OpenServerVessel(object vessel)
        {
            SelectedVessel = vessel;
        }

        /// <summary>Opens the chosen local archive (or demo) and hands it to the caller.</summary>
        [Command(false)]
        public void OpenLocalArchive(object archive)
        {
            var archMap = archive as ArchMap ?? SelectedArchMap;
            if (archMap == null)
                return;

            IncuCyteArchive opened = null;
            var ex = ArchiveViewService.ShowArchivesProgress(ShowOnlyDemoArchives ? "Opening Demo..." : "Opening Archive...",
                () => opened = IncuCyteArchive.GetSingleton(new IncuCyteArchiveUri(archMap.MapLocalArchiveUri), _prefs,
                    new Models.Domain.FactoryFactory(), _singleThreadedArchiveDemoAnalysis));
            if (ex != null)
            {
                var sessionType = (archMap.IsDemo ? SessionTypeCode.Demo : SessionTypeCode.Archive).ToSessionType();
                if (ex is System.IO.IOException)
                    MessageService.OpenArchiveDemoSharingViolation(this, archMap.MapLocalArchiveUri, sessionType);
                else
                    MessageService.OpenArchiveDemoUnknownError(this, archMap.MapLocalArchiveUri, sessionType, ex);
                return;
            }
            _loadArchive?.Invoke(opened);
        }

        /// <summary>Opens the local archive that holds the chosen vessel.</summary>
        [Command(false)]
        public void OpenLocalArchiveFromVessel(object vessel)
        {
            var archMap = ((ArchMap[])GridArchiveData)?.FirstOrDefault(a => a.Vessels != null && a.Vessels.Contains(vessel as SearchVessel));
            OpenLocalArchive(archMap);
        }
    }
}
