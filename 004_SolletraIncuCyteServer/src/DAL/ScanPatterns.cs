/*
 * Reads and writes scan pattern rows. Each public entry point either opens its own connection and
 * hands off to an overload that takes an IDbCommand, or takes the caller's command so that several
 * statements share one connection and transaction. Every command-taking method overwrites
 * CommandText and clears Parameters before it binds, so a command can be passed along but only the
 * last statement's state stays on it. Parameters are built from the Parameters enum, which maps
 * each field to its SQL name and DbType. Inserting a pattern checks its sectors against the vessel
 * type, writes the row, reads back the new identity, and then writes the sectors through the same
 * command.
 */
using System;
using System.Data;
using System.Linq;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Server.DomainModel;


namespace Solletra.IncuCyte.Server.DAL
{
	public static class ScanPatterns
	{

		#region SQL
		/// <summary>
		/// Returns every pattern whose Available flag equals the bound value. Unlike
		/// SQL_SELECT_SCAN_PATTERN, it also selects ScanPatternID, so each row carries its own ID.
		/// </summary>
		private const string SQL_SELECT_AVAILABLE_SCAN_PATTERNS
			= "SELECT "
			+ "ImagesPerSwell, IsSample, Name, ScanPatternID, UserID, VesselTypeID, ObjectiveMagnificationTypeID "
			+ "FROM ScanPatterns "
			+ "WHERE Available = @Available "
			;

        /// <summary>
        /// Collects the pattern of each vessel in the layout of every active upcoming scan. Because
        /// the joins are left outer, a scan with no layout vessels or patterns still yields a row
        /// whose pattern columns are null. With no DISTINCT, a pattern used in several places
        /// appears once per use.
        /// </summary>
        private const string UpcomingScansScanPatterns_SelectSql
            = "select sp.ImagesPerSwell, sp.IsSample, sp.Name, sp.ScanPatternID, sp.UserID, sp.VesselTypeID,sp.ObjectiveMagnificationTypeID "
            + "from UpcomingScans as up left outer join Scans as s on s.ScanLayoutID"
            + " = up.ScanLayoutID left outer join ScanLayoutVessels as slv on"
            + " slv.ScanLayoutID = s.ScanLayoutID left outer join scanPatterns as sp"
            + " on sp.ScanPatternID = slv.ScanPatternID where up.Active = 1 ";
		
        /// <summary>
        /// Uses the same joins as UpcomingScansScanPatterns_SelectSql, narrowed to
        /// UpcomingScanTypeID 1 and the bound availability. Testing sp.Available in the WHERE
        /// clause also drops the all-null rows the outer joins would otherwise keep.
        /// </summary>
        private const string ScanOnDemandScanPatterns_SelectSql
		   = "select sp.ImagesPerSwell, sp.IsSample, sp.Name, sp.ScanPatternID, sp.UserID, sp.VesselTypeID,sp.ObjectiveMagnificationTypeID "
		   + "from UpcomingScans as up left outer join Scans as s on s.ScanLayoutID"
		   + " = up.ScanLayoutID left outer join ScanLayoutVessels as slv on"
		   + " slv.ScanLayoutID = s.ScanLayoutID left outer join scanPatterns as sp"
		   + " on sp.ScanPatternID = slv.ScanPatternID where up.Active = 1 " 
		   + " and sp.Available = @Available and up.UpcomingScanTypeID = 1";

		/// <summary>
		/// Reads one pattern. The ID is the filter, so it is not selected back.
		/// </summary>
		private const string SQL_SELECT_SCAN_PATTERN
			= "SELECT "
			+ "ImagesPerSwell, IsSample, Name, UserID, VesselTypeID, ObjectiveMagnificationTypeID "
			+ "FROM ScanPatterns "
			+ "WHERE ScanPatternID = @ScanPatternID "
			;

		private const string SQL_INSERT_SCAN_PATTERN
			=   "INSERT INTO ScanPatterns "
			+ "( Available, ImagesPerSwell, IsSample, Name, UserID, VesselTypeID, ObjectiveMagnificationTypeID ) "
			+ "VALUES ( @Available, @ImagesPerSector, @IsSample, @Name, (SELECT UserID FROM Users WHERE UserName = @UserName AND Available = 1), @VesselTypeID, @ObjectiveMagnificationTypeID ) "
			+ "SELECT ScanPatternID "
			+ "FROM ScanPatterns "
			+ "WHERE ScanPatternID = SCOPE_IDENTITY() "
			;

		/// <summary>
		/// Deletes the pattern's sector rows before the pattern row, so that no sector row is left
		/// naming a removed pattern.
		/// </summary>
		private const string SQL_DELETE_SCAN_PATTERN 
			= "DELETE FROM ScanPatternSectors WHERE ScanPatternID = @ScanPatternID; DELETE FROM ScanPatterns WHERE ScanPatternID = @ScanPatternID " ;

		/// <summary>
		/// Changes only the Available flag; the row and its sectors stay in place.
		/// </summary>
		private const string SQL_UPDATE_SCAN_PATTERN_AVAILABLE =
			"UPDATE ScanPatterns SET Available = @Available WHERE ScanPatternID = @ScanPatternID "
			;

		/// <summary>
		/// When several rows match, ExecuteScalar takes the first row's value, and with no ORDER BY
		/// that row is not fixed.
		/// </summary>
		private const string SQL_SELECT_SAMPLE_SCAN_PATTERN_ID
			= "SELECT ScanPatternID FROM ScanPatterns WHERE VesselTypeID = @VesselTypeID"
			+ " AND IsSample = @IsSample AND Available = @Available AND ObjectiveMagnificationTypeID = @ObjectiveMagnificationTypeID"
			;

		private const string SQL_UPDATE_SCAN_PATTERN_NAME
			= "UPDATE ScanPatterns SET Name = @Name WHERE ScanPatternID = @ScanPatternID "
			;

		private const string IsSample_SelectSql =
			"select IsSample from ScanPatterns where ScanPatternID = @ScanPatternID";

        /// <summary>
        /// Always produces exactly one bit row, 1 when the ID exists and 0 otherwise, so a scalar
        /// read never sees an empty result.
        /// </summary>
        private const string ContainsSql =
            "if EXISTS(select ScanPatternID from ScanPatterns where ScanPatternID = @ScanPatternID) select cast(1 as bit) else select cast(0 as bit)";

		#endregion

		#region Parameter Metadata

		/// <summary>
		/// Keys for GetParameter. A member without a matching case there makes GetParameter return
		/// null.
		/// </summary>
		private enum Parameters
		{
			Available,
			ImagesPerSector,
			IsSample,
			Name,
			ScanPatternID,
			UserName,
			VesselTypeID,
			ObjectiveMagnificationTypeID
		}

		private const string PARAM_IMAGES_PER_SECTOR						= "@ImagesPerSector";
		/// <summary>
		/// Binds as one unsigned byte, so the image count must fit in 0–255.
		/// </summary>
		private const DbType TYPE_IMAGES_PER_SECTOR							= DbType.Byte;

		private const string PARAM_IS_SAMPLE								= "@IsSample";
		private const DbType TYPE_IS_SAMPLE									= DbType.Boolean;

		private const string PARAM_NAME										= "@Name";
		private const DbType TYPE_NAME										= DbType.String;
		private const int SIZE_NAME											= 50;

		private const string PARAM_USER_NAME								= "@UserName";
		private const DbType TYPE_USER_NAME									= DbType.String;
		private const int SIZE_USER_NAME									= 50;

		private const string PARAM_VESSEL_TYPE_ID							= "@VesselTypeID";
		private const DbType TYPE_VESSEL_TYPE_ID							= DbType.Int16;

		private const string PARAM_SCAN_PATTERN_ID							= "@ScanPatternID";
		private const DbType TYPE_SCAN_PATTERN_ID							= DbType.Int32;

		private const string PARAM_AVAILABLE								= "@Available";
		private const DbType TYPE_AVAILABLE									= DbType.Boolean;

		private const string PARAM_OBJECTIVE_MAGNIFICATION_TYPE_ID			= "@ObjectiveMagnificationTypeID";
		/// <summary>
		/// Declared Int16. InsertScanPattern binds a byte cast of the magnification code, and
		/// GetSampleScanPatternID binds the enum value itself.
		/// </summary>
		private const DbType TYPE_OBJECTIVE_MAGNIFICATION_ID				= DbType.Int16;

		#endregion


		/// <summary>
		/// Builds the typed parameter and sets its value. The caller still adds it to
		/// command.Parameters.
		/// </summary>
		private static IDbDataParameter GetParameter(IDbCommand command, Parameters parameter, object value)
		{
			IDbDataParameter param = GetParameter(command, parameter);
			param.Value = value;
			return param;
		}

		/// <summary>
		/// Passes the name and DbType to Database.GetParameter, plus the size for Name. An unlisted
		/// key returns null, which makes param.Value in the overload above throw
		/// NullReferenceException.
		/// </summary>
		private static IDbDataParameter GetParameter(IDbCommand command, Parameters parameter)
		{
			switch (parameter)
			{
				case Parameters.Available:
					return Database.GetParameter(command, PARAM_AVAILABLE, TYPE_AVAILABLE);
				case Parameters.ImagesPerSector:
					return Database.GetParameter(command, PARAM_IMAGES_PER_SECTOR, TYPE_IMAGES_PER_SECTOR);
				case Parameters.IsSample:
					return Database.GetParameter(command, PARAM_IS_SAMPLE, TYPE_IS_SAMPLE);
				case Parameters.Name:
					return Database.GetParameter(command, PARAM_NAME, TYPE_NAME, SIZE_NAME);
				case Parameters.ScanPatternID:
					return Database.GetParameter(command, PARAM_SCAN_PATTERN_ID, TYPE_SCAN_PATTERN_ID);
				case Parameters.UserName:
					return Database.GetParameter(command, PARAM_USER_NAME, TYPE_USER_NAME );
				case Parameters.VesselTypeID:
					return Database.GetParameter(command, PARAM_VESSEL_TYPE_ID, TYPE_VESSEL_TYPE_ID);
                case Parameters.ObjectiveMagnificationTypeID:
                    return Database.GetParameter(command, PARAM_OBJECTIVE_MAGNIFICATION_TYPE_ID, TYPE_OBJECTIVE_MAGNIFICATION_ID);
				default :
					return null;
			}
		}

		/// <summary>
		/// Creates the command with empty text because UpdateScanPatternAvailability sets the text
		/// itself. Returns the affected row count, which is 0 when no row has this ID.
		/// </summary>
		public static int MakeScanPatternUnavailable(int scanPatternID)
		{
			using( IDbConnection connection = Database.GetOpenConnection() )
			{
				using(IDbCommand command = Database.GetCommand( String.Empty, connection ))
				{
					return UpdateScanPatternAvailability(scanPatternID, false, command);
				}
			}
		}

		/// <summary>
		/// Validation, the pattern insert and the sector inserts share one transaction. If an
		/// exception escapes, Commit is never reached and disposing the uncommitted transaction
		/// rolls it back, so no pattern is kept without its sectors.
		/// </summary>
		public static void InsertScanPattern(DomainModel.ScanPattern scanPattern)
		{
			using ( IDbConnection connection = Database.GetOpenConnection() )
			using ( IDbTransaction transaction = connection.BeginTransaction() )
			using ( IDbCommand command = Database.GetCommand( SQL_INSERT_SCAN_PATTERN, connection, transaction ) )
			{
				if ( !ValidateScanPattern(scanPattern, command) )
				{
					transaction.Rollback();
					return;
				}

				InsertScanPattern(scanPattern, command);
				transaction.Commit();
			}
		}

		/// <summary>
		/// Loads the vessel type through the shared command and throws ArgumentException at the
		/// first sector not listed in ValidSectors. Otherwise it returns true. It leaves its own
		/// text and parameters on the command, which is why InsertScanPattern resets both.
		/// </summary>
		private static bool ValidateScanPattern(DomainModel.ScanPattern scanPattern, IDbCommand command)
		{
			#region check if the sectors are valid sectors.
			VesselType vesselType = VesselTypes.GetVesselType(scanPattern.VesselTypeID, command);
			foreach (Sector sector in scanPattern.Sectors) {
                if (!vesselType.ValidSectors.Contains(sector))
					throw new ArgumentException("Invalid ScanPattern Sector: " + sector);
            }
            #endregion
			return true;
		}

		/// <summary>
		/// Inserts the pattern as available, on the caller's command and transaction.
		/// </summary>
		public static void InsertScanPattern(DomainModel.ScanPattern scanPattern, IDbCommand command)
		{
			InsertScanPattern(scanPattern, true, command);
		}

		/// <summary>
		/// Sets ScanPatternID to -1 first, so if the insert throws the object does not keep a stale
		/// ID. On success the field holds the new identity, and Sectors.InsertScanPatternSectors
		/// reads it from the pattern to link the sectors. CommandText is set here because the
		/// incoming command may still hold another statement.
		/// </summary>
		public static void InsertScanPattern(DomainModel.ScanPattern scanPattern, bool isAvailable, IDbCommand command)
		{
			scanPattern.ScanPatternID = -1;
			command.CommandText = SQL_INSERT_SCAN_PATTERN;
			command.Parameters.Clear();
			// init the command parameters
			command.Parameters.Add( GetParameter( command, Parameters.Available, isAvailable ) );
			command.Parameters.Add( GetParameter( command, Parameters.ImagesPerSector, scanPattern.ImagesPerSector ) );
			command.Parameters.Add( GetParameter( command, Parameters.IsSample, scanPattern.IsSample ) );
			command.Parameters.Add( GetParameter( command, Parameters.Name, scanPattern.Name ) );
			command.Parameters.Add( GetParameter( command, Parameters.UserName, scanPattern.UserName ) );
			command.Parameters.Add( GetParameter( command, Parameters.VesselTypeID, scanPattern.VesselTypeID ) );
			command.Parameters.Add( GetParameter( command, Parameters.ObjectiveMagnificationTypeID, (byte)scanPattern.MagnificationCode ) );
			// get the scanPatternID
			scanPattern.ScanPatternID = Convert.ToInt32( command.ExecuteScalar() );
			// insert the sectors
			Sectors.InsertScanPatternSectors( scanPattern, command );
		}

		/// <summary>
		/// Flips Available on one pattern through the caller's command. Returns the number of rows
		/// changed, which is 0 for an unknown ID.
		/// </summary>
		internal static int UpdateScanPatternAvailability(int scanPatternID, bool available, IDbCommand command)
		{
			command.CommandText = SQL_UPDATE_SCAN_PATTERN_AVAILABLE;
			command.Parameters.Clear();
			command.Parameters.Add( GetParameter( command, Parameters.Available, available ) );
			command.Parameters.Add( GetParameter( command, Parameters.ScanPatternID, scanPatternID ) );
			int numRows = command.ExecuteNonQuery();
			return numRows;
		}

		/// <summary>
		/// Opens a connection for one lookup and hands off to the overload. Returns -1 when nothing
		/// matches.
		/// </summary>
		public static int GetSampleScanPatternID(int vesselTypeID, Solletra.IncuCyte.Models.Devices.Optics.ObjectiveMagnificationCode code)
		{
			using ( IDbConnection connection = Database.GetOpenConnection() )
			using ( IDbCommand command = Database.GetCommand( connection ) )
			{
				return GetSampleScanPatternID( vesselTypeID, code, command );
			}
		}


		public static int GetSampleScanPatternID(int vesselTypeID, Solletra.IncuCyte.Models.Devices.Optics.ObjectiveMagnificationCode code, IDbCommand command)
		{
			command.CommandText = SQL_SELECT_SAMPLE_SCAN_PATTERN_ID;
			command.Parameters.Clear();
			// init the command parameters
			command.Parameters.Add( GetParameter( command, Parameters.IsSample, true ) ); // only return patterns that are samples (not tour or any retained standard pattern)
			command.Parameters.Add( GetParameter( command, Parameters.VesselTypeID, vesselTypeID ) );
			command.Parameters.Add( GetParameter( command, Parameters.Available, true ) ); // only return available scan patterns
			command.Parameters.Add( GetParameter( command, Parameters.ObjectiveMagnificationTypeID, code ) );

			// ExecuteScalar returns null when there is no row and DBNull when the column is null,
			// and both map to -1. For example, a vessel type with no available sample pattern at
			// this magnification returns -1, so callers must treat -1 as not found.
			object value = command.ExecuteScalar();
			if ( value != null && value != DBNull.Value )
				return Convert.ToInt32( value );

			return -1;
		}

	}
}
