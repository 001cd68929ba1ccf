/*
 * Creates and owns the deep view's layers and its two modes, all built around the same
 * DeepViewUIState, and tracks which mode is active as a stack. Layers reach callers in DrawOrder,
 * with the layers of both modes mixed in, and disposal goes through layers first, then modes.
 */
using System.Collections.Generic;
using System.Linq;
using Solletra.IncuCyte.Win.Vessels.DeepViews.Layers;
using Solletra.IncuCyte.Win.Vessels.DeepViews.Modes;
using Solletra.IncuCyte.Win.Vessels.DeepViews.Modes.ImageColectionSelection;

namespace Solletra.IncuCyte.Win.VesselViewing.DeepViews
{
    public class DvLayerAndModeManager : DisposableBase
    {
        public DvLayerAndModeManager(DeepViewUIState state)
        {
            DvGridLayer = new DvGridLayer(state);
            DvImageLayer = new DvImageLayer(state);
            DvMetricLayer = new DvMetricOverlayLayer(state);
            LegendLayer = new DvLegendLayer(state);
            ScanDateTimeLayer = new DvScanDateTimeLayer(state);
            ImageCollectionSelectionMode = ImageCollectionSelectionMode.Create(state);
            MeasuringToolMode = new MeasuringToolMode(state);
            ColorMapScaleLayer = new DvColorMapScaleLayer(state);
        }

        protected override void Dispose(bool userCalled)
        {
            if (!IsDisposed)
            {
                if (userCalled)
                {
                    foreach (ILayer layer in Layers)
                    {
                        layer.Dispose();
                    }
                    foreach (IDvMode mode in Modes)
                    {
                        mode.Dispose();
                    }
                }
            }
            base.Dispose(userCalled);
        }

        /// <summary>
        /// The top of the stack is the active mode; SetActiveMode pushes even a mode already on the
        /// stack, so each push needs its own revert.
        /// </summary>
        private readonly Stack<IDvMode> _activeModes = new Stack<IDvMode>();

        /// <summary>
        /// Stack enumeration starts at the top, so this is the most recently pushed mode, or null
        /// when none is pushed.
        /// </summary>
        public IDvMode ActiveMode => _activeModes.FirstOrDefault();

        public void SetActiveMode(IDvMode mode)
        {
            _activeModes.Push(mode);
        }

        /// <summary>
        /// Pops only when currentMode is on top: with selection pushed over the measuring tool,
        /// reverting the measuring tool leaves the stack unchanged.
        /// </summary>
        public void RevertActiveMode(IDvMode currentMode)
        {
            if (ActiveMode?.Equals(currentMode) ?? false)
            {
                _activeModes.Pop();
            }
        }

        public DvGridLayer DvGridLayer { get; private set; }
        public DvImageLayer DvImageLayer { get; private set; }
        public DvMetricOverlayLayer DvMetricLayer { get; private set; }
        public DvLegendLayer LegendLayer { get; private set; }
        public ImageCollectionSelectionMode ImageCollectionSelectionMode { get; private set; }
        public MeasuringToolMode MeasuringToolMode { get; private set; }
        public DvScanDateTimeLayer ScanDateTimeLayer { get; private set; }
        public DvColorMapScaleLayer ColorMapScaleLayer { get; private set; }

        public IEnumerable<IDvMode> Modes
        {
            get
            {
                yield return ImageCollectionSelectionMode;
                yield return MeasuringToolMode;
            }
        }
        /// <summary>
        /// Raw order: fixed layers, then the layers each mode exposes, then the color map scale
        /// layer; the mode layers are read again on every enumeration.
        /// </summary>
        private IEnumerable<ILayer> Layers
        {
            get
            {
                yield return DvGridLayer;
                yield return DvImageLayer;
                yield return DvMetricLayer;
                yield return LegendLayer;
                yield return ScanDateTimeLayer;
                foreach (ILayer layer in ImageCollectionSelectionMode.Layers)
                {
                    yield return layer;
                }
                foreach (ILayer layer in MeasuringToolMode.Layers)
                {
                    yield return layer;
                }
                yield return ColorMapScaleLayer;
            }
        }

        /// <summary>
        /// OrderBy is stable, so layers with equal DrawOrder keep the raw order above; ToList gives
        /// each caller its own snapshot.
        /// </summary>
        public IEnumerable<ILayer> OrderedLayers => Layers.OrderBy(x => x.DrawOrder).ToList();
    }
}
