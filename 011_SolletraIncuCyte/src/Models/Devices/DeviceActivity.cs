/*
 * Models a device's current activity as an object keyed by a DeviceActivityTypeCode. Subclasses
 * supply the type code and colour, and may override IsScanning and IsImportant. Equality, hashing,
 * display text and the capability queries all come from the type code, most by forwarding it to
 * extension methods. Two instances with the same code compare equal whatever their class.
 */
namespace Solletra.IncuCyte.Models.Devices
{
    using System.Drawing;
    using Solletra.IncuCyte.Models.Devices.PowerDowns;
    using Solletra.IncuCyte.Models.Domain.Jobs;
    using Solletra.IncuCyte.Repositories.AppSettingRepositories;

    public abstract class DeviceActivity
    {
        public abstract DeviceActivityTypeCode TypeCode { get; }

        public abstract Color Color { get; }

        public override bool Equals(object obj)
        {
            // Null and objects that are not a DeviceActivity both become null here and compare
            // unequal.
            DeviceActivity dActivity = obj as DeviceActivity;
            if (dActivity == null)
            {
                return false;
            }

            return this.TypeCode == dActivity.TypeCode;
        }

        public override int GetHashCode()
        {
            return this.TypeCode.GetHashCode();
        }

        public override string ToString()
        {
            return this.Description;
        }

        public virtual string Description
        {
            get
            {
                // Builds the text from the enum member name via SpaceBeforeAnyUpper; ToString
                // returns this, so an override changes both.
                return this.TypeCode.ToString().SpaceBeforeAnyUpper();
            }
        }

        public virtual bool IsScanning
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Each of these capability properties forwards the type code to an extension method, so
        /// its answer depends only on the code.
        /// </summary>
        public bool IsSetActiveObjectiveAllowed
        {
            get
            {
                return this.TypeCode.IsSetActiveObjectiveAllowed();
            }
        }

        public bool IsOnDemandScanStartable
        {
            get
            {
                return this.TypeCode.IsOnDemandScanStartable();
            }
        }

        public DeviceUpdatabilityCode SoftwareVesselwareLicenseUpdatability
        {
            get
            {
                return this.TypeCode.GetSoftwareVesselwareLicenseUpdatability();
            }
        }

        public JobProcessabilityCode JobProcessability
        {
            get
            {
                return this.TypeCode.GetJobProcessability();
            }
        }

        public bool HasDeviceStatusTimeComponents
        {
            get
            {
                return this.TypeCode.HasDeviceStatusTimeComponents();
            }
        }

        public PowerDownAvailabilityCode PowerDownAvailabilty
        {
            get
            {
                return this.TypeCode.GetPowerDownAvailabilityCode();
            }
        }

        public bool IsTimeSyncAllowed
        {
            get
            {
                return this.TypeCode.IsTimeSyncAllowed();
            }
        }

        public bool IsFlrCalTestAllowed
        {
            get
            {
                return this.TypeCode.IsFlrCalTestAllowed();
            }
        }

        public bool IsSpatialCalTestAllowed
        {
            get
            {
                return this.TypeCode.IsSpatialCalTestAllowed();
            }
        }

        public bool IsOpticsCalTestAllowed
        {
            get
            {
                return this.TypeCode.IsOpticsCalTestAllowed();
            }
        }

        public bool IsScanningOrProcessing
        {
            get
            {
                // GatheringMetrics and StitchingImages are drawn in the idle colour, yet they
                // still count as processing here.
                return (
                    (this.TypeCode == DeviceActivityTypeCode.Scanning) ||
                    (this.TypeCode == DeviceActivityTypeCode.GatheringMetrics) ||
                    (this.TypeCode == DeviceActivityTypeCode.StitchingImages));
            }
        }

        /// <summary>
        /// Reads both allowances from the supplied values and defers to the overload below; a null
        /// values throws on the property reads.
        /// </summary>
        public int GetSrStopAllowance_ms(ISrStopAllowanceValues values)
        {
            return this.GetSrStopAllowance_ms(values.SrShortStopAllowance_ms, values.SrLongStopAllowance_ms);
        }

        public int GetSrStopAllowance_ms(int shortVal, int longVal)
        {
            // Only Idle gets the short allowance and every other code gets the long one. For
            // example, short 5000 and long 30000 give 5000 for Idle and 30000 for Scanning.
            if (this.TypeCode == DeviceActivityTypeCode.Idle)
            {
                return shortVal;
            }
            else
            {
                return longVal;
            }
        }

        public bool IsRaidOffline
        {
            get
            {
                return this.TypeCode == DeviceActivityTypeCode.RaidOffline;
            }
        }

        public virtual bool IsImportant
        {
            get
            {
                // Defaults to false; the active and error bases raise it to true, and some
                // subclasses lower it again.
                return false;
            }
        }
    }
}
