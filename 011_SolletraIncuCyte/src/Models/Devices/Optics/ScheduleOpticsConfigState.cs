/*
 * State form of a schedule optics config, adding an ID and a user name.
 */
namespace Solletra.IncuCyte.Models.Devices.Optics
{
    public class ScheduleOpticsConfigState : OpticsConfigState
    {
        public ScheduleOpticsConfigState() { }
        public int ID;
        public string UserName;
    }
}
