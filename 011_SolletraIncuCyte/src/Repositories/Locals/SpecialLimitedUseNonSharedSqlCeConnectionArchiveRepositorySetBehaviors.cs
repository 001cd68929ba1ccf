/*
 * Reads and writes the metadata of one archive folder. Every public method opens its own
 * short-lived nested repository set over a directory and disposes it through a using block before
 * returning, so no database connection outlives a call. The nested set turns off cached SqlCe
 * connections, which gives each call a connection of its own. Archive creation writes the new
 * archive's app settings. Procedure-definition export writes a definition plus its export
 * metadata, and import reads them back. GetArchMap summarises the archive, falling back to
 * defaults when parts of it cannot be read.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlServerCe;
using System.IO;
using System.Linq;
using Solletra.IncuCyte.Collections;
using Solletra.IncuCyte.IO;
using Solletra.IncuCyte.Models.Data;
using Solletra.IncuCyte.Models.Data.LinqToSql.Archiving;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs.ImportExports;
using Solletra.IncuCyte.Models.Domain.Archiving;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Models.Devices;
using Solletra.Reflections;

namespace Solletra.IncuCyte.Repositories.Locals
{
	public class SpecialLimitedUseNonSharedSqlCeConnectionArchiveRepositorySetBehaviors
	{
		/// <summary>
		/// Set once in the constructor and handed to each repository set opened here;
		/// AddJustCreatedArchiveIcDbAppSettings uses a temp folder path instead.
		/// </summary>
		private string ArchiveDir;

		public SpecialLimitedUseNonSharedSqlCeConnectionArchiveRepositorySetBehaviors(string aArchiveDir)
		{
			ArchiveDir = aArchiveDir;
		}

		public ArchMap GetArchMap()
		{
			using (var rs = new SpecialLimitedUseNonSharedSqlCeConnectionArchiveRepositorySet(ArchiveDir))
				return rs.GetArchMap();
		}

		public string GetErrorReport()
		{
			using (var rs = new SpecialLimitedUseNonSharedSqlCeConnectionArchiveRepositorySet(ArchiveDir))
				return rs.ArchiveJobs.GetErrorReport();
		}

		/// <summary>
		/// Works on the archive job's temp folder, formed from its ArchiveJobID, rather than on
		/// ArchiveDir, and commits every setting together at the end.
		/// </summary>
		public void AddJustCreatedArchiveIcDbAppSettings(SpecialIO deviceSio, ArchiveJob archJobE, DateTime icDbCreatedAt, Func<int, Models.Data.EntityFramework.User> getUserByID)
		{
			using (
				var rs =
					new SpecialLimitedUseNonSharedSqlCeConnectionArchiveRepositorySet(
						deviceSio.FormArchiveJobsTempFolderPath(archJobE.ArchiveJobID)))
			{
				rs.AppSettings.ArchiveWebServiceVersion = archJobE.ArchiveWebServiceVersion;
				var iCCreateCompletedAt = new DateTimeState(icDbCreatedAt);
				rs.AppSettings.ArchiveIncuCyteDbCreateCompletedAt = iCCreateCompletedAt;
				rs.AppSettings.SetArchiveJobID(archJobE.ArchiveJobID);
				rs.AppSettings.ArchiveUniqueIdentifier = archJobE.ArchiveUniqueIdentifier;
				rs.AppSettings.SetArchiveCreatorID(archJobE.UserID);
				// If the lookup throws, or returns null so that reading UserName throws, the error
				// is traced and the creator name becomes "Unknown" rather than aborting the
				// archive setup.
				try
				{
					var user = getUserByID(archJobE.UserID);
					rs.AppSettings.ArchiveCreatorName = user.UserName;
				}
				catch (Exception e)
				{
					SnTrace.WriteLine(e);
					rs.AppSettings.ArchiveCreatorName = "Unknown";
				}
				rs.AppSettings.ArchiveVolumeName = archJobE.VolumeName;
				// None of the settings above are committed unless this line runs; an exception
				// thrown earlier skips it.
				rs.Commit();
			}
		}

		public void ExportProcDef(ProcDefState val, IIcID exportSourceSettings)
		{
			using (var rs = new SpecialLimitedUseNonSharedSqlCeConnectionArchiveRepositorySet(ArchiveDir))
			{
				// The original user name and ID are read into the export metadata before
				// Reset_Export is called with the archive's system user, so the metadata records
				// the values as they stood before the reset.
				AddExportMeta(exportSourceSettings, rs.AppSettings, val.User.UserName, val.ID);
				UserState iCSystemUser = rs.Users.System;
				val.Reset_Export(iCSystemUser);
				rs.ProcDefs.SaveProcDef(val, false, false);
				rs.Commit();
			}
		}

		public void AddExportMeta(IIcID src, AppSettingRepository dest, string originalUserName, int originalProcDefID)
		{
			// The metadata stamps the current time, the source controller's identifiers and the
			// running assembly's information, then replaces whatever ProcDefExportMeta the
			// destination already held.
			var nw = DateTimeState.Now;
			var exportingAppVersion = SnAssembly.GetCurrentAssemblyInformation(true);
			var exportMeta = new ProcDefExportMeta(originalProcDefID, originalUserName, src.ControllerMachineName, src.ControllerSerialNumber, src.SystemIdentifier, nw, exportingAppVersion);
			dest.ProcDefExportMeta = exportMeta;
		}

		/// <summary>
		/// The first proc def row only decides the job type; the name comes from the first entry of
		/// that job type's repository. Null is returned when either lookup finds nothing.
		/// </summary>
		public string LoadExportedProcDefName()
		{
			using (var rs = new SpecialLimitedUseNonSharedSqlCeConnectionArchiveRepositorySet(ArchiveDir))
			{
				var pdE = rs.DbContext.MainDbContext.TableWraps.ProcDefs.GetFirstOrDefault(false);
				if (pdE == null)
					return null;
				var jt = pdE.JobTypeID.ToJobTypeCode().ToJobType();
				var exportedJtpdRepo = rs.ProcDefs.GetJobTypeProcDefRepository(jt);
				var pdCanE = exportedJtpdRepo.DataAccessor.FirstOrDefault();
				if (pdCanE == null)
					return null;
				var name = pdCanE.ProcDef.Name;
				return name;
			}
		}

		/// <summary>
		/// Uses the same two-step lookup as LoadExportedProcDefName, but converts the entry to a
		/// state object and marks it ReadOnly before returning it.
		/// </summary>
		public ProcDefState LoadExportedProcDef()
		{
			using (var rs = new SpecialLimitedUseNonSharedSqlCeConnectionArchiveRepositorySet(ArchiveDir))
			{
				var pdE = rs.DbContext.MainDbContext.TableWraps.ProcDefs.GetFirstOrDefault(false);
				if (pdE == null)
					return null;
				var jt = pdE.JobTypeID.ToJobTypeCode().ToJobType();
				var exportedJtpdRepo = rs.ProcDefs.GetJobTypeProcDefRepository(jt);
				var pdCanE = exportedJtpdRepo.DataAccessor.FirstOrDefault();
				if (pdCanE == null)
					return null;
				var pds = pdCanE.ConvertToState(rs.DbContext.MainDbContext.TypeConverter);
				pds.ReadOnly = true;
				return pds;
			}
		}

		public ProcDefExportMeta GetProcDefExportMeta()
		{
			using (var rs = new SpecialLimitedUseNonSharedSqlCeConnectionArchiveRepositorySet(ArchiveDir))
			{
				return rs.AppSettings.ProcDefExportMeta;
			}
		}

		#region Helper Classes
		/// <summary>
		/// Private, so only the outer class creates it; overriding UsesCachedSqlCeConnections to
		/// false keeps each instance on its own connection.
		/// </summary>
		private class SpecialLimitedUseNonSharedSqlCeConnectionArchiveRepositorySet : ArchiveRepositorySet
		{
			public SpecialLimitedUseNonSharedSqlCeConnectionArchiveRepositorySet(string aArchiveDir)
				: base(aArchiveDir)
			{
			}

			public override bool UsesCachedSqlCeConnections { get { return false; } }

			/// <summary>
			/// Three parts fall back instead of throwing: vessels become an empty array, task
			/// errors default to true, and the creation time becomes MinValue. ArchiveJobID and the
			/// remaining settings are read without a fallback.
			/// </summary>
			public ArchMap GetArchMap()
			{
				IEnumerable<SearchVessel> archSearchVessels;
				try
				{
					/* IMPORTANT NOTE: The vessels are copied so that the returned map does not share
					 * instances with the context. */
					archSearchVessels =
						Vessels.GetAllSearchVessels().Select(v => new SearchVessel((ISearchVessel)v)).ToArray();
				}
				catch (Exception e)
				{
					SnTrace.WriteLine(e.GetFullReport());
					archSearchVessels = new SearchVessel[0];
				}
				// Not wrapped in a try, so a failure while reading the job ID propagates to the
				// caller.
				var aArchiveJobID = AppSettings.ArchiveJobID.Value;
				var isDemo = AppSettings.IsDemo;
				var hasReportableTaskErrors = false;
				try
				{
					hasReportableTaskErrors = HasAnyReportableTaskErrors(DbContext.ArchiveJobDbContext.DB, aArchiveJobID);
				}
				catch (Exception e)
				{
					SnTrace.WriteLine(e);
					// its better to inform the user that there may be issues instead of  denying them the any opportuinty to fix them (if possible).
					hasReportableTaskErrors = true; // DbContext.ArchiveJobDbContext.DB is null, or a comm error?
				}
				DateTimeState icDbCreatedAt;
				try
				{
					icDbCreatedAt = AppSettings.ArchiveIncuCyteDbCreateCompletedAt;
				}
				catch (Exception e)
				{
					SnTrace.WriteLine(e);
					icDbCreatedAt = DateTimeState.MinValue;
				}

				// The header name in the map is derived from the archive directory itself, not
				// from a stored setting.
				var archUri = IncuCyteArchiveUri.FromDirectoryInfo(new DirectoryInfo(ArchiveDir));
				var archWebServiceVersion = AppSettings.GetArchiveLatestDbUpdateOrWebServiceVersion(true);

				var arch = new ArchMap(aArchiveJobID, icDbCreatedAt, AppSettings.ArchiveUniqueIdentifier, AppSettings.GetArchiveCreatorID(), AppSettings.ArchiveCreatorName, archUri.ArchiveHeaderFullName, AppSettings.ControllerMachineName, AppSettings.ControllerSerialNumber, AppSettings.SystemIdentifier, archSearchVessels,
					archWebServiceVersion, hasReportableTaskErrors, AppSettings.ArchiveVolumeName, isDemo);
				return arch;
			}

			/// <summary>
			/// Checks the task tables in a fixed order and returns true at the first hit. Task
			/// tables count only rows whose Error is non-null and non-empty, so a CopyPlateMapTasks
			/// row with Error "" is ignored. The vessel-dir, scan-dir and swim-dir error tables
			/// count any row for the job.
			/// </summary>
			private bool HasAnyReportableTaskErrors(ArchiveJobDBDataContext db, int archiveJobID)
			{
				var createArchiveDbTaskHasError = HasCreateArchiveDbTaskError(db, archiveJobID);
				if (createArchiveDbTaskHasError)
					return true;
				var copyArchiveDbTaskHasError = HasCopyArchiveDbTaskError(db, archiveJobID);
				if (copyArchiveDbTaskHasError)
					return true;
				var copyLicenseFilesTaskHasError = HasCopyLicenseFilesTaskError(db, archiveJobID);
				if (copyLicenseFilesTaskHasError)
					return true;
				var vesselDirErrAvail = db.CopyScanVesselDirTaskErrors.Where(e => e.ArchiveJobID == archiveJobID)
					.Any();
				if (vesselDirErrAvail)
					return true;
				var plateMapErrAvail = db.CopyPlateMapTasks.Where(
					t => t.ArchiveJobID == archiveJobID && (t.Error != null && t.Error.Length > 0)).Any();
				if (plateMapErrAvail)
					return true;
				var scanDirErrAvail = db.CopyJobScanDirTaskErrors.Where(e => e.ArchiveJobID == archiveJobID)
					.Any();
				if (scanDirErrAvail)
					return true;
				var swimDirErrAvail = db.CopySwimDirTaskErrors.Where(e => e.ArchiveJobID == archiveJobID)
					.Any();
				if (swimDirErrAvail)
					return true;
				var jobDBErrAvail = db.CopyJobDbTasks.Where(
					t => t.ArchiveJobID == archiveJobID && (t.Error != null && t.Error.Length > 0)).Any();
				if (jobDBErrAvail)
					return true;
				return false;
			}

			private bool HasCreateArchiveDbTaskError(ArchiveJobDBDataContext db, int archiveJobID)
			{
				var result = db.CreateIncuCyteDbTasks.Where(
					t => t.ArchiveJobID == archiveJobID && (t.Error != null && t.Error.Length > 0)).Any();
				return result;
			}

			private bool HasCopyArchiveDbTaskError(ArchiveJobDBDataContext db, int archiveJobID)
			{
				var result = db.CopyIncuCyteDbTasks.Where(
					t => t.ArchiveJobID == archiveJobID && (t.Error != null && t.Error.Length > 0)).Any();
				return result;
			}

			private bool HasCopyLicenseFilesTaskError(ArchiveJobDBDataContext db, int archiveJobID)
			{
				var result = db.CopyLicenseFilesTasks.Where(
					t => t.ArchiveJobID == archiveJobID && (t.Error != null && t.Error.Length > 0)).Any();
				return result;
			}
		}
		#endregion
	}
}
