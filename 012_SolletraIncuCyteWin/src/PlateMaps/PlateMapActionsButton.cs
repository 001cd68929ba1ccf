/*
 * Each click rebuilds the menu from whether the vessel has a map now. Viewing wraps the read-only
 * viewer in the actioneer's editing session. Create, Edit, Import and Remove run the plate maps
 * service with PlateMapBusy set, and then refresh the boxes from the map the vessel holds
 * afterwards. Export runs the service without either step. LoadContext must come before the menu
 * does anything, and ClearContext turns the button off again.
 */
using System;
using System.Windows.Forms;
using DevExpress.Mvvm;
using DevExpress.XtraEditors;
using Solletra.FlowControl;
using Solletra.IncuCyte.Client.Mvvm.Services.PlateMaps;

namespace Solletra.IncuCyte.Win.PlateMaps
{
    /// <summary>
    /// The plate map button of a vessel summary: a menu that views the vessel's plate map and,
    /// when ButtonOnlyEnabled is set, creates, edits, imports, exports and removes it. After a
    /// change the cell type and passage boxes show what the map applies.
    /// </summary>
    public class PlateMapActionsButton : SimpleButton
    {
        readonly ContextMenuStrip _menu = new ContextMenuStrip();
        readonly PlateMapReadOnlyViewerController _viewer = new PlateMapReadOnlyViewerController();
        VesselPlateMapActioneer _actioneer;
        Action _mapChanged;
        TextEdit _cellType;
        TextEdit _passage;

        public PlateMapActionsButton()
        {
            Text = "Plate Map";
            Click += (s, e) => ShowMenu();
            // Every action is offered unless a host sets this to false to leave only View.
            ButtonOnlyEnabled = true;
        }

        /// <summary>Set while a plate map is edited, imported or removed from here.</summary>
        public IBusy PlateMapBusy { get; } = new Busy();

        /// <summary>False leaves only viewing the map.</summary>
        public bool ButtonOnlyEnabled { get; set; }

        public void LoadContext(VesselPlateMapActioneer actioneer, Action mapChanged, TextEdit cellType, TextEdit passage)
        {
            SnAssert.NotNull(actioneer);
            _actioneer = actioneer;
            _mapChanged = mapChanged;
            _cellType = cellType;
            _passage = passage;
            // Turned back on here because ClearContext disables the button.
            Enabled = true;
        }

        public void ClearContext()
        {
            // The text boxes stay referenced, but nothing writes to them while _actioneer is null,
            // because ShowMenu returns early.
            _actioneer = null;
            _mapChanged = null;
            Enabled = false;
        }

        public void CloseReadOnlyViewer() => _viewer.CloseViewer();

        void ShowMenu()
        {
            if (_actioneer == null)
                return;
            // Read on each click, so a vessel with no map shows Create and one with a map shows
            // Edit, with View, Export and Remove enabled.
            var exists = _actioneer.Vessel.Documentation().MapExists;
            _menu.Items.Clear();
            _menu.Items.Add("View", null, (s, e) => View()).Enabled = exists;
            if (ButtonOnlyEnabled)
            {
                // The service, services and vessel are captured here, so each item acts on the
                // vessel as it was when the menu opened.
                var service = ServiceContainer.Default.GetRequiredService<IPlateMapsService>();
                var services = _actioneer.Services;
                var vessel = _actioneer.Vessel;
                _menu.Items.Add(exists ? "Edit" : "Create", null, (s, e) => Change(() => exists ? service.EditPlateMap(services, vessel) : service.CreatePlateMap(services, vessel)));
                _menu.Items.Add("Import", null, (s, e) => Change(() => service.ImportPlateMap(services, vessel)));
                _menu.Items.Add("Export", null, (s, e) => service.ExportPlateMap(services, vessel)).Enabled = exists;
                _menu.Items.Add("Remove", null, (s, e) => Change(() => service.RemovePlateMap(services, vessel))).Enabled = exists;
            }
            _menu.Show(this, 0, Height);
        }

        void View()
        {
            // BeginSession clears the undo and redo lists and snapshots the map; EndSession in the
            // finally clears them again even if the viewer throws.
            _actioneer.BeginSession();
            try
            {
                _viewer.ShowViewer(_actioneer, TopLevelControl);
            }
            finally
            {
                _actioneer.EndSession();
            }
        }

        void Change(Func<bool> change)
        {
            bool changed;
            // PlateMapBusy is set only for the service call itself; the refresh below runs after
            // it is released.
            using (new BeBusy(PlateMapBusy))
                changed = change();
            // A call that returns false touches neither the boxes nor the mapChanged listener.
            if (!changed)
                return;
            // The map is read back from the vessel, so after Remove it is null and the boxes keep
            // their old text, though the listener still runs.
            var map = _actioneer.Vessel.Documentation().MapRef?.Map;
            if (map != null && map.HasAppliedCellTypes)
            {
                var report = map.GetAppliedCellTypePassageReport();
                if (_cellType != null) _cellType.Text = report.CellTypes;
                if (_passage != null) _passage.Text = report.Passage.ToString();
            }
            _mapChanged?.Invoke();
        }
    }
}
