/*
 * Keeps the ordered list of experiment types allowed for a vessel type, in
 * VesselTypeAcquisitionTypes rows that carry an OrderBy position. Reading returns
 * ExperimentTypeCode values sorted by that position. Writing numbers the list from 0 and first
 * creates any missing experiment type through ExperimentTypes. Every method reuses a command
 * supplied by the caller and resets its text and parameters per statement, so the delete, the
 * inserts and the ExperimentTypes calls can share one transaction.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Solletra.IncuCyte.DomainModel;
using Solletra.IncuCyte.Server.DomainModel;


namespace Solletra.IncuCyte.Server.DAL
{
	public static class VesselTypeExperimentTypes
	{
		#region SQL

		/// <summary>
		/// Sorting by OrderBy returns the types in the order they were inserted.
		/// </summary>
		private const string SQL_SELECT_VESSEL_TYPE_EXPERIMENT_TYPES 
			= "SELECT "
			+ "AcquisitionTypeID "
			+ "FROM VesselTypeAcquisitionTypes "
			+ "WHERE VesselTypeID = @VesselTypeID "
			+ "ORDER BY OrderBy"
			;

		/// <summary>
		/// The AcquisitionTypeID column receives the experiment type code.
		/// </summary>
		private const string SQL_INSERT_VESSEL_TYPE_EXPERIMENT_TYPES 
			= "INSERT INTO VesselTypeAcquisitionTypes "
			+ "( VesselTypeID, AcquisitionTypeID, OrderBy ) "
			+ " VALUES ( @VesselTypeID, @ExperimentTYpeID, @OrderBy ) "
			;

		private const string SQL_DELETE_VESSEL_TYPE_EXPERIMENT_TYPES 
			= "DELETE FROM VesselTypeAcquisitionTypes "
			+ "WHERE VesselTypeID = @VesselTypeID "
			;

		#endregion

		#region Parameter Data

		private enum Parameters
		{
			ExperimentTypeID,
            OrderBy,
			VesselTypeID
		}

		private const string PARAM_VESSEL_TYPE_ID							= "@VesselTypeID";
		private const DbType TYPE_VESSEL_TYPE_ID							= DbType.Int16;

		private const string PARAM_EXPERIMENT_TYPE_ID						= "@ExperimentTypeID";
		/// <summary>
		/// Experiment type IDs and positions each bind as a single byte.
		/// </summary>
		private const DbType TYPE_EXPERIMENT_TYPE_ID						= DbType.Byte;

		private const string PARAM_ORDER_BY									= "@OrderBy";
		private const DbType TYPE_ORDER_BY									= DbType.Byte;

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
				case Parameters.VesselTypeID:
					return Database.GetParameter(command, PARAM_VESSEL_TYPE_ID, TYPE_VESSEL_TYPE_ID);
				case Parameters.ExperimentTypeID:
					return Database.GetParameter(command, PARAM_EXPERIMENT_TYPE_ID, TYPE_EXPERIMENT_TYPE_ID);
				case Parameters.OrderBy:
					return Database.GetParameter(command, PARAM_ORDER_BY, TYPE_ORDER_BY);
				default:
					return null;
			}
		}

		/// <summary>
		/// Converts each stored value with Convert.ToInt32 before casting. An ID with no matching
		/// ExperimentTypeCode member still casts, giving an unnamed enum value. Returns an empty
		/// list when the vessel type has none.
		/// </summary>
		public static List<ExperimentTypeCode> GetExperimentTypes(int vesselTypeID, IDbCommand command)
		{
			List<ExperimentTypeCode> experimentTypes = new List<ExperimentTypeCode>();

			command.CommandText = SQL_SELECT_VESSEL_TYPE_EXPERIMENT_TYPES;
			command.Parameters.Clear();
			// init the command parameters
			command.Parameters.Add( GetParameter( command, Parameters.VesselTypeID, vesselTypeID ) );
			using ( IDataReader reader = command.ExecuteReader( CommandBehavior.Default ) )
			{
				while ( reader.Read())
				{
					ExperimentTypeCode experimentType = (ExperimentTypeCode)Convert.ToInt32( reader.GetValue(0) );
					experimentTypes.Add( experimentType );
				}
			}

			return experimentTypes;
		}

		/// <summary>
		/// Positions start at 0 and follow list order, so [A, B, C] gets OrderBy 0, 1, 2. Existing
		/// rows are not removed; replacing a list takes DeleteVesselTypeExperimentTypes first.
		/// </summary>
		public static void InsertVesselTypeExperimentTypes(int vesselTypeID, List<ExperimentTypeCode> experimentTypes, IDbCommand command)
		{
			int orderBy = 0;
            foreach (ExperimentTypeCode experimentType in experimentTypes)
            {
                // A missing experiment type is inserted first on the same command. That call
                // changes the command, which is why the link insert's text and parameters are set
                // again inside the loop.
                if (!ExperimentTypes.ExperimentTypeExists(experimentType, command))
                    ExperimentTypes.InsertExperimentType(experimentType, command);

            command.CommandText = SQL_INSERT_VESSEL_TYPE_EXPERIMENT_TYPES;
            command.Parameters.Clear();
			// init the command parameters
			command.Parameters.Add( GetParameter( command, Parameters.ExperimentTypeID, (int)experimentType ) );
			command.Parameters.Add( GetParameter( command, Parameters.VesselTypeID, vesselTypeID ) );
			command.Parameters.Add( GetParameter( command, Parameters.OrderBy, orderBy ) );
			command.ExecuteNonQuery();
				orderBy++;
            }
		}

		/// <summary>
		/// Removes every experiment type link for the vessel type. Finding no rows is not an error.
		/// </summary>
		public static void DeleteVesselTypeExperimentTypes(int vesselTypeID, IDbCommand command)
		{
			command.CommandText = SQL_DELETE_VESSEL_TYPE_EXPERIMENT_TYPES;
			command.Parameters.Clear();
			// init the command parameters
			command.Parameters.Add( GetParameter( command, Parameters.VesselTypeID, vesselTypeID ) );
			command.ExecuteNonQuery();
		}

	}
}
