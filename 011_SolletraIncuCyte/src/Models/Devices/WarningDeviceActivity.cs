/*
 * Warning activities share a fixed orange colour from WarningDeviceActivityBase, which leaves
 * IsImportant at DeviceActivity's false default. Each concrete class fixes one type code. The disk
 * and database nearly-full, bad controller fan and RAID degraded activities override IsImportant
 * to true. Restarting, updating, the two high-temperature activities and RAID rebuilding stay
 * unimportant.
 */
namespace Solletra.IncuCyte.Models.Devices
{
    using System.Drawing;

    public abstract class WarningDeviceActivityBase : DeviceActivity
    {
        public override Color Color
        {
            get
            {
                // Full-alpha orange shared by every warning activity below, since none of them
                // overrides Color.
                return Color.FromArgb(255, 169, 64);
            }
        }
    }

    public class RestartingDeviceActivity : WarningDeviceActivityBase
    {
        public override DeviceActivityTypeCode TypeCode
        {
            get { return DeviceActivityTypeCode.Restarting; }
        }
    }

    public class DiskNearlyFullDeviceActivity : WarningDeviceActivityBase
    {
        public override DeviceActivityTypeCode TypeCode
        {
            get { return DeviceActivityTypeCode.DiskNearlyFull; }
        }

        /// <summary>
        /// Raises this warning to important, unlike the base default.
        /// </summary>
        public override bool IsImportant
        {
            get { return true; }
        }
    }

    public class UpdatingDeviceActivity : WarningDeviceActivityBase
    {
        public override DeviceActivityTypeCode TypeCode
        {
            get { return DeviceActivityTypeCode.Updating; }
        }
    }

    public class DatabaseNearlyFullDeviceActivity : WarningDeviceActivityBase
    {
        public override DeviceActivityTypeCode TypeCode
        {
            get { return DeviceActivityTypeCode.DatabaseNearlyFull; }
        }

        public override bool IsImportant
        {
            get { return true; }
        }
    }

    public class BadControllerFanDeviceActivity : WarningDeviceActivityBase
    {
        public override DeviceActivityTypeCode TypeCode
        {
            get { return DeviceActivityTypeCode.BadControllerFan; }
        }

        public override bool IsImportant
        {
            get { return true; }
        }
    }

    public class HighCpuTempDeviceActivity : WarningDeviceActivityBase
    {
        public override DeviceActivityTypeCode TypeCode
        {
            get { return DeviceActivityTypeCode.HighCpuTemp; }
        }
    }

    public class HighPchTempDeviceActivity : WarningDeviceActivityBase
    {
        public override DeviceActivityTypeCode TypeCode
        {
            get { return DeviceActivityTypeCode.HighPchTemp; }
        }
    }

    public class RaidDegradedDeviceActivity : WarningDeviceActivityBase
    {
        public override DeviceActivityTypeCode TypeCode
        {
            get { return DeviceActivityTypeCode.RaidDegraded; }
        }

        /// <summary>
        /// RAID degraded is important, while RAID rebuilding below keeps the false default.
        /// RaidOffline is a separate code that DeviceActivity.IsRaidOffline tests.
        /// </summary>
        public override bool IsImportant
        {
            get { return true; }
        }
    }

    public class RaidRebuildingDeviceActivity : WarningDeviceActivityBase
    {
        public override DeviceActivityTypeCode TypeCode
        {
            // Not overridden here, so this activity stays unimportant through
            // WarningDeviceActivityBase.
            get { return DeviceActivityTypeCode.RaidRebuilding; }
        }
    }
}
