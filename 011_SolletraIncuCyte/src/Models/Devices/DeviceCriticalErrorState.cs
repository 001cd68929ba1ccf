/*
 * Critical error state of a device: 0 is Unknown, 1 is normal, and 2 marks a missing D partition.
 */
namespace Solletra.IncuCyte.Models.Devices
{
    public enum DeviceCriticalErrorState
    {
        Unknown = 0,
        DeviceNormal = 1,
        DPartitionMissing = 2
    }
}
