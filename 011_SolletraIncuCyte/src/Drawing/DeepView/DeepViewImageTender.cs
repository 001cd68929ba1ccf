/*
 * Connects DeepView engine callbacks to a DvRequestManager. Each fetch, note and set call goes
 * straight to the wrapper, and the method name changes where the two differ: FetchColorMetadata
 * becomes FetchColorMetaData, FetchScaledColorMetadata becomes FetchScaledColorImageMetadata, and
 * NoteException becomes NoteDvEngineException. The only branch is SetAutoscaleRange for a swell
 * spec, which uses the OnAutoScaleRangesAvailable callback when one is assigned. The class keeps
 * no state besides the wrapper and that callback, so any rules about call order belong to the
 * wrapper.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace Solletra.IncuCyte.Drawing.DeepView
{
    public class DeepViewImageTender : IDvTender
    {
        /// <summary>
        /// Set once by the constructor and never replaced. A null value is not checked here; it
        /// fails with NullReferenceException at the first forwarded call.
        /// </summary>
        private DvRequestManager _wrapper;

        /// <summary>
        /// Starts with an empty handler, so raising it needs no null check even when nobody has
        /// subscribed.
        /// </summary>
        public event Action<DvImageView, RectangleF> BlendedDataAvailable = (a, b) => {};

        /// <summary>
        /// When assigned, this takes swell-level autoscale ranges that would otherwise go to the
        /// wrapper. Scan-level, Bs and scaled ranges ignore it.
        /// </summary>
        public Action<DvColorRange> OnAutoScaleRangesAvailable { get; set; }

        public DeepViewImageTender(DvRequestManager utilitiesWrapper)
        {
            _wrapper = utilitiesWrapper;
        }

        public void FetchPhaseSourceData(List<DvSourceDataSpec> dataSpecs)
        {
            _wrapper.FetchPhaseSourceData(dataSpecs);
        }

        public void FetchColorSourceData(List<DvSourceDataSpec> dataSpecs)
        {
            _wrapper.FetchColorSourceData(dataSpecs);
        }

        public void FetchColorBackgroundData(List<DvSourceDataSpec> dataSpecs)
        {
            _wrapper.FetchColorBackgroundData(dataSpecs);
        }


        public void FetchLabeledSourceData(List<DvSourceDataSpec> dataSpecs)
        {
            _wrapper.FetchLabeledSourceData(dataSpecs);
        }

        public void FetchMaskSourceData(List<DvSourceDataSpec> dataSpecs)
        {
            _wrapper.FetchMaskSourceData(dataSpecs);
        }

        /// <summary>
        /// Only the casing differs from the wrapper's FetchColorMetaData.
        /// </summary>
        public void FetchColorMetadata(DvChannelScanSpec channelScanSpec)
        {
            _wrapper.FetchColorMetaData(channelScanSpec);
        }

        public void Fetch3DVesselColorHistogram(DvChannelScanSpec channelScanSpec)
        {
            _wrapper.Fetch3DVesselColorHistogram(channelScanSpec);
        }

        public void Fetch3DSwellColorHistograms(DvChannelScanSpec channelScanSpec)
        {
            _wrapper.Fetch3DSwellColorHistograms(channelScanSpec);
        }

        public void Fetch2DVesselColorHistogram(DvChannelScanSpec channelScanSpec)
        {
            _wrapper.Fetch2DVesselColorHistogram(channelScanSpec);
        }

        public void Fetch2DSwellColorHistograms(DvChannelScanSpec channelScanSpec)
        {
            _wrapper.Fetch2DSwellColorHistograms(channelScanSpec);
        }

        public void Fetch1DVesselColorHistogram(DvChannelScanSpec channelScanSpec)
        {
            _wrapper.Fetch1DVesselColorHistogram(channelScanSpec);
        }

        public void Fetch1DSwellColorHistograms(DvChannelScanSpec channelScanSpec)
        {
            _wrapper.Fetch1DSwellColorHistograms(channelScanSpec);
        }

        public void Fetch1DVesselBsColorHistogram(DvChannelScanSpec channelScanSpec)
        {
            _wrapper.Fetch1DVesselBsColorHistogram(channelScanSpec);
        }

        public void Fetch1DSwellBsColorHistograms(DvChannelScanSpec channelScanSpec)
        {
            _wrapper.Fetch1DSwellBsColorHistograms(channelScanSpec);
        }


        public void FetchNPassing(DvSourceImageSpec imageSpec)
        {
            _wrapper.FetchNPassing(imageSpec);
        }

        public void FetchMedian(DvSourceImageSpec imageSpec)
        {
            _wrapper.FetchMedian(imageSpec);
        }

        public void FetchScaledColorMetadata(DvChannelSwellSpec swellSpec)
        {
            _wrapper.FetchScaledColorImageMetadata(swellSpec);
        }

        public void NoteBlendedDataAvailability(DvImageView view)
        {
            _wrapper.NoteBlendedDataAvailable(view);
        }

        public void NoteException(string message)
        {
            _wrapper.NoteDvEngineException(message);
        }

        /// <summary>
        /// Scan-level ranges always go to the wrapper, even when OnAutoScaleRangesAvailable is set.
        /// </summary>
        public void SetAutoscaleRange(DvChannelScanSpec channelScanSpec, DvColorRange range)
        {
            _wrapper.SetAutoscaleRange(channelScanSpec, range);
        }
        public void SetAutoscaleRange(DvChannelSwellSpec channelSwellSpec, DvColorRange range)
        {
            // The callback and the wrapper are alternatives. With a callback set, the wrapper
            // never sees this range, and only the range is passed on, not the swell spec.
            if (OnAutoScaleRangesAvailable != null)
                OnAutoScaleRangesAvailable(range);
            else
                _wrapper.SetAutoscaleRange(channelSwellSpec, range);
        }

        public void SetBsAutoscaleRange(DvChannelScanSpec channelScanSpec, DvColorRange range)
        {
            _wrapper.SetBsAutoscaleRange(channelScanSpec, range);
        }
        public void SetBsAutoscaleRange(DvChannelSwellSpec channelSwellSpec, DvColorRange range)
        {
            _wrapper.SetBsAutoscaleRange(channelSwellSpec, range);
        }
        public void SetScaledAutoscaleRange(DvChannelScanSpec channelScanSpec, DvColorRange range)
        {
            _wrapper.SetScaledAutoscaleRange(channelScanSpec, range);
        }
        public void SetScaledAutoscaleRange(DvChannelSwellSpec channelSwellSpec, DvColorRange range)
        {
            _wrapper.SetScaledAutoscaleRange(channelSwellSpec, range);
        }

        public void SetMouseoverData(DvMouseover mouseoverData)
        {
            _wrapper.SetMouseoverData(mouseoverData);
        }

    }
}
