/*
 * Holds a tray as used in a schedule: an ID, name, id bits, size and an ordered list of cutouts,
 * each of which may hold a vessel. A tray can be built from a saved tray state, from a tray type
 * or from its parts, and every route ends in the same constructor. The cutout list is the shared
 * state that indexed access, positions, the vessel listing and the apply form all read.
 * CreateEmptyCopy keeps the layout but empties each cutout.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Solletra.IncuCyte.Models.Devices.Drawers;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Models.Domain.VesselWares;
using Solletra.IncuCyte.Models.Domain;


namespace Solletra.IncuCyte.Models.Domain.Schedules {
    public class ScheduleTray : Solletra.IncuCyte.Models.Domain.VesselWares.TrayBase {
        public static ScheduleTray Empty {
            get { return Drawer.EmptyScheduleTray; }
        }

        /// <summary>
        /// Builds a new tray from the drawer's blockout tray type on each access, while Empty
        /// returns whatever Drawer.EmptyScheduleTray holds.
        /// </summary>
        public static ScheduleTray BlockoutTray {
            get { return new ScheduleTray(Drawer.BlockoutTray); }
        }


        public ScheduleTray(ScheduleTrayState s) 
            : this(s.ID, s.Name, s.IdBits, s.Size, new ScheduleCutoutList(s.Cutouts.Select(c => new ScheduleCutout(c)))) {}
        public ScheduleTray(TrayType tt) 
            : this(tt.ID, tt.Name, tt.IdBits, tt.Size, new ScheduleCutoutList(tt.Cutouts.Select(c => new ScheduleCutout(c)))) {}

        public ScheduleTray(int aID, string aName, byte aIdBits, SizeF aSize, ScheduleCutoutList aCutouts) : base(aID, aName, aSize) {
            IdBits = aIdBits;
            _Cutouts = aCutouts;
        }


        private ScheduleCutoutList _Cutouts;
        public IEnumerable<ScheduleCutout> Cutouts {
            get { return _Cutouts; }
        }

        public ScheduleCutout CutoutAt(int index) {
            return _Cutouts[index];
        }

        public int IndexOf(ScheduleCutout c) {
            return _Cutouts.IndexOf(c);    
        }

        /// <summary>
        /// Position numbers are list indexes, so position i names the cutout that CutoutAt(i)
        /// returns.
        /// </summary>
        public IEnumerable<DrawerCutoutPosition> CutoutPositions {
            get {
                for(int i=0; i<_Cutouts.Count; i++) {
                    yield return new DrawerCutoutPosition(_Cutouts[i].Name, i);
                    }
                }
            }

        public DrawerCutoutPosition GetCutoutPosition(int index) {
            return _Cutouts.GetCutoutPosition(index);
            }



        public byte IdBits { get; private set; }


        /// <summary>
        /// Empty cutouts are skipped, so this can yield fewer vessels than there are cutouts.
        /// </summary>
        public IEnumerable<ScheduleVessel> Vessels {
            get {
                return Cutouts.Where(c=>c.Vessel!=null).Select(c=>c.Vessel);
                }
            }



        public ApplyScheduleTrayState ToApplyState() {
            return new ApplyScheduleTrayState {
                ID=ID,
                Cutouts = Cutouts.Select(c => c.ToApplyState()).ToList()
                };
            }


        /// <summary>
        /// Only the first cutout's vessel types are read, so the result reflects that cutout alone;
        /// a tray without cutouts gives an empty list.
        /// </summary>
        public IEnumerable<int> ValidVesselTypeIDs {
            get {
                if (!Cutouts.Any()) {
                    return new List<int>();
                    }
                return Cutouts.First().CutoutVesselTypes.Select(cvt=>cvt.VesselTypeID);
                }
            }



        #region CreateEmptyCopy
        public ScheduleTray CreateEmptyCopy() {
            // ID 0 is treated as the empty tray, so Empty is returned instead of a new copy.
            if (ID == 0) {
                return Empty;
                }
            var emptyCutouts = new ScheduleCutoutList(Cutouts.Select(c => c.CreateEmptyCopy()));
            return new ScheduleTray(ID, Name, IdBits, Size, emptyCutouts);
            }
        #endregion
        }




    /// <summary>
    /// Plain data that the state constructor reads; Cutouts must be non-null there because Select
    /// is called on it.
    /// </summary>
    public class ScheduleTrayState {
        public int ID;
        public byte IdBits;
        public string Name;
        public SizeF Size;

        public List<ScheduleCutoutState> Cutouts;

        public ScheduleTrayState() { }
        }


    public class ApplyScheduleTrayState {
        public int ID;
        public List<ApplyScheduleCutoutState> Cutouts;

        public ApplyScheduleTrayState() { }
        }
    }
