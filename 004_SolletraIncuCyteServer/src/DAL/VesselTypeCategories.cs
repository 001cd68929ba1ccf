/*
 * Records VesselTypeCategory enum values in the VesselTypeCategories table, keyed by each value's
 * integer and storing its ToString name beside it. Both public methods run on a command supplied
 * by the caller, so a caller can check VesselTypeCategoryExists and then call
 * InsertVesselTypeCategory within its own transaction.
 */
using System;
using System.Data;
using Solletra.IncuCyte.Server.DomainModel;


namespace Solletra.IncuCyte.Server.DAL
{
	public static class VesselTypeCategories
	{
		#region SQL


		/// <summary>
		/// Selects only the key; VesselTypeCategoryExists hands this query to Database.Exists.
		/// </summary>
		private const string SQL_VESSEL_TYPE_CATEGORY_EXISTS 
			= "SELECT "
			+ "VesselTypeCategoryID "
			+ "FROM VesselTypeCategories "
			+ "WHERE VesselTypeCategoryID = @VesselTypeCategoryID "
			;

		/// <summary>
		/// The ID is written from the enum value, not generated.
		/// </summary>
		private const string SQL_INSERT_VESSEL_TYPE_CATEGORY 
			= "INSERT INTO VesselTypeCategories "
			+ "( VesselTypeCategoryID, Name ) "
			+ "VALUES ( @VesselTypeCategoryID, @Name ) "
			;


		#endregion

		#region Parameter Metadata

		private enum Parameters
		{
			Name,
			VesselTypeCategoryID
		}

		private const string PARAM_VESSEL_TYPE_CATEGORY_ID					= "@VesselTypeCategoryID";
		/// <summary>
		/// The category ID binds as a byte, so enum values must fit in 0–255.
		/// </summary>
		private const DbType TYPE_VESSEL_TYPE_CATEGORY_ID					= DbType.Byte;

		private const string PARAM_NAME										= "@Name";
		private const DbType TYPE_NAME										= DbType.String;
		private const int SIZE_NAME											= 50;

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
				case Parameters.Name:
					return Database.GetParameter(command, PARAM_NAME, TYPE_NAME, SIZE_NAME);
				case Parameters.VesselTypeCategoryID:
					return Database.GetParameter(command, PARAM_VESSEL_TYPE_CATEGORY_ID, TYPE_VESSEL_TYPE_CATEGORY_ID);
				default :
					return null;
			}
		}

		public static bool VesselTypeCategoryExists(VesselTypeCategory vesselTypeCategory, IDbCommand command)
		{
			command.CommandText = SQL_VESSEL_TYPE_CATEGORY_EXISTS;
			command.Parameters.Clear();
			// Casts the enum to int before binding it to the byte-typed parameter.
			command.Parameters.Add( GetParameter( command, Parameters.VesselTypeCategoryID, (int)vesselTypeCategory ) );
			return Database.Exists( command );
		}

		public static void InsertVesselTypeCategory(VesselTypeCategory vesselTypeCategory, IDbCommand command)
		{
			command.CommandText = SQL_INSERT_VESSEL_TYPE_CATEGORY;
			command.Parameters.Clear();
			// init the command parameters
			command.Parameters.Add( GetParameter( command, Parameters.VesselTypeCategoryID, (int)vesselTypeCategory ) );
			// Stores the enum member's name. For a value with no named member, ToString gives the
			// number as text, for example "9".
			command.Parameters.Add( GetParameter( command, Parameters.Name, vesselTypeCategory.ToString() ) );
			command.ExecuteNonQuery();
		}

	}
}
