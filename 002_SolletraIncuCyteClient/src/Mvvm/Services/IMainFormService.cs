/*
 * Main-window operations for the rest of the client: opening and closing sessions, an awaitable
 * device status refresh, exit, connection recovery, and dirty flags for schedule and security
 * edits, with a setter to ignore unsaved schedule changes.
 */
using System.Threading.Tasks;

namespace Solletra.IncuCyte.Client.Mvvm.Services
{
    public interface IMainFormService
    {
        Task RefreshDeviceStatus();
        void OpenSession();
        void CloseSession();

        void CloseBackstage();

        void ShowUserPreferences();

        void ExitApplication(bool forceClose);

        bool RecoverLostConnection();

        bool IsScheduleDirty { get; }

        void SetIgnoreUnsavedScheduleChanges(bool ignore);

        bool IsSecurityDirty { get; }

        IIncuCyteSession GetSession();
    }
}
