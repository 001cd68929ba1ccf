/*
 * Defines two types: ArchiveStore, which answers archive-listing requests in an archive session,
 * and ArchiveStoreBase, which the archive stores derive from to reach the shared ArchiveStoreSet.
 * ArchiveStore returns no archive maps in a demo session and throws
 * IcNotExpectedFunctionalityException for every other request. ArchiveStoreBase narrows StoreSet
 * to ArchiveStoreSet and builds per-call repository sets on that set's archive directory.
 */
using System;
using System.Collections.Generic;
using Solletra.IncuCyte.IO;
using Solletra.IncuCyte.Models.Domain.Archiving;
using Solletra.IncuCyte.Repositories.Locals;

namespace Solletra.IncuCyte.Stores.Archives
{
    /// <summary>
    /// Store to manage archives.
    /// </summary>
    public class ArchiveStore : ArchiveStoreBase, IArchiveStore
    {

        #region "Construction"
        public ArchiveStore(ArchiveStoreSet aSet) : base(aSet)
        {
        }
        #endregion "Construction"

        #region "ArchiveStore"

        public IEnumerable<ArchMap> GetDeviceAttachedArchMaps()
        {
            if (StoreSet.SessionType.IsDemo)
            {
                return new ArchMap[] { };
            }
            throw new IcNotExpectedFunctionalityException();
        }

        /// <summary>
        /// Lookup, size, delete and error-report requests all throw, whatever URI or directory
        /// string they receive.
        /// </summary>
        public ArchMap GetDeviceAttachedArchMap(String deviceLocalArchiveUri)
        {
            throw new IcNotExpectedFunctionalityException();
        }

        public long GetDeviceAttachedArchiveSizeInBytes(String deviceLocalArchiveUri)
        {
            throw new IcNotExpectedFunctionalityException();
        }

        public void DeleteDeviceAttachedArchive(String deviceLocalArchiveUri)
        {
            throw new IcNotExpectedFunctionalityException();
        }

        public String GetDeviceAttachedErrorReport(String archiveDir)
        {
            throw new IcNotExpectedFunctionalityException();
        }

        #endregion "ArchiveStore"
    }

    /// <summary>
    /// Base class for archive stores.
    /// </summary>
    public class ArchiveStoreBase : SessionStoreBase
    {
        #region Con
        public ArchiveStoreBase(ArchiveStoreSet aSet) : base(aSet)
        { }
        #endregion

        #region Utlity
        public ArchiveStoreSet StoreSet
        {
            // The cast relies on SessionStoreBase returning the ArchiveStoreSet that the
            // constructor passed to it.
            get { return (ArchiveStoreSet)base.StoreSet; }
        }

        protected String ArchiveDir
        {
            get { return StoreSet.ArchiveDir; }
        }

        /// <summary>
        /// Each call returns a new ArchiveRepositorySet that the caller owns and must dispose, as
        /// the stores here do with using blocks.
        /// </summary>
        protected ArchiveRepositorySet CreateRepoSet() 
        {
            return new ArchiveRepositorySet(ArchiveDir);
        }

        /// <summary>
        /// Works like the overload above, but passes jobID, which may be null, on to the repository
        /// set.
        /// </summary>
        protected ArchiveRepositorySet CreateRepoSet(int? jobID)
        {
            return new ArchiveRepositorySet(ArchiveDir, jobID);
        }

        protected IcResUriMakerExtended UriMaker
        {
            get { return StoreSet.UriMaker; }
        }
        #endregion
    }
}
