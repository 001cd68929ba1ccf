/*
 * Builds histogram data for one job at one scan time, getting raw float values through a
 * caller-supplied delegate for each vessel, sector and site identifier. The single-site GetValues
 * turns one delegate result into min, max and values. The area GetValues walks every swell of the
 * job's scan pattern that the filter contains and every site of that swell, then joins the
 * non-empty results. AvailableArea lists the scan pattern's swells and is empty when the job lacks
 * the scan time. Both GetMmArea overloads return the stored covered area, which each GetValues
 * call resets to zero.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Solletra.IncuCyte.Models.Domain.Graphing;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Models.Domain.UIs;
using Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.Jobs;

namespace Solletra.IncuCyte.Models.Domain.Jobs {
    public class JobHistogramMetric : IHistogramMetric {
        /// <summary>
        /// Supplies the values for one image stack; the metric calls it once per site it reads.
        /// </summary>
        public delegate IEnumerable<float> ValueDelegate(ScanVesselImageStackIdentifier identifier);

        public JobHistogramMetric(
            string name, 
            string units,
            Job job,
            ScanDateTime scanDateTime,
            SwellSite minSite,
            SwellSite maxSite,
            ValueDelegate valueRetrieval,
            CustomTreeGroup metricGroup) {
            // Units and metricGroup may be null; every other argument is asserted to be non-null.
            SnAssert.NotNull(name, job, scanDateTime, minSite, maxSite, valueRetrieval);
            this._name = name;
            this._units = units;
            this._job = job;
            this._scanDateTime = scanDateTime;
            this._minSite = minSite;
            this._maxSite = maxSite;
            this._retrieval = valueRetrieval;
            this.Group = metricGroup;
        }

        public override string ToString() {
            return this.Text;
        }

        public MultiSectorArea AvailableArea {
            get {
                MultiSectorArea area = new MultiSectorArea();

                // Checks for the scan time before asking the job for its scan pattern, so an
                // unknown time yields an empty area.
                if (!_job.ScanDateTimes.Contains(_scanDateTime))
                    return area;

                foreach (Swell sector in _job.ScanPattern(_scanDateTime).Swells) {
                    // Each swell is re-created from its zero-based row and column instead of
                    // adding the pattern's own object.
                    area.Add(new Swell(sector.RowZeroBased, sector.ColumnZeroBased));
                }
                return area;
            }
        }

        public CustomTreeGroup Group { get; private set; }

        public string ShortText { get { return null; } }

        public string Text { get { return this._name; } }

        public string Units { get { return this._units; } }

        public SwellSite MinSite { get { return this._minSite; } }
        public SwellSite MaxSite { get { return this._maxSite; } }
        public ScanDateTime ScanDateTime { get { return this._scanDateTime; } }



        /// <summary>
        /// True only when the job is a ChemoJob.
        /// </summary>
        public bool MustRemoveMetricDescriptionTopBottomSuffix { get { return this._job is ChemoJob; } }

        public HistogramData GetValues(Swell sector, SwellSite site) {
            HistogramData histData = new HistogramData();
            // Reset on every call; nothing else in this class changes it.
            _lastCoveredArea = 0.0f;

            List<float> values = _retrieval(new ScanVesselImageStackIdentifier(
                _job.Vessel.ID(), 
                this._scanDateTime,
                sector,
                site)).ToList<float>();
            // An empty result gives a 0 to 0 range. Values {2, 5, 3} give min 2 and max 5.
            if (values == null || values.Count == 0)
                histData = new HistogramData(0, 0, values);
            else
                histData = new HistogramData(values.Min(), values.Max(), values);
            return histData;
        }

        public HistogramData GetValues(VesselAreaFilter area) {
            HistogramData histData = new HistogramData();
            _lastCoveredArea = 0.0f;


            foreach (Swell sector in _job.ScanPattern(_scanDateTime).Swells) {
                if (area.Contains(sector)) {
                    // Site numbers run from 0 to ImagesPerSwell - 1, so a pattern with 4 images
                    // per swell reads sites 0 to 3.
                    for (int site = 0; site < _job.ScanPattern(_scanDateTime).ImagesPerSwell; site++) {
                        SwellSite siteNumber = new SwellSite(site);

                        ScanVesselImageStackIdentifier imgIdentifiier = new ScanVesselImageStackIdentifier(
                            _job.Vessel.ID(), 
                            _scanDateTime, 
                            sector, 
                            siteNumber
                        );

                        // A failure at one site is logged and skipped, so the rest of the area
                        // still contributes.
                        try {
                            List<float> values = _retrieval(imgIdentifiier).ToList<float>();
                            if (values == null || values.Count == 0)
                                continue;
                            else {
                                // Each site's data is folded into the running histData.
                                histData.Join(new HistogramData(values.Min(), values.Max(), values));
                            }
                        } catch (Exception e) {
                            ExceptionTracer.One.WriteLine(e);
                        }
                    }
                }
            }
            // If no site produced values, this is the default-constructed HistogramData.
            return histData;
        }

        public float GetMmArea(VesselAreaFilter area) {
            return this._lastCoveredArea;
        }

        public float GetMmArea(Swell sector, SwellSite site) {
            return this._lastCoveredArea;
        }


        #region data members

        private string _name;
        private string _units;
        private Job _job;
        private ScanDateTime _scanDateTime;
        private SwellSite _minSite;
        private SwellSite _maxSite;
        private ValueDelegate _retrieval;
        /// <summary>
        /// Read by both GetMmArea overloads.
        /// </summary>
        private float _lastCoveredArea;
        #endregion
    }
}
