/*
 * Connects plate-map editing to one vessel, whose documentation holds the map as a
 * PlateMapReference. SetMap swaps that reference before passing the change to the base class.
 * BeginSession fetches or creates the map and keeps a copy, and EndSession uses that copy to
 * restore the map or clears it after a local delete, so the two calls bracket each edit. Loading a
 * file and deleting first ask the user to confirm when the current map has an ID or undo/redo
 * changes; a new map asks the same when the current map has an ID or such changes.
 */
using Solletra.IncuCyte.Client.Mvvm.Services.Messaging;
using Solletra.IncuCyte.Models.Domain.PlateMaps;
using Solletra.IncuCyte.Models.Domain.Vessels;
using System.Windows.Forms;
using DevExpress.Mvvm;
using Solletra.Win.LocalSystem.FileBrowsing;

namespace Solletra.IncuCyte.Win.PlateMaps
{

    public class VesselPlateMapActioneer: PlateMapActioneer
    {
        public VesselPlateMapActioneer(IPlateMapServices s, Vessel v)
        {
            // The vessel must have documentation, because Documentation and MapRef go through it.
            SnAssert.NotNull(s, v, v.Documentation());
            this.Services = s;
            Vessel = v;
        }

        public IPlateMapServices Services { get; private set; }

        public Vessel Vessel { get; private set; }

        /// <summary>
        /// Read from the vessel on every access, not cached.
        /// </summary>
        protected VesselDocumentation Documentation
        {
            get { return Vessel.Documentation(); }
        }

        protected PlateMapReference MapRef
        {
            get { return Documentation.MapRef; }
        }

        public override void LoadFromFile(IWin32Window owner)
        {
            // A stored map (one with an ID) needs consent to delete, and an unstored map with
            // undo/redo history needs consent to lose changes. Otherwise loading goes ahead
            // without asking, and any refusal stops it.
            if (Map != null)
            {
                if (Map.ID.HasValue)
                {
                    if (!ServiceContainer.Default.GetRequiredService<IPlateMapMessageService>().UserConsentsToPlateMapDelete(owner))
                        return;
                }
                else if (HasUndoRedoChanges)
                {
                    if (!ServiceContainer.Default.GetRequiredService<IPlateMapMessageService>().UserConsentsToPlateMapChangesLoss(owner))
                        return;
                }
            }

            using (var d = new SnOpenFileDialog(FileName))
            {
                d.Filter = PlateMapExtensionFilter;
                d.Title = "Open Plate Map";
                if (d.ShowDialog(owner) != DialogResult.OK)
                    return;
                var map = PlateMap.Load(d.FileName);
                // Set before the size check, so a rejected file still becomes the dialog's next
                // starting name.
                FileName = d.FileName;
                map.ConfigureAtpSensors(Vessel.AcquisitionType().RequiresAtpSensorsInPlateMaps);
                // A file whose size differs from the vessel's well grid is rejected, and the
                // current map stays.
                if (!map.HasSize(Vessel.VesselType().SizeInSwells))
                {
                    ServiceContainer.Default.GetRequiredService<IPlateMapMessageService>().PlateMapVesselSizeMismatch(this);
                    return;
                }
                SetMap(map);
                // The loaded map starts with an empty history and a copy of itself as the
                // pre-change baseline.
                ClearUndoRedo();
                PreChangeMap = new PlateMap(Map);
            }
        }

        public bool Delete(IWin32Window owner)
        {
            // Returns false with no map or when the user declines.
            if (Map == null)
                return false;
            if (Map.ID.HasValue)
            {
                if (!ServiceContainer.Default.GetRequiredService<IPlateMapMessageService>().UserConsentsToPlateMapDelete(owner))
                    return false;
            }
            else if (HasUndoRedoChanges)
            {
                if (!ServiceContainer.Default.GetRequiredService<IPlateMapMessageService>().UserConsentsToPlateMapChangesLoss(owner))
                    return false;
            }
            // Marks the reference deleted before saving, so EndSession later sets the map to null.
            Documentation.MapRef.DeleteLocal();
            Save(owner);
            return true;
        }

        public override void PrimarySave(IWin32Window owner)
        {
            Save(owner);
        }

        public bool IsModifiedAfterSession
        {
            get { return !PlateMap.Equals(Map, BeginSessionPostGetMapCopy); }
        }

        public override void NewMap(IWin32Window owner)
        {
            if (Map.ID.HasValue)
            {
                if (!ServiceContainer.Default.GetRequiredService<IPlateMapMessageService>().UserConsentsToPlateMapDelete(owner))
                    return;
            }
            else if (HasUndoRedoChanges)
            {
                if (!ServiceContainer.Default.GetRequiredService<IPlateMapMessageService>().UserConsentsToPlateMapChangesLoss(owner))
                    return;
            }

            var map = CreateNewMap();

            var e = new PlateMapSpecEditor(map.Size.Width, map.Size.Height, Vessel.AcquisitionType().RequiresAtpSensorsInPlateMaps);
            if (e.ShowDialog(owner) != DialogResult.OK)
                return;
            // Copies the old map's non-sensor reference items into the new map.
            if (e.PreserveLists)
                map.ReferenceItemManager.AddRange(Map.ReferenceItemManager.NonSensorItems);
            SetMap(map);
            ClearUndoRedo();
            PreChangeMap = new PlateMap(Map);
        }

        public PlateMap BeginSessionPostGetMapCopy { get; private set; }

        /// <summary>
        /// Fetches the vessel's stored map if it is not loaded yet (a vessel without one gets a new
        /// map of its size) and keeps a copy to compare with, or go back to, at the end.
        /// </summary>
        public override void BeginSession()
        {
            // The stored map is fetched through Services only when the reference has an ID and no
            // map is loaded yet.
            if (MapRef != null && MapRef.Map == null && MapRef.ID.HasValue)
                MapRef.Load(Services.GetPlateMap);
            var map = MapRef?.Map;
            // A copy, so edits to Map do not change this baseline.
            BeginSessionPostGetMapCopy = map != null ? new PlateMap(map) : null;
            // An existing map goes to HandleReplacement directly, so MapRef is left as is. A
            // missing one is created through SetMap, which installs a new reference.
            if (map != null)
                HandleReplacement(new PlateMapReplacement(Map, map));
            else
                SetMap(CreateNewMap());
            base.BeginSession();
        }

        public override void EndSession()
        {
            // A local delete takes precedence. Otherwise a cancel or undo/redo changes bring back
            // the session copy, and if neither applies the edited map stays.
            if (Documentation.MapRef.IsDeletedLocally)
                Documentation.MapRef.Map = null;
            else if (UserCanceledChanges || HasUndoRedoChanges)
                Documentation.MapRef.Map = BeginSessionPostGetMapCopy;
            base.EndSession();
        }

        private PlateMap CreateNewMap()
        {
            // Rows come from the height and columns from the width: width 12 and height 8 give
            // PlateMap(8, 12, …).
            int Rows = Vessel.VesselType().SizeInSwells.Height;
            int Cols = Vessel.VesselType().SizeInSwells.Width;
            bool supportsATP = Vessel.AcquisitionType().RequiresAtpSensorsInPlateMaps;
            return new PlateMap(Rows, Cols, supportsATP);
        }


        public override void SetMap(PlateMap newMap)
        {
            SnAssert.NotNull(newMap);
            var replacement = new PlateMapReplacement(Map, newMap);
            PlateMapReference newRef = null;
            if (replacement.NewMap != null)
                newRef = new PlateMapReference(replacement.NewMap);
            // The documentation points at the new map before the base class handles the
            // replacement.
            Documentation.MapRef = newRef;
            HandleReplacement(replacement);
        }

        protected override bool DoesSaveToFileSetLastSaved { get { return false; } }

        public override string DebugShortName
        {
            get { return "vMap"; }
        }
    }
}
