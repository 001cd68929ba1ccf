/*
 * Stores the catalog entry strings attached to a vessel type, one row per VesselTypeID and
 * CatalogEntry. Every method runs on a command supplied by the caller and resets its text and
 * parameters, so these calls can join the caller's connection and transaction. The insert only
 * adds rows, so replacing a vessel type's entries takes DeleteVesselTypeCatalogEntries first and
 * then InsertVesselTypeCatalogEntries.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using Solletra.IncuCyte.Server.DomainModel;


namespace Solletra.IncuCyte.Server.DAL
{
	public static class VesselTypeCatalogEntries
	{
		#region SQL


		/// <summary>
		/// With no ORDER BY, entries come back in whatever order the database returns them.
		/// </summary>
		private const string SQL_SELECT_VESSEL_TYPE_CATALOG_ENTRIES 
			= "SELECT "
			+ "CatalogEntry "
			+ "From VesselTypeCatalogEntries "
			+ "WHERE VesselTypeID = @VesselTypeID "
			;

		private const string SQL_INSERT_VESSEL_TYPE_CATALOG_ENTRIES
			= "INSERT INTO VesselTypeCatalogEntries "
			+ "( VesselTypeID, CatalogEntry ) "
			+ "VALUES ( @VesselTypeID, @CatalogEntry ) "
			;

		private const string SQL_DELETE_VESSEL_TYPE_CATALOG_ENTRIES
			= "DELETE FROM VesselTypeCatalogEntries "
			+ "WHERE VesselTypeID = @VesselTypeID "
			;

		#endregion

		#region Parameter Metadata

		private enum Parameters
		{
			CatalogEntry,
			VesselTypeID
		}

		private const string PARAM_CATALOG_ENTRY							= "@CatalogEntry";
		private const DbType TYPE_CATALOG_ENTRY								= DbType.String;
		/// <summary>
		/// The parameter for a catalog entry is declared with length 50.
		/// </summary>
		private const int SIZE_CATALOG_ENTRY								= 50;

		private const string PARAM_VESSEL_TYPE_ID							= "@VesselTypeID";
		/// <summary>
		/// Vessel type IDs bind as Int16.
		/// </summary>
		private const DbType TYPE_VESSEL_TYPE_ID							= DbType.Int16;

		#endregion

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
				case Parameters.CatalogEntry:
					return Database.GetParameter(command, PARAM_CATALOG_ENTRY, TYPE_CATALOG_ENTRY, SIZE_CATALOG_ENTRY);
				case Parameters.VesselTypeID:
					return Database.GetParameter(command, PARAM_VESSEL_TYPE_ID, TYPE_VESSEL_TYPE_ID);
				default:
					return null;
			}
		}

		/// <summary>
		/// Returns an empty list when the vessel type has no entries. The reader is disposed before
		/// returning, so the command can run another statement afterwards.
		/// </summary>
		public static List<String> GetCatalogEntries(int vesselTypeID, IDbCommand command)
		{
			List<String> catalogEntries = new List<string>();

			command.CommandText = SQL_SELECT_VESSEL_TYPE_CATALOG_ENTRIES;
			command.Parameters.Clear();
			// init the command parameters
			command.Parameters.Add( GetParameter( command, Parameters.VesselTypeID, vesselTypeID ) );
			using ( IDataReader reader = command.ExecuteReader( CommandBehavior.Default ) )
			{
				while ( reader.Read())
				{
					catalogEntries.Add( reader.GetString( 0 ) );
				}
			}

			return catalogEntries;
		}

		/// <summary>
		/// Runs one insert per entry, in list order, resetting the text and parameters each time.
		/// An empty list writes nothing.
		/// </summary>
		public static void InsertVesselTypeCatalogEntries(int vesselTypeID, List<String> catalogEntries, IDbCommand command)
		{
			foreach ( String catalogEntry in catalogEntries )
			{
				command.CommandText = SQL_INSERT_VESSEL_TYPE_CATALOG_ENTRIES;
				command.Parameters.Clear();
				// init the command parameters
				command.Parameters.Add( GetParameter( command, Parameters.CatalogEntry, catalogEntry ) );
				command.Parameters.Add( GetParameter( command, Parameters.VesselTypeID, vesselTypeID ) );
				command.ExecuteNonQuery();
			}
		}

		/// <summary>
		/// Removes every entry of the vessel type. Finding no rows is not an error.
		/// </summary>
		public static void DeleteVesselTypeCatalogEntries(int vesselTypeID, IDbCommand command)
		{
			command.CommandText = SQL_DELETE_VESSEL_TYPE_CATALOG_ENTRIES;
			command.Parameters.Clear();
			// init the command parameters
			command.Parameters.Add( GetParameter( command, Parameters.VesselTypeID, vesselTypeID ) );
			command.ExecuteNonQuery();
		}

	}
}
