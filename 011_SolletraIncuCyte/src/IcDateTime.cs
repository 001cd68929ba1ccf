/*
 * Converts an IDateTimeState to a DateTime through SnDateTime, always passing DateTimeKind.Local.
 */
using System;

namespace Solletra.IncuCyte {
    public static class IcDateTime {
        
        public static DateTime ToDateTime(IDateTimeState value) {
            return SnDateTime.ToDateTime(value, DateTimeKind.Local);
        }
    }
}
