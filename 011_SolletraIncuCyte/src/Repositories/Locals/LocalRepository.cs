/*
 * Base class for local repositories. It keeps one LocalRepositorySet and exposes its main, job and
 * archive database contexts, type converters, table wraps, path maker, special IO and OS through
 * protected shortcuts. Each shortcut reads through RepositorySet on every access, so assigning a
 * new set redirects all of them at once. Subclasses also get checked narrowing conversions, SQL CE
 * connection opening and a helper that writes bytes to a local URI.
 */
using System;
using System.Data.SqlServerCe;
using System.IO;

using Solletra.IncuCyte.IO;
using Solletra.IncuCyte.Models.Data;
using Solletra.IncuCyte.Models.Data.EntityFramework;
using Solletra.IncuCyte.Models.Data.EntityFramework.TableWraps;
using Solletra.IncuCyte.Models.Data.JobEntityFramework;
using Solletra.IncuCyte.Models.Data.JobEntityFramework.TableWraps;
using Solletra.IncuCyte.Models.Data.LinqToSql.Archiving;
using Solletra.IncuCyte.Models.Data.PreEntityFramework;
using Solletra.IncuCyte.Models.Devices;


namespace Solletra.IncuCyte.Repositories.Locals {




    public abstract class LocalRepository {



        // System.Data.SqlTypes.SqlDateTime min is 1753 01 01 for some reason, and we just don't want that:
        public static readonly DateTime DateTimeMinValue = new DateTime(1754, 1, 1);
        /// <summary>
        /// SqlDateTime allows dates back to 1753, but SQL Server smalldatetime starts at
        /// 1900-01-01, so this floor is needed for smalldatetime columns.
        /// </summary>
        public static readonly DateTime SmallDateTimeMinValue = new DateTime(1900, 1, 1);


        public static readonly DateTime AddNewAlysJobFastReleaseLockTempDeletedAtDateTime =
            new DateTime(2006, 2, 3);



        #region static


        #endregion


        #region localAttributes

        /// <summary>
        /// The backing field is publicly settable through RepositorySet, so the set a repository
        /// works against can be swapped after construction.
        /// </summary>
        private LocalRepositorySet __RepositorySet__;
        public LocalRepositorySet RepositorySet { 
            get { return __RepositorySet__; }
            set { __RepositorySet__ = value; }
        }

        #endregion


        /// <summary>
        /// The set is checked with SnAssert.NotNull before it is stored, because every shortcut
        /// below dereferences RepositorySet.
        /// </summary>
        public LocalRepository(LocalRepositorySet aRepository) {
            SnAssert.NotNull(aRepository);
            RepositorySet = aRepository;
        }

        /// <summary>
        /// Every database shortcut below goes through this context, so they all follow the current
        /// RepositorySet.
        /// </summary>
        protected DbContext DbContext { get { return RepositorySet.DbContext; } }

        protected IncuCyteDbDataContext MainEntityDB { get { return DbContext.MainDbContext.DB; } }
        protected PreEntityFrameworkDataContext MainPreEntityDB { get { return DbContext.MainDbContext.MainPreEntityFrameworkDB; } }
        protected IncuCyteDbTypeConverter IcDbTypeConverter { get { return DbContext.MainDbContext.TypeConverter; } }
        protected IncuCyteDbTableWrapSet IcDbTableWraps { get { return DbContext.MainDbContext.TableWraps; } }

        protected JobDbDataContext JobEntityDB { get { return DbContext.JobDbContext.DB; } }
        protected JobDbTypeConverter JDbTypeConverter { get { return DbContext.JobDbContext.TypeConverter; } }
        protected JobDbTableWrapSet JDbTableWraps { get { return DbContext.JobDbContext.TableWraps; } }

        protected ArchiveJobDBDataContext ArchJobEntityDB { get { return DbContext.ArchiveJobDbContext.DB; } }
        protected ArchiveJobDbTypeConverter ArchJDbTypeConverter { get { return DbContext.ArchiveJobDbContext.TypeConverter; } }
        protected ArchiveJobDbTableWrapSet ArchJDbTableWraps { get { return DbContext.ArchiveJobDbContext.ArchJDbTableWraps; } }


        protected RepositorySetUtils Utils { get { return RepositorySet.Utils; } }
        protected IcResUriMakerExtended ResUriMaker { get { return RepositorySet.ResUriMaker; } }
        protected SpecialIO SIO { get { return RepositorySet.SpecialIO; } }
        protected DeviceOS OS { get { return RepositorySet.OS; } }

        /// <summary>
        /// Convert.ToByte throws OverflowException outside 0..255. For example, 256 fails rather
        /// than wrapping to 0.
        /// </summary>
        protected byte ToByte(int i) {
            return Convert.ToByte(i);
        }

        /// <summary>
        /// Convert.ToInt16 throws OverflowException outside -32768..32767, so an out-of-range value
        /// is never silently truncated.
        /// </summary>
        protected short ToInt16(int i) {
            return Convert.ToInt16(i);
        }

        protected bool UsesCachedSqlCeConnections { get { return RepositorySet.UsesCachedSqlCeConnections; } }

        /// <summary>
        /// The set's UsesCachedSqlCeConnections flag is passed along, so every subclass opens
        /// connections the same way.
        /// </summary>
        protected SqlCeConnection GetOpenSqlCeConnection(string connectionString) {
            return SnSqlCeConnection.GetOpenConnection(UsesCachedSqlCeConnections, connectionString);
        }



        /// <summary>
        /// The parent directory is created first, and DirectoryInfo.Create does nothing if it
        /// already exists. This lets the write target a path that did not exist before.
        /// </summary>
        protected void SaveBytes(Uri localDestination, byte[] val) {
            var finfo = new FileInfo(localDestination.LocalPath);
            finfo.Directory.Create();
            IncuCyteFile.Write(finfo.FullName, val);
        }
        
        

    }




}
