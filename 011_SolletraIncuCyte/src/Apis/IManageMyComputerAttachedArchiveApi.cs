/*
 * Counterpart for archives attached to the local computer that offers no delete or size call, only
 * an ArchMap by URI and the preferences.
 */
using Solletra.IncuCyte.Models.Domain;
using Solletra.IncuCyte.Models.Domain.Archiving;

namespace Solletra.IncuCyte.Apis
{
    public interface IManageMyComputerAttachedArchiveApi
    {
        ArchMap GetMyComputerAttachedArchMap(string archiveUri);
        IncuCyteUserPreferences UserPrefs();

    }
}
