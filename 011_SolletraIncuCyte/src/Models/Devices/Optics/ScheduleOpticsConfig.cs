using Newtonsoft.Json;

namespace Solletra.IncuCyte.Models.Devices.Optics
{
    /// <summary>
    /// Represents optical values that were selected on the schedule in Incucyte GUI.  This class is a container
    /// for detecting when optical values differ from what's set on schedule -- upon an editing of/apply of hits 
    /// done on the optics editor tab set from schedule mode.
    /// </summary>
    public class ScheduleOpticsConfig : OpticsConfig
    {
        public ScheduleOpticsConfig(int id, Objective o, Cube c, string userName, bool detectedCube = false)
            : base(o, true, c)
        {
            ID = id;
            UserName = userName;
            DetectedCube = detectedCube;
        }

        public ScheduleOpticsConfig(ScheduleOpticsConfigState aState)
            : this(
                  aState.ID,
                  Objective.CreateObjective(aState.Objective),
                  new Cube(aState.Cube),
                  aState.UserName)
        { }

        public int ID { get; private set; }
        public string UserName { get; private set; }

        public bool DetectedCube { get; private set; }
    }
}
