/*
 * Maps a SessionTypeCode to its SessionType. Each instance is created on first request and then
 * reused from a static field, so repeated calls for one code normally return the same object.
 */
namespace Solletra.IncuCyte
{
    public static class SessionTypeCodeExtensions
    {
        private static SessionType _DeviceSessionType = null;
        private static SessionType _ArchiveSessionType = null;
        private static SessionType _DemoSessionType = null;

        public static SessionType ToSessionType(this SessionTypeCode code)
        {
            // Equality does not depend on the cached instance, because SessionType.Equals compares
            // only TypeCode.
            switch (code)
            {
                case SessionTypeCode.Archive:
                    if (_ArchiveSessionType == null)
                    {
                        _ArchiveSessionType = new ArchiveSessionType();
                    }
                    return _ArchiveSessionType;
                case SessionTypeCode.Device:
                    if (_DeviceSessionType == null)
                    {
                        _DeviceSessionType = new DeviceSessionType();
                    }
                    return _DeviceSessionType;
                case SessionTypeCode.Demo:
                    if (_DemoSessionType == null)
                    {
                        _DemoSessionType = new DemoSessionType();
                    }
                    return _DemoSessionType;
                default:
                    // Any code other than the three handled values throws instead of returning
                    // null.
                    throw new UnexpectedCaseException(code);
            }
        }
    }
}
