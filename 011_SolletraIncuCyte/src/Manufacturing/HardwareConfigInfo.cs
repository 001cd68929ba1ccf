/*
 * Mutable value type that holds a fan configuration index and a build type as plain ints. A
 * default instance holds 0 in both.
 */
namespace Solletra.IncuCyte.Manufacturing
{
    public struct HardwareConfigInfo
    {
        public int ActiveFanConfigIndex;
        public int BuildType;
    }
}
