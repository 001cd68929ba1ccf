/*
 * Lists archives in a master grid and the selected archive's vessels in a detail grid, in one of
 * two modes. In device mode, archives are read through the device API, which also provides their
 * errors, size and deletion. In local mode, a folder of this computer is scanned, and an opened
 * archive is handed on as a session. Either Initialize overload sets the mode; Refresh then loads
 * an ArchMap array behind a progress dialog, and SetGridData wraps each archive's vessels for the
 * grid. Selecting an archive fills the detail grid, and changing ArchiveFolder reloads the list.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using DevExpress.Mvvm;
using DevExpress.Mvvm.DataAnnotations;
using Solletra.IncuCyte.Apis;
using Solletra.IncuCyte.Client.Models.Domain;
using Solletra.IncuCyte.Client.Models.Vessels;
using Solletra.IncuCyte.Client.Mvvm.Services.Archive;
using Solletra.IncuCyte.Client.Mvvm.Services.Messaging;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.Common;
using Solletra.IncuCyte.Models.Data.Management.DBs.Updaters.Archives;
using Solletra.IncuCyte.Models.Domain;
using Solletra.IncuCyte.Models.Domain.Archiving;
using Solletra.IncuCyte.Models.Domain.Archiving.IO;
using Solletra.IncuCyte.Models.Domain.Archiving.Versioning;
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
        /// Device-attached archives are listed from the device; local ones from ArchiveFolder.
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

        /// <summary>
        /// Comes from the default service container rather than this view model's own services, so
        /// every instance uses the same message service.
        /// </summary>
        private static IArchiveMessageService MessageService => DevExpress.Mvvm.ServiceContainer.Default.GetRequiredService<IArchiveMessageService>();

        [Command(false)]
        public void Initialize(IViewDeviceAttachedArchVesselsApi api)
        {
            Api = api;
            // Columns for a third colour are shown only when the device build supports them; a
            // null api hides them.
            ArchiveViewService?.HideShowColor3Columns(api != null && api.GetIcModel().BuildType.Supports3ColorCube);
            // With a null api in device mode Refresh returns at once, so the grids keep whatever
            // they held.
            Refresh();
        }

        private IncuCyteUserPreferences _userPrefs;
        private Action<IncuCyteArchive> _loadArchive;
        private bool _singleThreadedArchiveDemoAnalysis;

        /// <summary>
        /// Local mode: the archives (or only the demos) found under a folder of this computer;
        /// opening one hands its session to loadArchive.
        /// </summary>
        [Command(false)]
        public void Initialize(IncuCyteUserPreferences prefs, string directory, Action<IncuCyteArchive> loadArchive,
            bool isLocalArchive, bool showOnlyDemo, bool singleThreadedArchiveDemoAnalysis)
        {
            _userPrefs = prefs;
            _loadArchive = loadArchive;
            _singleThreadedArchiveDemoAnalysis = singleThreadedArchiveDemoAnalysis;
            ShowOnlyDemoArchives = showOnlyDemo;
            IsLocalArchive = isLocalArchive;
            AreBrowseItemsAvailable = isLocalArchive;
            // Set last because the folder change triggers the first load through
            // OnArchiveFolderChanged, which needs the mode and demo flag already in place; setting
            // the same folder as before triggers no load.
            ArchiveFolder = directory;
        }

        protected void OnArchiveFolderChanged()
        {
            Refresh();
        }

        [Command(false)]
        public void ClearContext()
        {
            // Dropping the API makes a later device-mode Refresh do nothing until Initialize is
            // called again.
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
                RefreshLocal();
                return;
            }
            if (Api == null)
                return;

            ArchMap[] archMaps = null;
            // A non-null result is treated as a failed load, and then the grids are left as they
            // were.
            var ex = ArchiveViewService.ShowArchivesProgress("Loading Archives...",
                () => archMaps = Api.GetDeviceAttachedArchMaps().ToArray());
            if (ex != null)
            {
                // A timeout gets its own message without exception details; any other error is
                // shown together with the exception.
                if (ex.IsWebExceptionTimeout())
                    MessageService.ViewDeviceAttachedArchivedVesselsTimeout(this);
                else
                    MessageService.ViewDeviceAttachedArchivedVesselsFailed(this, ex);
                return;
            }

            SetGridData(archMaps);
        }

        /// <summary>The archives and, as each archive's Vessels, their rows under the grid's column names; the
        /// detail rows are the selected archive's vessels (OnSelectedArchiveChanged).</summary>
        private void SetGridData(ArchMap[] archMaps)
        {
            // Already wrapped vessels are kept, so reloading the same objects does not nest
            // wrappers, and a null list becomes empty. Each wrapper receives the archive's
            // HasErrors flag.
            foreach (var a in archMaps)
                a.Vessels = (a.Vessels ?? new SearchVessel[0]).Select(v => v as ArchiveGridVessel ?? new ArchiveGridVessel(v, a.HasErrors)).ToArray();
            // The detail grid is cleared because the new array replaces the archives its rows came
            // from.
            GridVesselData = null;
            GridArchiveData = archMaps;
        }

        private void RefreshLocal()
        {
            // Starts empty rather than null, so an unset folder clears both grids. The progress
            // result is ignored here, so a scan that throws leaves the array empty and shows no
            // message.
            ArchMap[] archMaps = new ArchMap[0];
            if (!string.IsNullOrEmpty(ArchiveFolder))
                ArchiveViewService.ShowArchivesProgress("Loading Archives...",
                    () => archMaps = ArchIO.GetLocalArchMaps(ArchiveFolder, ShowOnlyDemoArchives).ToArray());
            SetGridData(archMaps);
        }

        /// <summary>
        /// The browse row is shown only while AreBrowseItemsAvailable; the chosen folder is kept in
        /// ArchiveFolder.
        /// </summary>
        public void SelectArchiveFolder()
        {
            var browser = this.GetService<Solletra.Mvvm.Services.ISnFolderBrowserService>();
            // Cancelling the dialog, or having no browser service, leaves the folder unchanged; a
            // new folder reloads the list through OnArchiveFolderChanged.
            if (browser != null && browser.ShowDialog(this, ArchiveFolder))
                ArchiveFolder = browser.ResultPath;
        }

        protected void OnSelectedArchiveChanged()
        {
            // Deselecting an archive keeps the previous detail rows instead of clearing them.
            var archMap = SelectedArchMap;
            if (archMap != null)
                GridVesselData = archMap.Vessels;
        }

        [Command(false)]
        public void ShowErrors(object archive)
        {
            // The command parameter takes precedence and the selected archive is the fallback;
            // with neither, the command does nothing. The size and delete commands below pick
            // their archive the same way.
            var archMap = archive as ArchMap ?? SelectedArchMap;
            if (archMap == null)
                return;

            // Goes through the device API, so this needs device mode; a null or empty report
            // counts as no errors.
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

            // Assigned inside the progress action and shown only when no exception came back.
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
            // Nothing is deleted unless the user confirms for that archive's URI.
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

            // Reloads whether or not the delete reported an error, so the list reflects the
            // device's current archives.
            Refresh();
        }

        /// <summary>
        /// Opening a device-attached archive shows its vessels in the detail grid.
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

        /// <summary>
        /// An archive of an older version is updated first, with the user's consent; one that this
        /// program cannot update is refused.
        /// </summary>
        [Command(false)]
        public void OpenLocalArchive(object archive)
        {
            var archMap = archive as ArchMap ?? SelectedArchMap;
            if (archMap == null)
                return;

            var uri = new IncuCyteArchiveUri(archMap.MapLocalArchiveUri);
            var gui = new IncuCyteVersion(IncuCyteClientAssemblyVersion.GetVersion());
            // Weighs this program's version against the archive's web service version, its demo
            // flag and its folder to decide whether it opens as is, opens only after an update, or
            // cannot be opened.
            var connectable = IncuCyteVersion.ArchConnectable(gui, archMap.ArchiveName,
                new ArchiveWebServiceVersion(archMap.WebServiceVersion), archMap.IsDemo, new DirectoryInfo(uri.ArchiveDir));
            if (connectable.Value == ArchConnectResultValue.NotConnectableNotUpdatable)
            {
                MessageService.ArchiveNotConnectableNotUpdatable(this, connectable.Title, connectable.Text, connectable.Details);
                return;
            }
            // Applies only to the updatable case: it stops if the user declines or the update
            // progress returns false. Otherwise, including an archive that is already connectable,
            // opening continues.
            if (connectable.Value == ArchConnectResultValue.NotConnectableButUpdatable
                && (!MessageService.ArchiveNotConnectableButUpdatable(this, connectable.Title, connectable.Text)
                    || !ArchiveViewService.ShowArchiveUpdateProgress("Updating " + archMap.ArchiveName + "...", archMap.WebServiceVersion,
                        () => new ArchiveDbSetUpdater(uri.ArchiveDir).DoAllAbsentUpdates())))
                return;

            IncuCyteArchive session = null;
            // The session is created inside the progress dialog; a failure is reported as a demo
            // or an archive open error according to the archive's IsDemo flag.
            var ex = ArchiveViewService.ShowArchivesProgress("Opening " + archMap.ArchiveName + "...",
                () => session = IncuCyteArchive.GetSingleton(uri, _userPrefs, new FactoryFactory(), _singleThreadedArchiveDemoAnalysis));
            if (ex != null)
            {
                MessageService.OpenArchiveDemoUnknownError(this, uri.Value,
                    (archMap.IsDemo ? SessionTypeCode.Demo : SessionTypeCode.Archive).ToSessionType(), ex);
                return;
            }
            // The session goes to the callback from the local Initialize; without that callback it
            // is not used here.
            _loadArchive?.Invoke(session);
        }

        [Command(false)]
        public void OpenLocalArchiveFromVessel(object vessel)
        {
            // Finds the archive whose wrapped vessel list contains the row, comparing with the
            // vessels' Equals. When GridArchiveData is not an ArchMap array, or no archive
            // matches, null is passed, and OpenLocalArchive then falls back to the selected
            // archive.
            OpenLocalArchive((GridArchiveData as ArchMap[])?.FirstOrDefault(a => a.Vessels != null && a.Vessels.Contains(vessel)));
        }
    }
}
