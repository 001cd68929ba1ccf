/*
 * Working model of one on-demand scan being edited. It wraps the editable and reference schedules
 * from an OnDemandScheduleManager, plus a layout built over the manager's drawer and the editable
 * group's layout. From the vessel currently in that layout, it estimates scan durations. It
 * compares that vessel with the one in the reference schedule to decide whether saving starts a
 * new scan or updates the current one. It sets the editable group's scan time from the chosen
 * start mode.
 */
namespace Solletra.IncuCyte.Models.Domain.Schedules.OnDemanding
{
    using System;
    using System.Linq;
    using Solletra.IncuCyte.Models.Devices.BuildTypes;
    using Solletra.IncuCyte.Models.Domain.Schedules.OnDemanding.StartModes;
    using Solletra.IncuCyte.Models.Domain.Vessels;
    using Solletra.IncuCyte.Models.Devices;
    
    public class ScanOnDemandSchedule
    {
        public ScanOnDemandSchedule(ScanOnDemandManager manager, OnDemandScheduleManager usMgr)
        {
            SnAssert.NotNull(manager, usMgr);

            Mgr = manager;
            UpcomingScanMgr = usMgr;

            Layout = new ScanOnDemandLayout(Mgr.Drawer, UpcomingScanMgr.UpcomingScan.ScheduleGroup.Layout);
        }

        private ScanOnDemandManager Mgr { get; set; }
        private OnDemandScheduleManager UpcomingScanMgr { get; set; }
        public OnDemandSchedule UpcomingScan { get { return UpcomingScanMgr == null ? null : UpcomingScanMgr.UpcomingScan; } }
        private OnDemandSchedule OriginalUpcomingScan { get { return UpcomingScanMgr == null ? null : UpcomingScanMgr.OriginalUpcomingScan; } }

        public ScanOnDemandLayout Layout { get; private set; }

        private ScanOnDemandStartMode _StartMode { get; set; }
        public ScanOnDemandStartMode StartMode
        {
            get
            {
                return _StartMode;
            }
            set
            {
                // A null value falls back to the immediate mode, so once StartMode has been set it
                // is not null.
                _StartMode = value ?? Mgr.GetStartMode(ScanOnDemandStartModeCode.Immediate);
            }
        }


        /// <summary>
        /// Adds the scan overhead for all vessels in the manager's schedule layout to this vessel's
        /// estimate, pads the sum by ten percent, converts it to whole minutes and adds two more.
        /// Example: 500 s plus 100 s of overhead gives 660 s padded, or 11 minutes. If the
        /// conversion returns 11, the result is 13 minutes.
        /// </summary>
        public TimeSpan PaddedVesselScanDuration(BuildType buildType)
        {
            if (null == Layout.Vessel)
            {
                return TimeSpan.Zero;
            }
            var vsde = new VesselScanDurationEstimator(buildType);
            var seconds = vsde.EstimateVesselSeconds(Layout.Vessel);
            var overheadSeconds = vsde.GetScanOverhead(Mgr.Schedule.Layout.ScanLayout.Vessels);
            var paddedSeconds = 1.1f * (overheadSeconds + seconds);
            var paddedMinutes = IcUtil.ConvertTotalScanMinutesToInt(paddedSeconds / 60);
            var paddedPlusMinutes = (paddedMinutes + 2);
            return TimeSpan.FromMinutes(paddedPlusMinutes);
        }

        /// <summary>
        /// Unpadded estimate for this vessel alone, with no overhead. Returns zero when the layout
        /// has no vessel.
        /// </summary>
        public TimeSpan VesselScanDuration(BuildType buildType)
        {
            if (null == Layout.Vessel)
            {
                return TimeSpan.Zero;
            }
            var vsde = new VesselScanDurationEstimator(buildType);
            var seconds = vsde.EstimateVesselSeconds(Layout.Vessel);
            var minutes = IcUtil.ConvertTotalScanMinutesToInt(seconds / 60f);
            return TimeSpan.FromMinutes(minutes);
        }

        public bool IsExistingVesselDeleted
        {
            get
            {
                // True when the reference schedule had a vessel and the edited layout now has
                // none.
                return OriginalUpcomingScan.ScheduleGroup.Layout.Vessels.Any() && (null == Layout.Vessel);
            }
        }

        public bool HasProposedScanTime
        {
            get
            {
                // True only when the layout holds a vessel and the reference group has no scan
                // time set.
                var nonZeroVesselsPresent = (null != Layout.Vessel);
                var existingScanTimePresent = (null == OriginalUpcomingScan.ScheduleGroup.ScanTime);
                var result = nonZeroVesselsPresent && existingScanTimePresent;

                return result;
            }
        }

        public bool SaveIsStartScanNotUpdateCurrent
        {
            get
            {
                // The order of the checks decides the answer. With no vessel there is nothing to
                // start. A vessel without an ID, no reference scan time, or no reference vessel
                // means a new scan. While the device is scanning, a changed scan pattern, tray
                // position or cutout position also starts a new scan. Otherwise the vessel's
                // immutable settings are compared, and any difference starts one. Mgr.Api must be
                // set, which Load does before building this object.
                var deviceActivity = Mgr.Api.DeviceActivity();
                var v = Layout.Vessel;
                if (null == v)
                {
                    return false;
                }
                if (!v.ID().HasValue)
                {
                    return true;
                }

                if (HasProposedScanTime)
                {
                    return true;
                }
                var exv = OriginalUpcomingScan.GetVessels().FirstOrDefault();
                if (null == exv)
                {
                    return true;
                }

                if (deviceActivity.IsScanning)
                {
                    if (v.ScanPattern().ID != exv.ScanPattern().ID)
                    {
                        return true;
                    }

                    int exTrayPosition;
                    int exVesselCutoutPosition;
                    OriginalUpcomingScan.ScheduleGroup.Layout.GetPosition(exv.ID(), out exTrayPosition, out exVesselCutoutPosition);
                    if (Layout.TrayPosition.Index != exTrayPosition)
                    {
                        return true;
                    }
                    if (Layout.VesselCutoutPosition.Index != exVesselCutoutPosition)
                    {
                        return true;
                    }
                }

                var oldvsi = new ScheduleVesselImmutables(exv);
                var newvsi = new ScheduleVesselImmutables(v);
                var er = new ScheduleVesselImmutablesEqualityReporter(oldvsi, newvsi);

                return !er.AllEqual;
            }
        }

        /// <summary>
        /// With no vessel, the scan time is cleared. When saving starts a new scan, the time is set
        /// from the start mode, rounded down to the minute. Otherwise the existing time is kept.
        /// </summary>
        public void SetScanTime()
        {
            if (null == Layout.Vessel)
            {
                this.UpcomingScan.ScheduleGroup.ScanTime = null;
                return;
            }

            if ( SaveIsStartScanNotUpdateCurrent )
            {
                this.UpcomingScan.ScheduleGroup.ScanTime = null;
                var st = this.StartMode.GetScanTime();
                this.UpcomingScan.ScheduleGroup.ScanTime = new Solletra.IncuCyte.Models.Domain.Vessels.ScanDateTime(st);
            }
        }

        /// <summary>
        /// Empties the editable group's trays and scan time. The reference schedule is left
        /// unchanged.
        /// </summary>
        public void Clear()
        {
            UpcomingScan.ScheduleGroup.Layout.Trays.Clear();
            UpcomingScan.ScheduleGroup.ScanTime = null;
        }
    }
}
