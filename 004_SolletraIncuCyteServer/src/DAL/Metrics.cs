using System;
using System.Collections.Generic;
using System.Data;

using Solletra.IncuCyte.Server.DomainModel;
using Solletra.IncuCyte.Server.DAL;

using SDM = Solletra.IncuCyte.Server.DomainModel;

namespace Solletra.IncuCyte.Server.DAL
{
	/// <summary>
	/// Controls persistence of the Metric object/type.
	/// </summary>
	public static class Metrics
	{
		#region Constants

		//------------------------------------------------------------------
		// SQL INSERTS
		//------------------------------------------------------------------
		private const string SQL_INSERT_METRIC = "INSERT INTO ScanVesselMetrics ( ScanVesselMetricTypeID, ScanVesselMetricDateTime, VesselID, ScanDateTime, ToString) VALUES ( @ScanVesselMetricTypeID, @ScanVesselMetricDateTime, @VesselID, @ScanDateTime, @ToString) SELECT ScanVesselMetricID FROM ScanVesselMetrics WHERE ScanVesselMetricID = SCOPE_IDENTITY() ";


		//------------------------------------------------------------------
		// SqlParameters
		//------------------------------------------------------------------

		// Parameter: MetricDateTime
		private const string PARAM_METRIC_DATE_TIME = "@ScanVesselMetricDateTime";
		private const DbType TYPE_METRIC_DATE_TIME = DbType.DateTime;

		// Parameter: MetricTypeID
		private const string PARAM_METRIC_TYPE_ID = "@ScanVesselMetricTypeID";
		private const DbType TYPE_METRIC_TYPE_ID = DbType.Int32;

		// Parameter: ScanDateTime
		private const string PARAM_SCAN_DATE_TIME = "@ScanDateTime";
		private const DbType TYPE_SCAN_DATE_TIME = DbType.DateTime;

		// Parameter: VesselID
		private const string PARAM_VESSEL_ID = "@VesselID";
		private const DbType TYPE_VESSEL_ID = DbType.Int32;

		// Parameter: ToString
		private const string PARAM_TO_STRING = "@ToString";
		private const DbType TYPE_TO_STRING = DbType.AnsiString;
		/// <summary>
		/// ToString is stored as ANSI text limited to 6000 characters.
		/// </summary>
		private const int SIZE_TO_STRING = 6000;
		#endregion


		/// <summary>
		/// Identifies a parameter (argument) to methods that have to build and return parameter.
		/// </summary>
		private enum Parameters
		{
			MetricDateTime,
			MetricTypeID,
			ScanDateTime,
			VesselID,
			ToString
		}



		/// <summary>
		/// Returns a Parameter.
		/// </summary>
		/// <param name="command">Command to add the parameter to.</param>
		/// <param name="parameter">The constant parameter id.</param>
		/// <param name="value">The value of the parameter.</param>
		/// <returns></returns>
		private static IDbDataParameter GetParameter(IDbCommand command, Parameters parameter, object value)
		{
			IDbDataParameter parm = GetParameter(command, parameter);
			parm.Value = value;
			return parm;
		}


		/// <summary>
		/// Returns a Parameter.
		/// </summary>
		/// <param name="command">Command to add the parameter to.</param>
		/// <param name="parameter">The constant parameter id.</param>
		/// <returns></returns>
		private static IDbDataParameter GetParameter(IDbCommand command, Parameters parameter)
		{
			switch (parameter)
			{
				case Parameters.MetricDateTime:
					return Database.GetParameter(command, Metrics.PARAM_METRIC_DATE_TIME, Metrics.TYPE_METRIC_DATE_TIME);
				case Parameters.MetricTypeID:
					return Database.GetParameter(command, Metrics.PARAM_METRIC_TYPE_ID, Metrics.TYPE_METRIC_TYPE_ID);
				case Parameters.ScanDateTime:
					return Database.GetParameter(command, Metrics.PARAM_SCAN_DATE_TIME, Metrics.TYPE_SCAN_DATE_TIME);
				case Parameters.VesselID:
					return Database.GetParameter(command, Metrics.PARAM_VESSEL_ID, Metrics.TYPE_VESSEL_ID);
				case Parameters.ToString:
					return Database.GetParameter(command, Metrics.PARAM_TO_STRING, Metrics.TYPE_TO_STRING, Metrics.SIZE_TO_STRING);
				default:
					break;
			}
			// Reached only for a Parameters value that none of the cases above handle; adding a
			// null parameter would then fail.
			return null;
		}





		/// <summary>
		/// Attempts to insert new Metric object, type and data.
		/// </summary>
		/// <param name="vesselID">The ID of the vessel/database this metric applies to.</param>
		/// <param name="scanDateTime">Time the original images were scanned.</param>
		/// <param name="metric">The metric instance.</param>
		public static void InsertMetric(int vesselID, DateTime scanDateTime, Metric metric)
		{
			// Inside a DbConnectionScope this using does not close the shared connection.
			using(IDbConnection conn = Database.GetOpenConnection())
			{
				using(IDbTransaction trans = conn.BeginTransaction())
				{
					using(IDbCommand cmd = Database.GetCommand(SQL_INSERT_METRIC, conn, trans))
					{
						scanDateTime = InsertMetric(vesselID, scanDateTime, metric, cmd);
						// Commit comes only after all sectors are written; an exception rolls back
						// the metric and its sectors together.
						trans.Commit();
					}
				}
			}
		}

		/// <summary>
		/// Attempts to insert new Metric object, type and data.
		/// </summary>
		/// <param name="vesselID">The ID of the vessel/database this metric applies to.</param>
		/// <param name="scanDateTime">Time the original images were scanned.</param>
		/// <param name="metric">The metric instance.</param>
		/// <param name="command">The command object to use to make this call.</param>
		/// <returns>The scan date time.</returns>
		public static DateTime InsertMetric(int vesselID, DateTime scanDateTime, Metric metric, IDbCommand command)
		{
			// syncronize with db
			//---------------------------
			int metricTypeID = MetricTypes.GetMetricTypeID(metric.MetricType, command);
			metric.MetricType.MetricTypeID = metricTypeID;
			// Prepare for insert
			//---------------------------
			command.Parameters.Clear();
			command.CommandText = SQL_INSERT_METRIC;
			// Add parameters for foreign key constraints
			//---------------------------
			command.Parameters.Add(GetParameter(command, Parameters.ScanDateTime, scanDateTime));
			command.Parameters.Add(GetParameter(command, Parameters.VesselID, vesselID));
			// Add these parameters for the initial insert
			//---------------------------
			command.Parameters.Add(GetParameter(command, Parameters.ToString, ""));
			command.Parameters.Add(GetParameter(command, Parameters.MetricDateTime, metric.DateTime));
			command.Parameters.Add(GetParameter(command, Parameters.MetricTypeID, metric.MetricType.MetricTypeID));
			// Insert
			//----------------------------
			InsertMetricSectors(Convert.ToInt32(command.ExecuteScalar()), metric, command );
			// The scan time is returned unchanged.
			return scanDateTime;
		}





		/// <summary>
		/// Writes all the sectors in the Metric.
		/// </summary>
		/// <param name="metricID">The ID of the metric.</param>
		/// <param name="metric">The metric.</param>
		/// <param name="command">The command to use to write the sector.</param>
		private static void InsertMetricSectors(int metricID, Metric metric, IDbCommand command )
		{
			// Assumes the data set is valid; a null MetricDataSet or short data throws here and
			// aborts the transaction.
			for (int row = 0; row < metric.MetricDataSet.Rows.Count; row++)
			{
				SDM.Sector sector = metric.MetricDataSet.Rows[row];
				List<float> data = metric.MetricDataSet.GetRowData(row);

				//NOTE: Sector insertion process necessitates the condition to avoid record flood with unmatched data.

				for (int column = 0; column < metric.MetricDataSet.Columns; column++)
				{
					// NaN cells are not stored, so a missing value becomes an absent row, not a
					// null.
					if(!float.IsNaN(data[column]))
					{
						float dataFloat = Convert.ToSingle(data[column]);
						Sectors.InsertMetricSector(metricID, sector, column, dataFloat, command);
					}
				}
			}
		}
	}
}
