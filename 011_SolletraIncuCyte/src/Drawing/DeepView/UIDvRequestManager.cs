/*
 * Adds hover tooltips to DvRequestManager. RequestToolTipInfoForLocation turns a vessel point into
 * a swell and site and skips repeats of the last request. It then asks the engine for a mouseover
 * and, when a job is set, fetches mask object info on a thread-pool thread. Both answers are
 * stored in _currentObjectTooltipInfo and each one raises ToolTipInfoAvailable.
 * ToolTipStringsForLocation reads that stored info back only for a matching point, so callers
 * request first and read after the event.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Solletra.IncuCyte.Models.Domain.Analysis.SSA.SegmentColor;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.DeepView;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Models.Domain.VesselWares;

namespace Solletra.IncuCyte.Drawing.DeepView
{
    public class UIDvRequestManager : DvRequestManager
    {
        /// <summary>
        /// May be raised on a thread-pool thread after the job fetch, or on whichever thread calls
        /// SetMouseoverData. Handlers that touch UI controls must switch to the UI thread
        /// themselves.
        /// </summary>
        public event Action ToolTipInfoAvailable = () => {};

        /// <summary>
        /// The last request sent; it is used only to drop repeats and is replaced before the
        /// answers arrive.
        /// </summary>
        private DvToolTipRequestInfo _currentRequestedTooltipInfo;
        private DvObjectToolTipInfo _currentObjectTooltipInfo = new DvObjectToolTipInfo();

        public UIDvRequestManager(): base() {}

        public void RequestToolTipInfoForLocation(PointF vesselPoint)
        {
            if (IsDisposed)
                return;

            var inf = ScanVessel.SwellInfoFromPoint(vesselPoint);
            if (inf == null || inf.Swell == null || inf.Site == null || !inf.Scanned)
                return;
            if (Job != null && !Job.ScanPattern(ScanVessel.ScanTime()).Swells.Contains(inf.Swell))
                return;
            // Built from the swell, the site and the point as a percentage of the image. This is
            // the key that both the repeat check and the later string lookup compare.
            var tInfo = new DvToolTipRequestInfo(new ImageSite(inf.Swell, inf.Site), inf.ImagePointInPercentOfImage);

            // Hovering at the same image point again sends nothing new, so repeated hover events
            // cause no engine or API calls.
            if (_currentRequestedTooltipInfo == null || !_currentRequestedTooltipInfo.HasEqualValues(tInfo))
            {
                _currentRequestedTooltipInfo = tInfo;
                var id = CreateImageID(inf);
                // Without an engine the mouseover step is skipped, but the job fetch below still
                // runs.
                _engine?.RequestMouseover(id, inf.ImagePointInPercentOfImage);
                var job = Job;
                if (job != null)
                {
                    // The lambda is async, so the caller does not wait for the fetch. Its result
                    // is merged into the shared tooltip info when it arrives.
                    ThreadPool.QueueUserWorkItem(async (a) =>
                    {
                        var imgStack = new ScanVesselImageStackIdentifier(_uiState.ScanVessel.ID(), _uiState.ScanVessel.ScanTime(), inf.Swell, inf.Site);
                        // Uses the job captured when the request was queued.
                        var jId = job.ID;
                        var spec = new DvMaskObjectDataRequestSpec(new ImageStackIdentifierState(new ImageStackIdentifier(imgStack, jId)), JobImageTypes.Select(j => j.TypeCode).ToList(), job.JobType.TypeCode);

                        var data = await _fetcher.FetchAlysJobObjectInfo(spec);
                        _currentObjectTooltipInfo.SetMaskObjectData(data);
                        ToolTipInfoAvailable();
                    });
                }
            }
                
        }

        /// <summary>
        /// Converts the zero-based row, column and site, plus the current ScanID, to unsigned
        /// values; Convert.ToUInt32 throws OverflowException on a negative value. For example, row
        /// 1, column 4, site 0 and scan 7 give DvSwell(1, 4), site 0 and scan 7.
        /// </summary>
        public DvImageID CreateImageID(MouseOverSwellInfo inf)
        {
            SnAssert.NotNull(inf);
            var r = Convert.ToUInt32(inf.Swell.RowZeroBased);
            var c = Convert.ToUInt32(inf.Swell.ColumnZeroBased);
            var ss = Convert.ToUInt32(inf.Site.ValueZeroBased);
            var sid = Convert.ToUInt32(ScanID);
            return new DvImageID(new DvImageSite(new DvSwell(r, c), ss), new DvScanID(sid));
        }

        /// <summary>
        /// Converts the engine's unsigned coordinates back to Swell and SwellSite and uses
        /// RequestedLocation as the point. The stored key matches the request only if the engine
        /// returns the same location.
        /// </summary>
        public override void SetMouseoverData(DvMouseover mouseoverData)
        {
            var row = Convert.ToInt32(mouseoverData.ImageID.ImageSite.Swell.Row);
            var col = Convert.ToInt32(mouseoverData.ImageID.ImageSite.Swell.Col);
            var sSite = Convert.ToInt32(mouseoverData.ImageID.ImageSite.SwellSite);
            var swell = new Swell(row, col);
            var site = new SwellSite(sSite);
            var pt = mouseoverData.RequestedLocation;
            var tInfo = new DvToolTipRequestInfo(new ImageSite(swell, site), pt);
            _currentObjectTooltipInfo.SetEngineMouseOverData(tInfo, mouseoverData);
            ToolTipInfoAvailable();
        }

        /// <summary>
        /// An iterator: nothing runs, including the disposed check, until the caller enumerates it.
        /// Unlike the request path, it does not require the swell to be scanned. The order is the
        /// pixel line, an optional metric mean, non-empty color tooltips, the scaled tooltip when
        /// present, then non-empty mask tooltips.
        /// </summary>
        public IEnumerable<string> ToolTipStringsForLocation(PointF vesselPoint, IProcDefObjectNameContext context)
        {
            if (IsDisposed)
                yield break;
            var swellinf = ScanVessel.SwellInfoFromPoint(vesselPoint);
            if (swellinf == null || swellinf.Swell == null)
                yield break;
            if (swellinf.Site == null)
                yield break;
            var tInfo = new DvToolTipRequestInfo(new ImageSite(swellinf.Swell, swellinf.Site), swellinf.ImagePointInPercentOfImage);

            if (_currentObjectTooltipInfo == null || _currentObjectTooltipInfo.ToolTipRequestInfo == null)
                yield break;
            // Info stored for another point is not shown, so a stale answer yields no strings.
            if (!_currentObjectTooltipInfo.ToolTipRequestInfo.HasEqualValues(tInfo))
                yield break;

            var tts = _currentObjectTooltipInfo;

            yield return tts.GetPixel();

            if (_uiState.SelectedMetric != null)
            {
                var m = _uiState.SelectedMetric.GetMetric();
                var vesselName = _uiState.ScanVessel.VesselType().Terminology.GetImagableAreaName(false, _uiState.ScanVessel.AcquisitionType().AllWell);
                var mean = m.GetMean(swellinf.Swell);
                var meanStr = m.GetDisplayValue(mean);
                // Produces two lines: the metric name, then the area name and its mean, indented
                // by two spaces.
                yield return m.MetricType.Name + " " + Environment.NewLine + "  " + vesselName + " Mean: " + meanStr;
            }

            var colorTts = ConfigManager.GetColorTooltip(ScanVessel.OpticsConfig.Cube, tts);
            var scaledTt = ConfigManager.GetScaledImageTooltip(ScanVessel.OpticsConfig.Cube, tts);
            foreach (var t in colorTts)
            {
                if (t.Any())
                    yield return t;
            }
            if (scaledTt != null)
                yield return scaledTt;

            var tts2 = ConfigManager.GetMaskToolTips(tts, context);
            foreach (var t in tts2)
            {
                if (t.Any())
                    yield return t;
            }
        }

        /// <summary>
        /// Returns 0 when disposed or when no info is available. The channel defaults to the first
        /// labelled mask channel.
        /// </summary>
        public uint ObjectIdForCurrentLocation(int channelID = 0)
        {
            if (IsDisposed)
                return 0;
            if (_currentObjectTooltipInfo == null)
                return 0;
            return _currentObjectTooltipInfo.GetObjectId(channelID);
        }

        /// <summary>
        /// Returns false when disposed or when no tooltip info is stored; otherwise the stored info
        /// decides.
        /// </summary>
        public bool IsPassedObject(JobImageTypeCode type, uint objectIndex)
        {
            if (IsDisposed)
                return false;
            if (_currentObjectTooltipInfo == null)
                return false;
            return _currentObjectTooltipInfo.IsPassedObject(type, objectIndex);
        }

        /// <summary>
        /// Unlike the tooltip path, this has no disposed check, and it sends job ID 0 when no job
        /// is set.
        /// </summary>
        public async Task<SsaObject> FetchCompleteSsaObjectData(ImageSite imageSite, int objectId)
        {
            var imgStack = new ScanVesselImageStackIdentifier(_uiState.ScanVessel.ID(), _uiState.ScanVessel.ScanTime(), imageSite.Swell, imageSite.SwellSite);
            var jId = Job?.ID ?? 0;
            var spec = new DvSsaCompleteObjectDataRequestSpec(new ImageStackIdentifierState(new ImageStackIdentifier(imgStack, jId)), objectId);
            return await _fetcher.FetchCompleteSsaObjectData(spec);
        }
    }
}
