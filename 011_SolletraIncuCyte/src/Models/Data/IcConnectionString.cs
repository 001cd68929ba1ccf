/*
 * Builds database connection strings by filling format strings held in application settings. SQL
 * Server strings combine a data source, by default the local ZoomPlus instance, with a catalog
 * name. SQL CE strings combine a database file path with a password. That password is either given
 * by the caller, generated through MixedAppUtils, or, for the analysis job databases, left empty.
 * The FromArchDir helpers first locate the database file inside an archive directory.
 */
using Solletra.IncuCyte.IO;
using Solletra.IncuCyte.Properties;
using VelveVo.AppUtils;

namespace Solletra.IncuCyte.Models.Data
{
/// <summary>
/// Connection strings to the databases.
/// </summary>
public static class IcConnectionString
    {
        #region SQL Server
        public static class SqlServer
        {
            /// <summary>
            /// Each named property builds a new string on every read from its fixed catalog name.
            /// </summary>
            public static string MasterDB
            {
                get
                {
                    return CreateConnectionString( "master" );
                }
            }
            public static string IncuCyteDB
            {
                get
                {
                    return CreateConnectionString( "IncuCyteDB");
                }
            }
            /// <summary>
            /// Same as IncuCyteDB, but with any catalog name on the default data source.
            /// </summary>
            public static string GetIncuCyteDB(string dbName)
            {
                return CreateConnectionString(dbName);
            }
            public static string ArchiveJobDB
            {
                get
                {
                    return CreateConnectionString( "ArchiveJobDB" );
                }
            }
            public static string UtilityDB
            {
                get
                {
                    return CreateConnectionString("UtilityDB");
                }
            }

            public static string CreateConnectionString(string initialCatalog )
            {
                // ".\\ZoomPlus" name a (local) instance as ZoomPlus (standard naming used in code) Microsoft SQL Server 2008
                return CreateConnectionString( ".\\ZoomPlus", initialCatalog );
            }
            /// <summary>
            /// The SqlServer format setting receives the data source first and the catalog second;
            /// changing that setting changes every SQL Server string built here.
            /// </summary>
            public static string CreateConnectionString(string dataSource, string initialCatalog )
            {
                return StringExtensions.FormatSafe(
                    Settings.Default.SqlServer_ConnectionStringFormat,
                    dataSource, 
                    initialCatalog );
            }
        }
        #endregion SQL Server

        #region SQL CE
        public static class SqlCe
        {
            #region .IncuCyteDB
            public static string IncuCyteDB(string sdfFullFileName, string password)
            {
                return CreateConnectionString(sdfFullFileName, password);
            }
            /// <summary>
            /// With no password argument, the password comes from GenerateRandomArchiveString on
            /// each call and is placed only in the returned string.
            /// </summary>
            public static string IncuCyteDB(string sdfFullFileName)
            {
                string password = MixedAppUtils.GenerateRandomArchiveString();

                return IncuCyteDB(sdfFullFileName, password);
            }
            /// <summary>
            /// Finds the archive's IncuCyteDB file through SpecialIO.CreateForArchive and uses the
            /// generated-password overload.
            /// </summary>
            public static string IncuCyteDbFromArchDir(string archDir)
            {
                return IncuCyteDB(SpecialIO.CreateForArchive(archDir).Files.ArchIncuCyteDB);
            }
            #endregion .IncuCyteDB

            #region .AlysJobDB
            /// <summary>
            /// Unlike the one-argument IncuCyteDB, ArchiveJobDB and ProcDefExportDB overloads, this
            /// method and the next two do not generate a password.
            /// </summary>
            public static string AlysJobDB(string sdfFullFileName)
            {
                string password = "";                                       // work around appending password to VesselClips.sdf and other files

                return CreateConnectionString(sdfFullFileName, password);
            }
            #endregion .AlysJobDB

            #region .AlysJobScanDB
            public static string AlysJobScanDB(string sdfFullFileName)
            {
                string password = "";                                       // work around appending password to VesselClips.sdf and other files

                return CreateConnectionString(sdfFullFileName, password);
            }
            #endregion .AlysJobScanDB

            #region .AlysJobjectDB
            public static string AlysJobjectDB(string sdfFullFileName)
            {
                string password = "";                                       // work around appending password to VesselClips.sdf and other files

                return CreateConnectionString(sdfFullFileName, password);
            }
            #endregion .AlysJobjectDB

            #region .ArchiveJobDB
            public static string   ArchiveJobDB(string sdfFullFileName, string password)
            {
                return CreateConnectionString(sdfFullFileName, password);
            }
            /// <summary>
            /// Same pattern as IncuCyteDB(string): it generates a password and calls the
            /// two-argument overload.
            /// </summary>
            public static string   ArchiveJobDB(string sdfFullFileName)
            {
                string password = MixedAppUtils.GenerateRandomArchiveString();

                return ArchiveJobDB(sdfFullFileName, password);
            }
            /// <summary>
            /// Resolves the ArchiveJobDB file inside the archive directory, then uses the
            /// generated-password overload.
            /// </summary>
            public static string   ArchiveJobDbFromArchDir(string archDir)
            {
                return ArchiveJobDB(SpecialIO.CreateForArchive(archDir).Files.ArchArchiveJobDB);
            }
            #endregion .ArchiveJobDB

            #region .ProcDefExportDB
            public static string ProcDefExportDB(string sdfFullFileName, string password)
            {
                return CreateConnectionString(sdfFullFileName, password);
            }
            public static string ProcDefExportDB(string sdfFullFileName)
            {
                string password = MixedAppUtils.GenerateRandomArchiveString();

                return ProcDefExportDB(sdfFullFileName, password);
            }
            #endregion .ProcDefExportDB

            #region .CreateConnectionString
            /// <summary>
            /// Every SQL CE string is built here: the SqlCe format setting receives the file path
            /// first and the password second.
            /// </summary>
            public static string CreateConnectionString(string dataSource, string password) 
            {
                return StringExtensions.FormatSafe(
                                                    Settings.Default.SqlCe_ConnectionStringFormat,
                                                    dataSource,
                                                    password );
            }
            #endregion .CreateConnectionString
        }
        #endregion SQL CE
    }
}
