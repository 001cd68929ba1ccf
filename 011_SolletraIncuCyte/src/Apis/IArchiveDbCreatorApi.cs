/*
 * Exposes one member, the password string for the archive database.
 */
namespace Solletra.IncuCyte.Apis
{
    public interface IArchiveDbCreatorApi
    {
        string ArchiveDbPassword();
    }
}
