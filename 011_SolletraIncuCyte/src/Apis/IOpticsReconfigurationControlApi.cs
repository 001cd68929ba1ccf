/*
 * Supports changing the active optics. It lists objectives and cubes, reports the current schedule
 * optics and hardware configuration, checks the color cube license, and applies a chosen cube and
 * objective for a user.
 */
using System.Collections.Generic;
using Solletra.IncuCyte.Models.Devices;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Users;

namespace Solletra.IncuCyte.Apis
{
	public interface IOpticsReconfigurationControlApi
	{
		IEnumerable<Objective> AllObjectives();
		IEnumerable<Cube> AllCubes();
		ScheduleOpticsConfig CurrentScheduleOpticsConfig();
		HardwareConfig GetHardwareConfig();
		/// <summary>
		/// The flag asks for a result that skips any cached copy; no other member here offers that
		/// choice.
		/// </summary>
		DeviceActivity DeviceActivity(bool bypassCache);
		void SetCurrentOpticsConfig(Cube c,Objective o,User s);
		User User();
		bool HasColorCubeLicense();
	}
}
