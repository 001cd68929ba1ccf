/*
 * Entry point for on-demand scans. It owns the drawer model and the set of start modes. Load
 * attaches the API and builds the ScanOnDemandSchedule for one on-demand schedule manager. Api and
 * Schedule stay null until Load runs, and each later Load replaces both.
 */
namespace Solletra.IncuCyte.Models.Domain.Schedules.OnDemanding
{
    using Solletra.IncuCyte.Models.Devices.Drawers;
    using Solletra.IncuCyte.Models.Domain.Schedules.OnDemanding.StartModes;

    public class ScanOnDemandManager
    {
        public ScanOnDemandManager()
        {
            this.Drawer = new Drawer();
            this.StartModeSet = new ScanOnDemandStartModeSet();
        }

        public Solletra.IncuCyte.Models.Devices.Drawers.Drawer Drawer { get; private set; }

        private Solletra.IncuCyte.Models.Domain.Schedules.OnDemanding.StartModes.ScanOnDemandStartModeSet StartModeSet { get; set; }
        public System.Collections.Generic.IEnumerable<Solletra.IncuCyte.Models.Domain.Schedules.OnDemanding.StartModes.ScanOnDemandStartMode> StartModes { get { return this.StartModeSet.StartModes; } }
        public Solletra.IncuCyte.Models.Domain.Schedules.OnDemanding.StartModes.ScanOnDemandStartMode GetStartMode(ScanOnDemandStartModeCode code)
        {
            return this.StartModeSet.GetStartMode(code);
        }

        public IScanOnDemandManagerApi Api { get; private set; }
        public ScanOnDemandSchedule Schedule { get; private set; }

        /// <summary>
        /// A null start mode is allowed, because the schedule's StartMode setter replaces it with
        /// the immediate mode. Drawer must already exist, since the schedule builds its layout from
        /// it, and the constructor ensures that.
        /// </summary>
        public void Load(IScanOnDemandManagerApi aApi, OnDemandScheduleManager usMgr, ScanOnDemandStartMode aStartMode)
        {
            SnAssert.NotNull(aApi, usMgr);

            Api = aApi;
            this.Schedule = new ScanOnDemandSchedule(this, usMgr)
            {
                StartMode = aStartMode,
            };
        }
    }
}
