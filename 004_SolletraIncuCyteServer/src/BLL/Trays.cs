using System.Collections.Generic;
using Solletra.IncuCyte.Server.DAL;
using Solletra.IncuCyte.Server.DomainModel;
using System.Transactions;
using Solletra.IncuCyte.Models.Devices;
using Solletra.IncuCyte.Models.Devices.HardwareControls;

namespace Solletra.IncuCyte.Server.BLL
{
    /// <summary>
	/// Contains business logic for tray management. Collaborates with the
	/// Trays DAL class.
	/// </summary>
	public static class Trays
	{
		#region Write Methods

        /// <summary>
        /// The trays are saved before the hardware is told, so the hardware reads schedules that
        /// are already stored. If the save throws, no signal is sent.
        /// </summary>
        public static void InsertTrays(List<Tray> trays)
		{
            Solletra.IncuCyte.Server.DAL.Trays.SaveTrays(trays);
            new HardwareControlSignaler().SchedulesChanged();
        }
		#endregion
	}
}
