using System;
using Solletra.SystemNamespaceExtensions;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Acquisition;
using Solletra.IncuCyte.Models.Domain.VesselWares;

namespace Solletra.IncuCyte.Models.Domain.Schedules {
    /// <summary> Base class for representing a vessel type, and a schedule/acquisition situation. </summary>
    public class UpcomingScanWorkloadBase {
        #region Constructors

        /// <summary> Initializes a new instance of the <see cref="UpcomingScanWorkloadBase" /> class. </summary>
        /// <param name="aVesselWare"> The vessel ware. </param>
        /// <param name="aValidAcquisitionTypes"> Array of acquisition types. </param>
        /// <param name="aOpticsConfig"> The optics configuration. </param>
        public UpcomingScanWorkloadBase(VesselWare aVesselWare, AcquisitionType[] aValidAcquisitionTypes, ScheduleOpticsConfig aOpticsConfig) {
            // Vessel ware and acquisition types are required, but the optics config may be null.
            SnAssert.NotNull(new object[] { aVesselWare, aValidAcquisitionTypes, });
            this.VesselWare = aVesselWare;
            this.ValidAcquisitionTypes = aValidAcquisitionTypes;
            this.OpticsConfig = aOpticsConfig;
        }
        #endregion Constructors

        #region Properties

        /// <summary> Gets the vessel type. </summary>
        /// <value> The vessel type. </value>
        public VesselWare VesselWare { get; private set; }

        /// <summary> Gets array of valid acquisition types. </summary>
        /// <value> Array of valid acquisition types. </value>
        public AcquisitionType[] ValidAcquisitionTypes { get; private set; }

        /// <summary> Gets the optics configuration. </summary>
        /// <value> The optics configuration. </value>
        public ScheduleOpticsConfig OpticsConfig { get; private set; }
        #endregion Properties

    } //// end of UpcomingScanWorkloadBase

    /// <summary> Represents any current anticipated scan according to any currently applied schedule. </summary>
    /// <seealso cref="UpcomingScanWorkloadBase" />
    public class UpcomingScanWorkload : UpcomingScanWorkloadBase {
        /// <summary> Initializes a new instance of the <see cref="UpcomingScanWorkload" /> class. </summary>
        /// <param name="aRepeatingMgr"> Manager of the currently applied repeating schedule. </param>
        /// <param name="anUpcomingScanOnDemandMgr"> Manager of the currently applied on demand schedule. </param>
        /// <param name="vw"> VesselWare affected by the schedules. </param>
        /// <param name="aValidAcquisitionTypes"> Acquisition types which may occur. </param>
        /// <param name="aOpticsConfig"> The optics configuration. </param>
        public UpcomingScanWorkload(Repeating.RepeatingScheduleManager aRepeatingMgr, OnDemanding.OnDemandScheduleManager anUpcomingScanOnDemandMgr, VesselWare vw, AcquisitionType[] aValidAcquisitionTypes, ScheduleOpticsConfig aOpticsConfig)
        : base(vw, aValidAcquisitionTypes, aOpticsConfig) {
            // Both managers are required, so DeepEnoughCopy can always call DeepCopy on them.
            SnAssert.NotNull(new object[] { aRepeatingMgr, anUpcomingScanOnDemandMgr });
            this.Repeating = aRepeatingMgr;
            this.OnDemand = anUpcomingScanOnDemandMgr;
        }

        /// <summary> Gets the repeating schedule. </summary>
        /// <value> The repeating schedule. </value>
        public Repeating.RepeatingScheduleManager Repeating { get; private set; }

        /// <summary> Gets the on demand schedule. </summary>
        /// <value> The on demand schedule. </value>
        public OnDemanding.OnDemandScheduleManager OnDemand { get; private set; }

        #region Deep copy-ish logic
        /// <summary> Creates a new UpcomingScanWorkload that is adequately deep - copied. </summary>
        /// <returns> A copy of this object. </returns>
        public UpcomingScanWorkloadBase DeepEnoughCopy() {
            // Only the two schedule managers are copied. VesselWare, the acquisition type array
            // and the optics config stay shared with this instance, so changing any of them
            // affects both copies.
            return new UpcomingScanWorkload(this.Repeating.DeepCopy(), OnDemand.DeepCopy(), this.VesselWare, this.ValidAcquisitionTypes, this.OpticsConfig);
        }
        #endregion Deep copy-ish logic
    } //// end of class UpcomingScanWorkload

    /// <summary> Represents a set of two schedules - a repeating schedule and an on demand schedule (one of each). </summary>
    public class ScheduleSet {

        /// <summary> Initializes a new instance of the <see cref="ScheduleSet" /> class. </summary>
        /// <param name="aRepeating"> A repeating. </param>
        /// <param name="aOnDemand"> An on demand. </param>
        public ScheduleSet(Repeating.RepeatingSchedule aRepeating, OnDemanding.OnDemandSchedule aOnDemand) {
            // A set always holds exactly one schedule of each kind, and neither may be null.
            SnAssert.NotNull(new object[] { aRepeating, aOnDemand });
            this.Repeating = aRepeating;
            this.OnDemand = aOnDemand;
        }

        /// <summary> Initializes a new instance of the <see cref="ScheduleSet" /> class. </summary>
        /// <param name="aState"> The schedule set state. </param>
        public ScheduleSet(ScheduleSetState aState)
        : this(new Repeating.RepeatingSchedule(aState.Repeating), new OnDemanding.OnDemandSchedule(aState.OnDemand)) { }


        /// <summary> Gets the repeating schedule (for scans).</summary>
        public Repeating.RepeatingSchedule Repeating { get; private set; }

        /// <summary> Gets the on demand schedule (for scans).</summary>
        public OnDemanding.OnDemandSchedule OnDemand { get; private set; }
    } //// end of ScheduleSet

    /// <summary> A schedule set state. </summary>
    /// <remarks> This class can be serialized between Client and Server. </remarks>
    public class ScheduleSetState {
        /// <summary> Gets the repeating schedule (for scans).</summary>
        public Repeating.RepeatingScheduleState Repeating;

        /// <summary> Gets the on demand schedule (for scans).</summary>
        public OnDemanding.OnDemandScheduleState OnDemand;
    } //// end of ScheduleSetState
}
