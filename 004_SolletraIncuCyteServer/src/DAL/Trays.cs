/*
 * Saves tray types. SaveTrays walks the given list inside one transaction; for each tray it asks
 * whether its TrayTypeID row already exists, updates or inserts it to match, and then writes the
 * tray's cutouts. TrayExists, UpdateTray, InsertTray and Cutouts.InsertCutouts all reuse the same
 * command and reset its text and parameters before running. IDs come from the Tray objects rather
 * than from the database, so each row keeps the ID the caller supplied. Parameters are built from
 * the Parameters enum, which maps each field to its SQL name and DbType.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Solletra.IncuCyte.Server.DomainModel;

namespace Solletra.IncuCyte.Server.DAL
{
    public static class Trays
    {
        #region SQL
        
        /// <summary>
        /// Reads one tray type. The ID is the filter, so it is not selected back.
        /// </summary>
        private const string SQL_SELECT_TRAY
            = "SELECT "
            + "Available, IDBits, Name, SizeWidth, SizeHeight, Thickness "
            + "FROM TrayTypes "
            + "WHERE TrayTypeID = @TrayTypeID "
            ;

        /// <summary>
        /// Returns every tray type, unavailable ones included, ordered by name.
        /// </summary>
        private const string SQL_SELECT_TRAYS
            = "SELECT "
            + "Available, IDBits, Name, SizeWidth, SizeHeight, Thickness, TrayTypeID "
            + "FROM TrayTypes "
            + "ORDER BY Name"
            ;

        /// <summary>
        /// Selects only the key; TrayExists hands this query to Database.Exists.
        /// </summary>
        private const string SQL_SELECT_TRAY_TYPE_ID =
            "SELECT TrayTypeID "
            + "FROM TrayTypes "
            + "WHERE TrayTypeID = @TrayTypeID "
            ;

        /// <summary>
        /// TrayTypeID is written explicitly, not generated.
        /// </summary>
        private const string SQL_INSERT_TRAY
            = "INSERT INTO TrayTypes "
            + "( Available, IDBits, Name, SizeHeight, SizeWidth, Thickness, TrayTypeID   ) "
            + "VALUES ( @Available, @IDBits, @Name, @SizeHeight, @SizeWidth, @Thickness, @TrayTypeID ) "
            ;

        /// <summary>
        /// Overwrites every column except the key, which only picks the row.
        /// </summary>
        private const string SQL_UPDATE_TRAY =
            "UPDATE TrayTypes SET "
            + "Available = @Available, "
            + "IDBits = @IDBits, "
            + "Name = @Name, "
            + "SizeHeight = @SizeHeight, "
            + "SizeWidth = @SizeWidth, "
	        + "Thickness = @Thickness "
            + "WHERE TrayTypeID = @TrayTypeID"
            ;

		/// <summary>
		/// Has no WHERE clause, so it removes every row of the Trays table.
		/// </summary>
		private const string SQL_DELETE_TRAYS
			= "DELETE FROM Trays "
			;

		/// <summary>
		/// Takes one available tray with a positive ID. With TOP 1 and no ORDER BY, any qualifying
		/// row may be the one returned.
		/// </summary>
		private const string GetFirstAvialableIDGreaterThanZeroTrayInfo_SelectSql =
			"select top 1 TrayTypeID, Name from TrayTypes where Available = 1 and TrayTypeID > 0";

		/// <summary>
		/// Of IDs 7 and 21, returns the highest one that is available. If neither is available, no
		/// row comes back.
		/// </summary>
		private const string GetAvailableGreatestIDOf7and21TrayInfo_SelectSql =
			"select top 1 TrayTypeID, Name from TrayTypes where Available = 1 and TrayTypeID in (7,21) order by TrayTypeID desc";

		#endregion

		#region Parameter Metadata

        /// <summary>
        /// Keys for GetParameter. A member without a matching case there makes GetParameter return
        /// null.
        /// </summary>
        private enum Parameters
        {
            Available,
            IDBits,
            Name,
            SizeWidth,
            SizeHeight,
            TrayTypeID,
	        Thickness
        }

		private const string PARAM_AVAILABLE								= "@Available";
		private const DbType TYPE_AVAILABLE									= DbType.Boolean;

		private const string PARAM_ID_BITS									= "@IDBits";
		private const DbType TYPE_ID_BITS									= DbType.Byte;

		private const string PARAM_TRAY_TYPE_ID								= "@TrayTypeID";
		/// <summary>
		/// The ID binds as a byte, so although callers pass an int it must lie in 0–255.
		/// </summary>
		private const DbType TYPE_TRAY_TYPE_ID								= DbType.Byte;

		private const string PARAM_NAME										= "@Name";
		private const DbType TYPE_NAME										= DbType.String;
		private const int SIZE_NAME											= 50;

		private const string PARAM_SIZE_HEIGHT								= "@SizeHeight";
		/// <summary>
		/// Height, width and thickness all bind as single-precision floats.
		/// </summary>
		private const DbType TYPE_SIZE_HEIGHT								= DbType.Single;

		private const string PARAM_SIZE_WIDTH								= "@SizeWidth";
		private const DbType TYPE_SIZE_WIDTH								= DbType.Single;

		private const string PARAM_THICKNESS								= "@Thickness";
		private const DbType TYPE_THICKNESS									= DbType.Single;

        #endregion

		/// <summary>
		/// Builds the typed parameter and sets its value. The caller still adds it to the command.
		/// </summary>
		private static IDbDataParameter GetParameter(IDbCommand command, Parameters parameter, object value)
		{
			IDbDataParameter param = GetParameter(command, parameter);
			param.Value = value;
			return param;
		}

        private static IDbDataParameter GetParameter(IDbCommand command, Parameters parameter)
        {
            switch (parameter)
            {
                case Parameters.Available:
					return Database.GetParameter(command, PARAM_AVAILABLE, TYPE_AVAILABLE);
                case Parameters.IDBits:
                    return Database.GetParameter(command, PARAM_ID_BITS, TYPE_ID_BITS);
                case Parameters.Name:
					return Database.GetParameter(command, PARAM_NAME, TYPE_NAME, SIZE_NAME);
                case Parameters.SizeHeight:
                    return Database.GetParameter(command, PARAM_SIZE_HEIGHT, TYPE_SIZE_HEIGHT);
                case Parameters.SizeWidth:
                    return Database.GetParameter(command, PARAM_SIZE_WIDTH, TYPE_SIZE_WIDTH);
                case Parameters.TrayTypeID:
                    return Database.GetParameter(command, PARAM_TRAY_TYPE_ID, TYPE_TRAY_TYPE_ID);
				case Parameters.Thickness:
					return Database.GetParameter( command, PARAM_THICKNESS, TYPE_THICKNESS );
                default :
                    return null;
            }
        }

        // command has parameters cleared.
        private static bool TrayExists(int trayTypeID, IDbCommand command)
        {
            command.CommandText = SQL_SELECT_TRAY_TYPE_ID;
            command.Parameters.Clear();
            command.Parameters.Add(GetParameter(command, Parameters.TrayTypeID, trayTypeID));
            return Database.Exists(command);
        }

        /// <summary>
        /// One transaction covers every tray and its cutouts. An exception on any tray escapes
        /// before Commit, so none of the list is saved. An empty list commits an empty transaction.
        /// The command starts with the insert text, but each helper replaces it.
        /// </summary>
        public static void SaveTrays(List<Tray> trays)
        {
            using (IDbConnection connection = Database.GetOpenConnection())
            using (IDbTransaction transaction = connection.BeginTransaction())
            using (IDbCommand command = Database.GetCommand(SQL_INSERT_TRAY, connection, transaction))
            {
                foreach (Tray tray in trays)
                {
                    // Existence is checked against the database for each tray. Two trays with the
                    // same ID in one list therefore give an insert followed by an update, because
                    // the second check sees the first insert within the same transaction.
                    if (!TrayExists(tray.TrayTypeID, command))
                        InsertTray(tray, command);
                    else
                        UpdateTray(tray, command);

					// upsert the cutouts
					Cutouts.InsertCutouts( tray.TrayTypeID, tray.Cutouts, command );
                }
                // Commit runs only after every tray and its cutouts have been written.
                transaction.Commit();
            }
        }

        /// <summary>
        /// Tray.Size is split into the separate SizeHeight and SizeWidth columns.
        /// </summary>
        private static void UpdateTray(Tray tray, IDbCommand command)
        {
            command.CommandText = SQL_UPDATE_TRAY;
            command.Parameters.Clear();
            command.Parameters.Add(GetParameter(command, Parameters.TrayTypeID, tray.TrayTypeID));
            command.Parameters.Add(GetParameter(command, Parameters.Name, tray.Name));
            command.Parameters.Add(GetParameter(command, Parameters.SizeHeight, tray.Size.Height));
            command.Parameters.Add(GetParameter(command, Parameters.SizeWidth, tray.Size.Width));
            command.Parameters.Add(GetParameter(command, Parameters.Available, tray.Available));
	        command.Parameters.Add( GetParameter( command, Parameters.Thickness, tray.Thickness ) );
			command.Parameters.Add( GetParameter( command, Parameters.IDBits, tray.IDBits ) );
            command.ExecuteNonQuery();
        }

        /// <summary>
        /// Uses the same bindings as UpdateTray against the insert statement, so the new row keeps
        /// the tray's own TrayTypeID.
        /// </summary>
        private static void InsertTray(Tray tray, IDbCommand command)
        {
            command.CommandText = SQL_INSERT_TRAY;
            command.Parameters.Clear();
            command.Parameters.Add(GetParameter(command, Parameters.TrayTypeID, tray.TrayTypeID));
            command.Parameters.Add(GetParameter(command, Parameters.Name, tray.Name));
            command.Parameters.Add(GetParameter(command, Parameters.SizeHeight, tray.Size.Height));
            command.Parameters.Add(GetParameter(command, Parameters.SizeWidth, tray.Size.Width));
            command.Parameters.Add(GetParameter(command, Parameters.Available, tray.Available));
	        command.Parameters.Add(GetParameter(command, Parameters.Thickness, tray.Thickness));
			command.Parameters.Add( GetParameter( command, Parameters.IDBits, tray.IDBits ) );
            command.ExecuteNonQuery();
        }
      
    }
}
