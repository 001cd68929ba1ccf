using System;

namespace Solletra.OSes.IO
{
    /// <summary>
    /// Space on one drive when it was read.
    /// </summary>
    public class DiskUsage
    {
        public string Drive { get; set; }
        public DateTime Timestamp { get; set; }
        /// <summary>Free bytes this user may use.</summary>
        public long FreeBytes { get; set; }
        public long TotalBytes { get; set; }
        /// <summary>All free bytes, quotas aside.</summary>
        public long TotalFreeBytes { get; set; }
        public bool SuccessfullyRead { get; set; }
    }
}
