/*
 * Keeps a raw update state together with the model built from it. Both fields are public and are
 * not checked for null.
 */
namespace Solletra.IncuCyte.Models.Devices
{
    public class DeviceStatusUpdatePair
    {
        public DeviceStatusUpdateState State;
        public DeviceStatusUpdate Update;

        public DeviceStatusUpdatePair(DeviceStatusUpdateState aState, DeviceStatusUpdate aUpdate)
        {
            State = aState;
            Update = aUpdate;
        }
    }
}
