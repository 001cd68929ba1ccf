/*
 * Reads and writes device temperature readings in the MainEntityDB context, converting between
 * database rows and the device-model DeviceTemperature. Range queries raise an early start to
 * DateTimeMinValue and filter on DeviceDateTime, with both ends inclusive. The capped overload
 * thins a range by keeping only every n-th row. Add only queues an insert, which reaches the
 * database when the context is submitted.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solletra.IncuCyte.Models.Devices;
using DbDeviceTemperature = Solletra.IncuCyte.Models.Data.EntityFramework.DeviceTemperature;

namespace Solletra.IncuCyte.Repositories.Locals
{
    public class DeviceTemperatureRepository : LocalRepository
	{
		#region Construction
		public DeviceTemperatureRepository(LocalRepositorySet aRepository) : base(aRepository) { }
		#endregion

		#region Public
		public DeviceTemperature LatestDeviceTemperature()
		{
			// Newest reading by DeviceDateTime, or null when the table is empty.
			return MainEntityDB.DeviceTemperatures.OrderByDescending(t => t.DeviceDateTime).Select(t => t.Convert()).FirstOrDefault();
		}
		public IEnumerable<DeviceTemperature> GetDeviceTemperatures(DateTime start, DateTime end)
		{
			// Any earlier start is raised to DateTimeMinValue before it reaches the query.
			if (start < DateTimeMinValue)
			{
				start = DateTimeMinValue;
			}
			// The query is deferred, so the database is read each time the result is enumerated,
			// not when this method returns.
			return MainEntityDB.DeviceTemperatures.Where(t => t.DeviceDateTime >= start && t.DeviceDateTime <= end)
				.OrderBy(t => t.DeviceDateTime)
				.Select(t => t.Convert());
		}

		public void Add(DeviceTemperature temp)
		{
			// Gantry board readings are stored in DegreesCelsius and cube board readings in
			// FilterCubeTemp_celcius.
			MainEntityDB.DeviceTemperatures.InsertOnSubmit(new DbDeviceTemperature
			{
				CameraTemp_celcius = temp.CameraDegreesCelcius,
				DegreesCelsius = temp.GantryBoardDegreesCelcius,
				DeviceActivityTypeID = temp.DeviceActivity.Convert(),
				DeviceDateTime = temp.DeviceDateTime,
				FilterCubeTemp_celcius = temp.CubeBoardDegreesCelcius,
				AcquisitionTypeID = temp.AcquisitionTypeID,
				PredictedTemp_celcius = temp.PredictedTemp,
				OpticsBoardTemp_celcius = temp.OpticsBoardDegreesCelcius
			});
		}

		public IEnumerable<DeviceTemperature> GetDeviceTemperatures(DateTime start, DateTime end, int maxReturnedResults)
		{
			// A cap of zero or less gives an empty list without touching the database.
			if (maxReturnedResults <= 0)
			{
				return new List<DeviceTemperature>();
			}

			if (start < DateTimeMinValue)
			{
				start = DateTimeMinValue;
			}

			int numberOfRecords = MainEntityDB.DeviceTemperatures.Where(t => t.DeviceDateTime >= start && t.DeviceDateTime <= end).Count();
			int i = 1;
			if (numberOfRecords > maxReturnedResults)
			{
				// The stride is the count divided by the cap, rounded up. For example, 250 rows
				// with a cap of 100 give i = 3, so rows 3, 6 … 249 are kept, which is 83 rows.
				i = (int)Math.Ceiling(((double)numberOfRecords) / maxReturnedResults);
			}

			// When i is 1, every row number mod 1 is 0, so the whole range is returned.
			// ExecuteQuery sends {0} to {2} as query parameters.
			var sql = "SELECT * FROM (SELECT *, ROW_NUMBER() OVER (ORDER BY DeviceDateTime) % {0} AS RowMod FROM DeviceTemperatures WHERE DeviceDateTime >= {1} AND DeviceDateTime <= {2}) sub WHERE RowMod = 0";
			return MainEntityDB.ExecuteQuery<DbDeviceTemperature>(sql, i, start, end).Select(t => t.Convert());
		}
		#endregion
	}
}
