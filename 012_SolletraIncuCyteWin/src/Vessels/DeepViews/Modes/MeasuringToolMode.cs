/*
 * Measuring-tool mode: a mouse press anchors both ends of the ruler layer at the press point, and
 * dragging moves the end point. The ruler layer is the mode's only layer. Enable keeps the mode
 * flag and the layer flag in step. While enabled, the custom ruler cursor is loaded from embedded
 * resource bytes and handed back on every mouse move. Dispose disposes the layer and releases the
 * cursor's handle.
 */
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Solletra.IncuCyte.Win.VesselViewing.DeepViews;
using Solletra.IncuCyte.Win.Vessels.DeepViews.Layers;
using Solletra.Win;

namespace Solletra.IncuCyte.Win.Vessels.DeepViews.Modes
{
    public class MeasuringToolMode : DisposableBase, IDvMode
    {
        private Cursor _measuringCursor;
        private DeepViewUIState _uiState;

        private MeasuringToolLayer _measuringLayer;

        public MeasuringToolMode(DeepViewUIState state)
        {
            _uiState = state;
            _measuringLayer = new MeasuringToolLayer(state);
            InitCursor();
        }

        /// <summary>
        /// Copies the ruler's endpoints and visibility from another instance, then applies that
        /// instance's enabled state through Enable.
        /// </summary>
        public void CopyFrom(MeasuringToolMode mode)
        {
            _measuringLayer.StartImageSpace = mode._measuringLayer.StartImageSpace;
            _measuringLayer.EndImageSpace = mode._measuringLayer.EndImageSpace;
            _measuringLayer.LayerEnabled = mode._measuringLayer.LayerEnabled;
            Enable(mode.Enabled);
        }

        private void InitCursor()
        {
            // The stream is disposed once the cursor has been built from the resource bytes.
            using (var ms = new MemoryStream(Solletra.Win.Properties.Resources.Cursor_NewRuler))
                _measuringCursor = new Cursor(ms);
        }

        public Cursor Cursor => _measuringCursor;

        protected override void Dispose(bool userCalled)
        {
            if (!IsDisposed)
            {
                if (userCalled)
                {
                    foreach (var layer in Layers)
                        layer.Dispose();
                    // The native icon handle is destroyed before the managed Cursor is disposed.
                    IconDestroyer.DestroyIcon(_measuringCursor.Handle);
                    _measuringCursor?.Dispose();
                    _measuringCursor = null;
                }
            }
            base.Dispose(userCalled);
        }

        public IEnumerable<ILayer> Layers
        {
            get
            {
                yield return _measuringLayer;
            }
        }

        public bool Enabled { get; private set; }

        public void Enable(bool enable)
        {
            Enabled = enable;
            _measuringLayer.LayerEnabled = enable;
        }

        private bool _mouseDown;

        public bool MouseClick(MouseEventArgs e, PointF vesselSpacePoint, Point screenLoc)
        {
            _mouseDown = false;
            return false;
        }

        public bool MouseDown(MouseEventArgs e, PointF vesselSpacePoint, Point screenLoc)
        {
            _mouseDown = true;
            // Start and end are set to the same point, so a new measurement begins at zero length.
            // This happens whether or not the mode is enabled.
            _measuringLayer.StartImageSpace = vesselSpacePoint;
            _measuringLayer.EndImageSpace = vesselSpacePoint;
            return true;
        }

        public bool MouseMove(MouseEventArgs e, PointF vesselSpacePoint, Point screenLoc, ref Cursor cursor)
        {
            // While enabled, the caller's cursor is replaced by the ruler cursor.
            if (Enabled)
                cursor = Cursor;

            SnAssert.NotNull(cursor);

            // Only moves between MouseDown and MouseUp or MouseClick stretch the ruler, and only
            // these moves and MouseDown return true.
            if (_mouseDown)
            {
                _measuringLayer.EndImageSpace = vesselSpacePoint;
                return true;
            }
            return false;
        }
        public bool MouseUp(MouseEventArgs e, PointF vesselSpacePoint, Point screenLoc)
        {
            // Clearing the flag ends the drag and leaves the last endpoint in place.
            _mouseDown = false;
            return false;
        }
    }
}
