/*
 * Field-only state form pairing an objective state with a cube state.
 */
namespace Solletra.IncuCyte.Models.Devices.Optics
{
    public class OpticsConfigState
    {
        public OpticsConfigState() { }

        public ObjectiveState Objective;
        public CubeState Cube;
    }
}
