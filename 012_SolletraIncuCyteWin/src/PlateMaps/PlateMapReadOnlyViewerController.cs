/*
 * Keeps at most one plate viewer open. If the current viewer is still open, ShowViewer updates its
 * map and label and brings it to the front; otherwise it creates a new one and shows it with
 * topLevelControl. CloseViewer closes the viewer and drops the reference to it.
 */
using System.Windows.Forms;


namespace Solletra.IncuCyte.Win.PlateMaps
{
    public class PlateMapReadOnlyViewerController
    {
        //Use this to maintain a single instance of PlateViewer
        PlateViewer _lastOpenedViewer = null;
      
        public void ShowViewer(VesselPlateMapActioneer a, Control topLevelControl)
        {
            string label = a.Vessel.Documentation().Label;
            // The vessel's documentation label is preferred, and a null or empty label falls back
            // to the map title.
            if (string.IsNullOrEmpty(label))
            {
                label = a.PlateMapTitle;
            }
           
            if (_lastOpenedViewer != null && !_lastOpenedViewer.IsDisposed)
            {
                _lastOpenedViewer.UpdateMap(a.Map,label);
                _lastOpenedViewer.BringToFront();
            }
            else
            {
                _lastOpenedViewer = new PlateViewer(a.Map, label);
                _lastOpenedViewer.Show(topLevelControl);
            }    
        }

        public void CloseViewer()
        {
            if (_lastOpenedViewer != null && !_lastOpenedViewer.IsDisposed)
            {
                _lastOpenedViewer.Close();
                _lastOpenedViewer = null;
            }
        }
    }
}
