using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Xml.Serialization;
using Newtonsoft.Json;
using Solletra.SystemNamespaceExtensions;
using Solletra.IncuCyte.Models.Domain.Acquisition;
using Solletra.IncuCyte.Models.Devices.Drawers;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.VesselWares;

namespace Solletra.IncuCyte.Models.Domain.Schedules {
    /// <summary> A schedule layout. </summary>
    public class ScheduleLayout {

        #region Constructors

        /// <summary> Initializes a new instance of the <see cref="ScheduleLayout" /> class. </summary>
        /// <param name="aID"> The identifier. </param>
        /// <param name="aTrays"> The trays. </param>
        public ScheduleLayout(int aID, List<ScheduleTray> aTrays) {
            // The tray list is kept by reference, so later changes to it, as SetTray makes, are
            // visible through this layout.
            SnAssert.NotNull(new object[] { aTrays });
            this.ID = aID;
            this.Trays = aTrays;
        }

        /// <summary> Initializes a new instance of the <see cref="ScheduleLayout" /> class. </summary>
        /// <param name="s"> The scheduleLayoutState. </param>
        public ScheduleLayout(ScheduleLayoutState s)
        : this(s.ID, s.Trays.Select(t => new ScheduleTray(t)).ToList()) {
        }
        #endregion Constructors

        #region Properties

        /// <summary>Gets the ID of this instance. </summary>
        /// <value> The layout identifier. </value>
        public int ID { get; private set; }

        /// <summary> Gets the Trays.</summary>
        /// <value> The Trays comprising this layout. </value>
        public List<ScheduleTray> Trays { get; private set; }

        /// <summary> Gets the vessels placed in the cutouts of this layout. </summary>
        [JsonIgnore]
        public IEnumerable<ScheduleVessel> Vessels {
            get {
                // Skips empty cutouts. Assumes every tray is non-null, so a null tray throws here.
                foreach (var tray in this.Trays) foreach (var cutout in tray.Cutouts)
                        if (cutout.Vessel != null) {
                            yield return cutout.Vessel;
                        }
            }
        }
        #endregion Properties

        #region GetPosition
        /// <summary> Gets a position. </summary>
        /// <param name="v"> The v. </param>
        /// <param name="trayPosition"> [out] The tray position. </param>
        /// <param name="cutoutPosition"> [out] The cutout position. </param>
        public void GetPosition(ScheduleVessel v, out int trayPosition, out int cutoutPosition) {
            trayPosition = -1; cutoutPosition = -1;
            if (v == null) return;
            foreach (var tray in this.Trays) {
                foreach (var cutout in tray.Cutouts) {
                    // Compares by reference. A vessel equal only by ID to a placed vessel will not
                    // be found.
                    if (cutout.Vessel == v) {
                        trayPosition = this.Trays.IndexOf(tray);
                        // Cutouts is materialised on every match to get the index. Both outputs
                        // are zero based.
                        cutoutPosition = tray.Cutouts.ToList().IndexOf(cutout);
                        return;
                    }
                }
            }
        }
        /// <summary> Gets a position. </summary>
        /// <param name="vesselID"> The v. </param>
        /// <param name="trayPosition"> [in,out] The tray position. </param>
        /// <param name="cutoutPosition"> [in,out] The cutout position. </param>
        public void GetPosition(int? vesselID, out int trayPosition, out int cutoutPosition) {
            trayPosition = -1; cutoutPosition = -1;
            // A null vesselID makes the comparison false, so both outputs stay -1.
            if (vesselID > -1) {
                foreach (var tray in this.Trays) {
                    foreach (var cutout in tray.Cutouts) {
                        if (cutout.Vessel != null && cutout.Vessel.ID() == vesselID) {
                            trayPosition = this.Trays.IndexOf(tray);
                            cutoutPosition = tray.Cutouts.ToList().IndexOf(cutout);
                            return;
                        }
                    }
                }
            }
        }

        /// <summary> Gets a tray cutout pair. </summary>
        /// <param name="vesselID"> The vessel identifier. </param>
        /// <returns> The tray cutout pair. </returns>
        public Tuple<ScheduleTray, ScheduleCutout, int> GetTrayCutoutPair(int vesselID) {
            int trayIndex, cutoutIndex; GetPosition(vesselID, out trayIndex, out cutoutIndex);
            ScheduleTray tray = null;
            ScheduleCutout cutout = null;
            // The bounds checks turn a not-found position into null entries in the tuple instead
            // of an exception. The third item keeps -1 when the vessel is not found.
            if (trayIndex >= 0 && trayIndex < Trays.Count) { tray = Trays[trayIndex]; }
            if (tray != null && cutoutIndex >= 0 && cutoutIndex < tray.Cutouts.Count()) { cutout = tray.CutoutAt(cutoutIndex); }
            return new Tuple<ScheduleTray, ScheduleCutout, int>(tray, cutout, trayIndex);
        }

        /// <summary> Gets the drawer position. </summary>
        /// <param name="vesselID"> The v. </param>
        /// <returns> The drawer position. </returns>
        public DrawerPosition GetDrawerPosition(int vesselID) {
            // When the vessel is not found this still builds a DrawerPosition carrying -1 for both
            // values.
            int tp, cp; this.GetPosition(vesselID, out tp, out cp);
            return new DrawerPosition(tp, cp);
        }

        /// <summary> Gets a vessel. </summary>
        /// <param name="dp"> The dp. </param>
        /// <returns> The vessel. </returns>
        public ScheduleVessel GetVessel(DrawerPosition dp) {
            SnAssert.NotNull(new object[] { dp });
            return this.GetVessel(dp.TrayPositionZeroBased, dp.CutoutPositionZeroBased);
        }

        /// <summary> Gets a vessel. </summary>
        /// <param name="trayPosition"> The tray position. </param>
        /// <param name="cutoutPosition"> The cutout position. </param>
        /// <returns> The vessel. </returns>
        public ScheduleVessel GetVessel(int trayPosition, int cutoutPosition) {
            // Every level is range- and null-checked, so any out-of-range or missing part yields
            // null rather than throwing.
            return (trayPosition > -1 && trayPosition < Trays.Count
                && Trays[trayPosition] != null && Trays[trayPosition].Cutouts != null && cutoutPosition > -1
                && cutoutPosition < Trays[trayPosition].Cutouts.Count() && Trays[trayPosition].Cutouts.ElementAt(cutoutPosition) != null
            ) ? Trays[trayPosition].Cutouts.ElementAt(cutoutPosition).Vessel : null;
        }

        /// <summary> Gets a vessel. </summary>
        /// <param name="vesselID"> The vessel identifier. </param>
        /// <returns> The vessel. </returns>
        public ScheduleVessel GetVessel(int vesselID) {
            return this.Vessels.Where(v => v.ID() == vesselID).FirstOrDefault();
        }

        /// <summary> Gets a drawer position. </summary>
        /// <param name="sl"> The slist. </param>
        /// <param name="vesselID"> The vessel identifier. </param>
        /// <returns> The drawer position. </returns>
        public static DrawerPosition GetDrawerPosition(ScheduleLayout sl, int vesselID) {
            // Returns null when there is no layout, unlike the instance method, which always
            // returns a position.
            return sl == null ? null : sl.GetDrawerPosition(vesselID);
        }
        #endregion GetPosition

        #region ToApplyState
        /// <summary> Sets the layout to apply state. </summary>
        /// <returns> The schedule layout apply state. </returns>
        public ApplyScheduleLayoutState ToApplyState() {
            return
            new ApplyScheduleLayoutState {
                ID = this.ID,
                Trays = this.Trays.Select(t => t.ToApplyState()).ToList()
            };
        }
        #endregion ToApplyState
    }

    /// <summary> A schedule layout state. </summary>
    /// <remarks> This class can be serialized between Client and Server. </remarks>
    public class ScheduleLayoutState {
        /// <summary> The identifier. </summary>
        public int ID;
        /// <summary> The Trays. </summary>
        public List<ScheduleTrayState> Trays;

        #region Vessels
        /// <summary> Gets the vessels. </summary>
        /// <returns> An enumerator that allows foreach to be used to process the vessels in this collection. </returns>
        public IEnumerable<ScheduleVesselState> Vessels {
            get {
                foreach (var tray in this.Trays) foreach (var cutout in tray.Cutouts) if (cutout.Vessel != null) {
                            yield return cutout.Vessel;
                        }
            }
        }
        #endregion
    }

    /// <summary> A schedule layout state. </summary>
    /// <remarks> This class can be serialized between Client and Server. </remarks>
    public class ApplyScheduleLayoutState {

        /// <summary> The identifier. </summary>
        public int ID;

        /// <summary> The Trays. </summary>
        public List<ApplyScheduleTrayState> Trays;

        /// <summary> Fix up things before saving, for example ensures no nulls, and scan order is contigious. </summary>
        public void UpdateBeforeSave() {
            // Null trays must be replaced first, because ResetScanOrder enumerates every tray's
            // cutouts and would throw on a null tray.
            this.ConvertNullToEmptyTray();
            this.ResetScanOrder();
        }

        /// <summary> Converts a null to an empty tray. </summary>
        public void ConvertNullToEmptyTray() {
            for (int i = 0; i < this.Trays.Count; i++) {
                if (this.Trays[i] == null) {
                    // A null tray becomes tray ID 0 with no cutouts, so its position in the list
                    // is kept.
                    this.Trays[i] = new ApplyScheduleTrayState { ID = 0, Cutouts = new List<ApplyScheduleCutoutState>(), };
                }
            }
        }

        /// <summary> Reset scan order. </summary>
        /// <remarks> If primary sort disappears, we still have a scan order when we next display this schedule. </remarks>
        public void ResetScanOrder() {
            var cntVessels = this.Vessels == null ? 0 : this.Vessels.Count();
            if (cntVessels == 0) return; //// Nothing to do.
            // OrderBy is a stable sort, so vessels with the same index keep their layout order.
            // Example: indices 5, 2 and 2 become 2, 0 and 1.
            var vessels = this.Vessels.OrderBy(v => v.ScanOrderIndex).ToList();
            for (int i = 0; i < cntVessels; i++) {
                // Writing to the vessel objects updates them in place in the layout, because the
                // list holds the same instances the Vessels property yielded.
                vessels[i].ScanOrderIndex = i;
            }
        }
        
        /// <summary> Gets the vessels. </summary>
        /// <returns> An enumerator that allows foreach to be used to process the vessels in this collection. </returns>
        public IEnumerable<ApplyScheduleVesselState> Vessels {
            get {
                foreach (var tray in this.Trays) foreach (var cutout in tray.Cutouts) if (cutout.Vessel != null) {
                            yield return cutout.Vessel;
                        }
            }
        }
    }
}
