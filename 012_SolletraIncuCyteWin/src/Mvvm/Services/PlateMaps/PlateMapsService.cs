using System.Windows.Forms;
using Solletra.IncuCyte.Win.PlateMaps;

namespace Solletra.IncuCyte.Win.Mvvm.Services.PlateMaps {
    using Models = Solletra.IncuCyte.Models;

    /// <summary>
    /// Service which provides mechanisms to view, design and manage vessel plate maps.
    /// </summary>
    public class PlateMapsService : Client.Mvvm.Services.PlateMaps.IPlateMapsService {
        /// <summary>
        /// Shared busy flag set while a plate map is designed, imported, exported or removed.
        /// </summary>
        FlowControl.IBusy _PlateMapBusy = new FlowControl.Busy();

        #region Instance Methods

        /// <summary>
        /// View a plate map in read-only mode.
        /// </summary>
        public void ViewReadOnlyPlateMap(Models.Domain.PlateMaps.PlateMap plateMap, string title) {
            var viewer = new PlateViewer(plateMap, title);
            viewer.Show(Form.ActiveForm);
        }

        /// <summary>
        /// Create a new PlateMap.
        /// </summary>
        /// <param name="vessel">The vessel whose PlateMap to edit</param>
        /// <returns>false if the user cancelled.</returns>
        public bool CreatePlateMap(Models.Domain.PlateMaps.IPlateMapServices plateMapServices,
            Models.Domain.Vessels.Vessel vessel) {

            // actioneer is the class that handles the app layer responsibility of persisting
            // the created plate map
            var actioneer = new VesselPlateMapActioneer(plateMapServices, vessel);

            // Create and edit run the same designer workflow; the actioneer alone decides what is
            // saved.
            return EditPlateMap(actioneer);
        }

        /// <summary>
        /// Edit a PlateMap.
        /// </summary>
        /// <param name="vessel">The vessel whose PlateMap to edit</param>
        /// <returns>false if the user cancelled.</returns>
        public bool EditPlateMap(Models.Domain.PlateMaps.IPlateMapServices plateMapServices,
            Models.Domain.Vessels.Vessel vessel) {

            // actioneer is the class that handles the app layer responsibility of persisting
            // the created plate map
            var actioneer = new VesselPlateMapActioneer(plateMapServices, vessel);
            return EditPlateMap(actioneer);
        }


        /// <summary>
        /// Do edit plate map workflow.
        /// </summary>
        bool EditPlateMap(VesselPlateMapActioneer actioneer) {
            using (new FlowControl.BeBusy(_PlateMapBusy)) {
                using (var designer = new PlateDesigner(actioneer)) {
                    designer.ShowDialog(Form.ActiveForm);
                    // The result tells whether the map changed during the session, not how the
                    // dialog was closed.
                    return actioneer.IsModifiedAfterSession;
                }
            }
        }


        /// <summary>
        /// Import plate map from xml file.
        /// </summary>
        /// <returns>true if the plate map changed.</returns>
        public bool ImportPlateMap(Models.Domain.PlateMaps.IPlateMapServices plateMapServices,
            Models.Domain.Vessels.Vessel vessel) {

            var actioneer = new VesselPlateMapActioneer(plateMapServices, vessel);
            using (new FlowControl.BeBusy(_PlateMapBusy)) {
                // EndSession runs in finally so the session is closed even when the load or save
                // throws.
                actioneer.BeginSession();
                try {
                    actioneer.LoadFromFile(Form.ActiveForm);
                    actioneer.Save(Form.ActiveForm);
                } finally {
                    actioneer.EndSession();
                }
                // The import returns the modified flag, so a cancelled or unchanged import gives
                // false.
                return actioneer.IsModifiedAfterSession;
            }
        }


        /// <summary>
        /// Export plate map to xml file.
        /// </summary>
        public void ExportPlateMap(Models.Domain.PlateMaps.IPlateMapServices plateMapServices,
            Models.Domain.Vessels.Vessel vessel) {

            var actioneer = new VesselPlateMapActioneer(plateMapServices, vessel);
            // With no map there is nothing to export, and the method returns without a message.
            if (!actioneer.Vessel.Documentation().MapExists) {
                return;
            }

            // The session takes up the vessel's map, which the validation and the file write use.
            actioneer.BeginSession();
            // Export goes ahead only when the map passes the same validation as a save; failures
            // are reported by the actioneer.
            if (!actioneer.ValidateSaveMessaged(Form.ActiveForm)) {
                return;
            }

            using (new FlowControl.BeBusy(_PlateMapBusy)) {
                actioneer.SaveToFile(Form.ActiveForm);
            }
        }


        /// <summary>
        /// Remove/delete the vessel plate map.
        /// </summary>
        /// <returns>true if the plate map was delete.</returns>
        public bool RemovePlateMap(Models.Domain.PlateMaps.IPlateMapServices plateMapServices,
            Models.Domain.Vessels.Vessel vessel) {

            bool removed = false;

            var actioneer = new VesselPlateMapActioneer(plateMapServices, vessel);
            // With no existing map the method returns false without starting a session.
            if (actioneer.Vessel.Documentation().MapExists) {
                using (new FlowControl.BeBusy(_PlateMapBusy)) {
                    try {
                        actioneer.BeginSession();
                        removed = actioneer.Delete(Form.ActiveForm);
                    } finally {
                        actioneer.EndSession();
                    }
                }
            }

            return removed;
        }

        #endregion

        #region Implementation of IPlateMapsService

        public Client.Models.PlateMaps.IPlateMapGrid CreatePlateMapGrid(int columns, int rows) {
            return new Win.PlateMaps.PlateMapGrid(columns, rows);
        }

        /// <summary>
        /// Launch a stand-alone instance of the Plate Map editor.
        /// </summary>
        public void LaunchStandaloneEditor() {
            // The standalone designer is modeless and not disposed here; it lives until the user
            // closes it.
            var designer = PlateDesigner.CreateStandalone();
            designer.Show();
            designer.Activate();
        }

        #endregion
    }
}
