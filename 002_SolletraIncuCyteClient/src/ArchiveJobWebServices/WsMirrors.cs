/*
 * Partial mirrors of archive job service types. ScanDateTimeState implements the domain
 * IScanDateTimeState, so it can be passed where that interface is expected.
 */
using System;

namespace Solletra.IncuCyte.Client.ArchiveJobWebServices
{
    public partial class ScanDateTimeState : Solletra.IncuCyte.Models.Domain.Vessels.IScanDateTimeState
    {
        public int Year { get; set; }
        public int Month { get; set; }
        public int Day { get; set; }
        public int Hour24 { get; set; }
        public int Minute { get; set; }
    }

    public enum ArchiveJobTypeCode
    {
        /// <summary>
        /// No member is 0, so a default value matches none of them.
        /// </summary>
        ViaClient = 1,
        ViaDevice = 2,
        Auto = 3
    }

    public enum UserPermissionLevelTypeCode
    {
        Guest = 1,
        LimitedUser = 2,
        StandardUser = 3,
        Admin = 4
    }

    public partial class TotalAndRemainingCount
    {
        public int Total { get; set; }
        public int Remaining { get; set; }
    }
}
