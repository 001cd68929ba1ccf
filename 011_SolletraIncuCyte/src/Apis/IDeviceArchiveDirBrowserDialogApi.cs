/*
 * Exposes only the session descriptor, for the archive directory browser dialog.
 */
namespace Solletra.IncuCyte.Apis
{
    public interface IDeviceArchiveDirBrowserDialogApi
    {
        string SessionDescriptor();
    }
}
