/*
 * Layer contracts for the deep view: a draw-order enum, and the disposable ILayer that loads UI
 * state, paints to a Graphics, reports paint and enabled flags, and returns a tooltip for a point.
 */
using System;
using System.Drawing;
using Solletra.IncuCyte.Drawing.DeepView;
using Solletra.IncuCyte.Models.Domain.Scans;
using Solletra.IncuCyte.Models.Domain.VesselViewing;
using Solletra.IncuCyte.Win.VesselViewing.DeepViews;

namespace Solletra.IncuCyte.Win.Vessels.DeepViews.Layers
{
    /// <summary>
    /// Explicit values run from 1 to 11 with no zero member, so default(DvLayerDrawOrder) is 0 and
    /// names no member.
    /// </summary>
    public enum DvLayerDrawOrder
    {
        Vessel = 1,
        Images = 2,
        Grid = 3,
        Metric = 4,
        ImageCollectionSelection = 5,
        ImageCollectionChipSelection = 6,
        ImageCollectionMode = 7,
        ImageCollectionMessage = 8,
        Measure = 9,
        Time = 10,
        Legend = 11,
    }

    public interface ILayer : IDisposable
    {
        void LoadContext( DeepViewUIState uIState );
		void Paint( Graphics g );
        bool NeedsPaint { get; }
        bool LayerEnabled { get; }
        int DrawOrder { get; }
        string LayerToolTipForPoint( Point location );
    }
}
