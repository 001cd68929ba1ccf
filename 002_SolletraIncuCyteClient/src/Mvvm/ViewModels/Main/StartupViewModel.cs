/*
 * Shows the start screen's task buttons and passes the chosen task on through a callback.
 * Initialize stores the callback and sets the permission flags that decide which buttons are
 * shown. Each button method sends its own module to the callback. Before Initialize the callback
 * is null, so pressing a button does nothing.
 */
using System;
using DevExpress.Mvvm.DataAnnotations;
using Solletra.IncuCyte.Client.Models.Main;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.Common;
using Solletra.IncuCyte.Models.Domain.Users;

namespace Solletra.IncuCyte.Client.Mvvm.ViewModels.Main
{
    /// <summary>
    /// The start screen after connecting to a device: one button per main task, shown as the
    /// user's permission level allows; choosing one hands the task to the main window.
    /// </summary>
    public class StartupViewModel : IcViewModelBase
    {
        private Action<StartupModule> _selectTask;

        public virtual bool HasSchedulePermission { get; protected set; }

        public virtual bool HasManagePermission { get; protected set; }

        public virtual bool HasDevicePermission { get; protected set; }

        [Command(false)]
        public void Initialize(Action<StartupModule> selectTask, UserPermissionLevel permissionLevel, bool canScheduleScans)
        {
            _selectTask = selectTask;
            HasSchedulePermission = canScheduleScans;
            // A null permission level hides both the manage and device buttons. The schedule
            // button depends only on canScheduleScans.
            HasManagePermission = permissionLevel != null && permissionLevel.GetsAnyManageView;
            HasDevicePermission = permissionLevel != null && permissionLevel.GetsAnyDeviceView;
        }

        public void View() => Select(StartupModule.View);

        public void Schedule() => Select(StartupModule.Schedule);

        public void Manage() => Select(StartupModule.Manage);

        public void Device() => Select(StartupModule.Device);

        public void Archive() => Select(StartupModule.Archive);

        public void Status() => Select(StartupModule.Status);

        private void Select(StartupModule module)
        {
            _selectTask?.Invoke(module);
        }
    }
}
