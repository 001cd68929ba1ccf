/*
 * Serves the archives main view with the session type, current user and preferences, and accessors
 * for the archive vessels API and the device-attached archived vessels view.
 */
using Solletra.IncuCyte.Models.Domain.Users;

namespace Solletra.IncuCyte.Apis
{
    public interface IArchivesMainViewApi : ISessionIdentifierProvider
    {
        SessionType SessionType();
        User CurrentUser();
        IncuCyteUserPreferences UserPrefs();
        IArchiveVesselsApi ArchiveVesselsApi();
        IViewDeviceAttachedArchVesselsApi ViewDeviceAttachedArchVesselsApi();
    }
}
