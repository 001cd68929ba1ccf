/*
 * Runs startup consistency checks, grouped by when they can run. LocalDeviceConnectValidateAll
 * needs the local SQL Server databases: it checks that the archive table types match the tables
 * present and that the embedded device update SQL validates. GuiUseValidateAll checks the image
 * and job type definitions and a value shared with the native imaging engine.
 * ValidateCppLibDuplicates reports a mismatch by throwing IcValidationException.
 */
using System;
using Solletra.IncuCyte.Models.Data;
using Solletra.IncuCyte.Models.Deployment.DeviceUpdates;
using Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing;
using Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.MdfMetas;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;
using VelveVo.Drawing;

namespace Solletra.IncuCyte.Devs
{
	public static class IcDevValidator
	{
		public static void LocalDeviceConnectValidateAll()
		{
			Impl.ValidateArchiveTableMeta_IncuCyteDB();
			Impl.ValidateArchiveTableMeta_ArchiveJobDB();
			Impl.ValidateDeviceUpdate();
		}

		public static void GuiUseValidateAll()
		{
			Impl.ValidateImageTypes();
			Impl.ValidateJobTypes();
			Impl.ValidateCppLibDuplicates();
		}
	
		public static class Impl
		{
			public static void ValidateArchiveTableMeta_IncuCyteDB()
			{
				var connStr = IcConnectionString.SqlServer.IncuCyteDB;
				var tableType = IncuCyteConstants.DB.IncuCyteDB.ArchiveTableType;

				ValidateArchiveTableMeta(connStr, tableType);
			}

			public static void ValidateArchiveTableMeta_ArchiveJobDB()
			{
				var connStr = IcConnectionString.SqlServer.ArchiveJobDB;
				var tableType = IncuCyteConstants.DB.ArchiveJobDB.ArchiveTableType;

				ValidateArchiveTableMeta(connStr, tableType);
			}

			/// <summary>
			/// Opens its own connection, reads the existing table list through MdfMetaProvider and
			/// hands it to ArchiveTableValidation for the given table type. The using block
			/// disposes the connection afterwards.
			/// </summary>
			public static void ValidateArchiveTableMeta(string connStr, Type tableType)
			{
				var vali = new ArchiveTableValidation(tableType);

				using (var conn = new System.Data.SqlClient.SqlConnection(connStr))
				{
					conn.Open();
					var finder = new MdfMetaProvider(conn);
					var exist = finder.GetTables();
					vali.ValidateTableNames(exist);
				}
			}

			public static void ValidateDeviceUpdate()
			{
				DeviceUpdaterEmbeddedSql.Validate();
			}

			public static void ValidateImageTypes()
			{
				ImageType.Validate();
			}

			public static void ValidateJobTypes()
			{
				JobType.Validate();
			}

			public static void ValidateCppLibDuplicates()
			{
				// The bias stored in the database must equal the engine's whole-well mask band.
				// Any other value throws, with both numbers in the message.
				const int dbAssumedBias = 125;

				var cppCountBias = ImageSiteEngineInterop.GetWholeWellMaskBandInPixels();

				if (dbAssumedBias != cppCountBias)
				{
					throw new IcValidationException("The DB assumes a single constant-over-time bias value of {0} but the engine has returned the new value of {1}. This requires that a ProcessingKeepOutBias_pixels be added to CountingProcDefs table with a default of {0} so it can be differentiated from new rows.", new object[] { dbAssumedBias, cppCountBias });
				}
			}
		}
	}
}
