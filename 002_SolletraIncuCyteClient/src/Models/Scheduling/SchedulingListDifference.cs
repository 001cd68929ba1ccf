/*
 * Differences between two schedule lists. The undescribed Category members split the described
 * ones into Information, Caution and Warning bands. Values rise in declaration order, so a member
 * compares greater than every marker before it: CoolingShorter > CautionCategory, but
 * CoolingShorter < WarningCategory.
 */
using System.ComponentModel;

namespace Solletra.IncuCyte.Client.Models.Scheduling
{
    public enum SchedulingListDifference
    {
        [Description("No changes were found.")]
        None,

        InformationCategory,

        [Description("A scan group has been completely removed.  This scan layout will be completed in fewer scans.")]
        ScanGroupRemoved,

        [Description("A vessel has been removed or changed, increasing the length of a cooling period.")]
        CoolingLonger,

        CautionCategory,

        [Description("A vessel has been changed to increase the amount of time to scan, decreasing the length of a cooling period in order to maintain a scan group time.")]
        CoolingShorter,

        WarningCategory,

        [Description("A change has forced at least one scan group's time to change.")]
        ChangedScanOffsets

    }
}
