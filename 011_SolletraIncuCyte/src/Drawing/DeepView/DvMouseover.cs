/*
 * Bundles the engine's mouseover answer for one image location. It holds the image ID, the
 * requested and pixel positions, and per-channel readings grouped by kind: color, Bs color and
 * scaled color, each with its range list, plus mask, labeled and key-value readings.
 * UIDvRequestManager.SetMouseoverData turns ImageID and RequestedLocation back into a tooltip key.
 */
using System.Collections.Generic;
using System.Drawing;

namespace Solletra.IncuCyte.Drawing.DeepView
{
    public class DvMouseover
    {
        public DvImageID ImageID;
        /// <summary>
        /// Tooltip strings appear only if this equals the point that was requested, because the
        /// lookup compares them exactly. Pixel holds the integer position.
        /// </summary>
        public PointF RequestedLocation;
        public Point Pixel;
        public List<DvColorMouseover> ColorMouseovers;
        public List<DvColorRangeMouseover> ColorRangeMouseovers;
        public List<DvColorMouseover> BsColorMouseovers;
        public List<DvColorRangeMouseover> BsColorRangeMouseovers;
        public List<DvColorMouseover> ScaledColorMouseovers;
        public List<DvColorRangeMouseover> ScaledColorRangeMouseovers;
        public List<DvMaskMouseover> MaskMouseovers;
        public List<DvLabeledMouseover> LabeledMouseovers;
        public List<DvMaskMouseover> KeyValueMouseovers;

        /// <summary>
        /// Stores every list by reference without copying, so later changes made by the caller show
        /// through.
        /// </summary>
        public DvMouseover(DvImageID imageID, PointF requestedLocation, Point pixel, List<DvColorMouseover> colorMouseovers,
            List<DvColorRangeMouseover> colorRangeMouseovers, List<DvColorMouseover> bsColorMouseovers,
            List<DvColorRangeMouseover> bsColorRangeMouseovers, List<DvColorMouseover> scaledColorMouseovers,
            List<DvColorRangeMouseover> scaledColorRangeMouseovers, List<DvMaskMouseover> maskMouseovers,
            List<DvLabeledMouseover> labeledMouseovers, List<DvMaskMouseover> keyValueMouseovers)
        {
            ImageID = imageID;
            RequestedLocation = requestedLocation;
            Pixel = pixel;
            ColorMouseovers = colorMouseovers;
            ColorRangeMouseovers = colorRangeMouseovers;
            BsColorMouseovers = bsColorMouseovers;
            BsColorRangeMouseovers = bsColorRangeMouseovers;
            ScaledColorMouseovers = scaledColorMouseovers;
            ScaledColorRangeMouseovers = scaledColorRangeMouseovers;
            MaskMouseovers = maskMouseovers;
            LabeledMouseovers = labeledMouseovers;
            KeyValueMouseovers = keyValueMouseovers;
        }
    }
}
