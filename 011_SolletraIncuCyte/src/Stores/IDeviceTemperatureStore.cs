using Solletra.IncuCyte.Models.Devices;
using System;
using System.Collections.Generic;

namespace Solletra.IncuCyte.Stores
{
	/// <summary>
	/// Reads recorded device temperatures. The range overloads take a start and end DateTime; the
	/// third overload also caps the number returned at maxResults, for callers that plot or page
	/// long ranges.
	/// </summary>
	public interface IDeviceTemperatureStore
		{
		/// <summary>
		/// Get the latest device temperature on file
		/// </summary>
		/// <returns></returns>
		IDeviceTemperature GetLatestDeviceTemperature();

		/// <summary>
		/// Get the device temperatures enumerated in the given date range
		/// </summary>
		/// <returns></returns>
		IEnumerable<IDeviceTemperature> GetDeviceTemperatures(DateTime start, DateTime end);

		/// <summary>
		/// Get the device temperatures enumerated in the given date range
		/// with at most the maximum result set size
		/// </summary>
		/// <param name="start"></param>
		/// <param name="end"></param>
		/// <param name="maxResults"></param>
		/// <returns></returns>
		IEnumerable<IDeviceTemperature> GetDeviceTemperatures(DateTime start, DateTime end, int maxResults);

		}
	}
