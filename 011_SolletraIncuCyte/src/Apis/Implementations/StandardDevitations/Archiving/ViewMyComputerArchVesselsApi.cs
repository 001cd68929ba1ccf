/*
 * Lists archives found under one base directory on this computer, using one ArchIO call with a
 * boolean flag for the two listings. It also hands out a management API that shares the same user
 * preferences. A static helper compares two such APIs by their base directory.
 */
using System;
using System.Collections.Generic;
using Solletra.IncuCyte.Models.Domain.Archiving;
using Solletra.IncuCyte.Models.Domain.Archiving.IO;

namespace Solletra.IncuCyte.Apis.Implementations.StandardDevitations.Archiving
{
    public class ViewMyComputerArchVesselsApi : IViewMyComputerArchVesselsApi
    {
        #region construction, disposal
        public ViewMyComputerArchVesselsApi(string aSearchFromBaseDir, IncuCyteUserPreferences aUserPrefs)
        {
            SearchFromBaseDir = aSearchFromBaseDir;
            _UserPrefs = aUserPrefs;
        }
        #endregion

        #region Public properties
        public string SearchFromBaseDir { get; private set; }
        #endregion

        #region functionality
        public IncuCyteUserPreferences UserPrefs()
        {
            return _UserPrefs;
        }
        /// <summary>
        /// The two listings differ only in the boolean passed to GetLocalArchMaps: false here, true
        /// in the demo listing. Both read from SearchFromBaseDir on each call.
        /// </summary>
        public IEnumerable<ArchMap> GetSearchFromBaseDirArchMaps()
        {
            var result = ArchIO.GetLocalArchMaps(SearchFromBaseDir, false);

            return result;
        }
        public IEnumerable<ArchMap> GetSearchFromBaseDirDemoMaps()
        {
            var result = ArchIO.GetLocalArchMaps(SearchFromBaseDir, true);

            return result;
        }        
        #endregion functionality

        #region other
        public static bool EqualSearchFromDirs(IViewMyComputerArchVesselsApi lhs, IViewMyComputerArchVesselsApi rhs)
        {
            // Two nulls are equal and one null is unequal. Otherwise the base directories are
            // compared ordinally ignoring case, so "C:\Arch" and "c:\arch" match, and two null
            // directories match too.
            bool lr0 = lhs == null;
            bool rr0 = rhs == null;

            if (lr0 && rr0)
            {
                return true;
            }
            if (lr0 && !rr0)
            {
                return false;
            }
            if (!lr0 && rr0)
            {
                return false;
            }

            return StringComparer.OrdinalIgnoreCase.Equals(lhs.SearchFromBaseDir, rhs.SearchFromBaseDir);
        }
        #endregion other

        #region manage to, using IncuCyte GUI
        private IncuCyteUserPreferences _UserPrefs;

        public IManageMyComputerAttachedArchiveApi ManageMyComputerAttachedArchiveApi()
        {
            // Each call builds a new management API with this object's preferences.
            return new ManageMyComputerAttachedArchiveApi(UserPrefs());
        }
        #endregion manage to, using IncuCyte GUI
    }
}
