/*
 * Turns an ArchiveJobTypeCode into an ArchiveJobType and tests a code for each of the three kinds.
 * For each code, the instance is created on first request and kept in a static field, so later
 * calls for the same code return that same object. A code outside Auto, ViaClient and ViaDevice
 * throws.
 */
using Solletra.IncuCyte.Models;

namespace Solletra.IncuCyte.Models.Domain.Archiving.Jobs
{
    public static class ArchiveJobTypeCodeExtensions
    {
        static AutoArchiveJobType _auto;
        static ViaDeviceArchiveJobType _device;
        static ViaClientArchiveJobType _client;

        public static ArchiveJobType ToArchiveJobType(this ArchiveJobTypeCode code)
        {
            switch (code) {
                case ArchiveJobTypeCode.Auto:
                    if (_auto == null)
                        _auto = new AutoArchiveJobType();
                    return _auto;
                case ArchiveJobTypeCode.ViaClient:
                    if (_client == null)
                        _client = new ViaClientArchiveJobType();
                    return _client;
                case ArchiveJobTypeCode.ViaDevice:
                    if (_device == null)
                        _device = new ViaDeviceArchiveJobType();
                    return _device;
                default:
                    // This is reached, for example, by an integer cast to the enum that matches
                    // none of the three cases.
                    throw new UnexpectedCaseException(code);
            }
        }

        public static bool IsViaClient(this ArchiveJobTypeCode code)
        {
            return code == ArchiveJobTypeCode.ViaClient;
        }

        public static bool IsViaDevice(this ArchiveJobTypeCode code)
        {
            return code == ArchiveJobTypeCode.ViaDevice;
        }

        public static bool IsAuto(this ArchiveJobTypeCode code)
        {
            return code == ArchiveJobTypeCode.Auto;
        }
    }
}
