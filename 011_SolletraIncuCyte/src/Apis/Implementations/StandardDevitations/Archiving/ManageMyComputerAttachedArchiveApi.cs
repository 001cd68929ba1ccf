/*
 * Serves a local archive management view: it keeps the user preferences given at construction and
 * reads the map of a given archive URI through ArchIO.GetLocalArchMap.
 */
using Solletra.IncuCyte.Models.Domain.Archiving;
using Solletra.IncuCyte.Models.Domain.Archiving.IO;

namespace Solletra.IncuCyte.Apis.Implementations.StandardDevitations.Archiving
{
    public class ManageMyComputerAttachedArchiveApi : IManageMyComputerAttachedArchiveApi
    {
        #region construction, disposal
        public ManageMyComputerAttachedArchiveApi(IncuCyteUserPreferences uPrefs)
        {
            _UserPrefs = uPrefs;
        }
        #endregion

        #region functionality
        #region implement IManageMyComputerAttachedArchiveApi
        public IncuCyteUserPreferences UserPrefs()
        {
            return _UserPrefs;
        }
        private IncuCyteUserPreferences _UserPrefs;

        public ArchMap GetMyComputerAttachedArchMap(string archiveUri)
        {
            // A new map is read from ArchIO on every call; nothing is cached here.
            var result = ArchIO.GetLocalArchMap(archiveUri);

            return result;
        }
        #endregion implement IManageMyComputerAttachedArchiveApi
        #endregion functionality
    }
}
