/*
 * Manages an archive attached to the device, addressed by a URI string: reading its ArchMap and
 * its size in bytes, deleting it, and fetching an error report, along with session, system and
 * user context.
 */
using System;
using Solletra.IncuCyte.Models.Domain.Archiving;
using Solletra.IncuCyte.Models.Domain.Users;

namespace Solletra.IncuCyte.Apis
{
    public interface IManageDeviceAttachedArchiveApi : ISessionIdentifierProvider
    {
        ArchMap GetDeviceAttachedArchMap(string archiveUri);
        void DeleteDeviceAttachedArchive(string archiveUri);
        Int64 GetDeviceAttachedArchiveSize_bytes(String archiveUri);
        User CurrentUser();
        String SessionDescriptor();
        String SystemIdentifier();
        /// <summary>
        /// Unlike the other archive calls, which take a URI, the error report is keyed by a
        /// directory string.
        /// </summary>
        String GetDeviceAttachedErrorReport(String archiveDir);
        IncuCyteUserPreferences UserPrefs();
    }
}
