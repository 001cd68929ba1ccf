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
        /// Device-attached archives are listed from the device; a local archive folder is not
        /// browsed from this view.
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

        [Command(false)]
        public void OpenLocalArchive(object archive) => OpenServerArchive(archive);

        [Command(false)]
        public void OpenLocalArchiveFromVessel(object vessel) => OpenServerVessel(vessel);
    }
}
