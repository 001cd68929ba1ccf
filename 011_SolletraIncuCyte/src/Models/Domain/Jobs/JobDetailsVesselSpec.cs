/*
 * Turns a JobDetailsVesselSpecState snapshot into a vessel spec for a job and lets callers draw
 * its scan pattern. Create returns null for a null state; otherwise the private constructor
 * converts each state field into a domain object, including one scan pattern per scan time.
 * GetJobScanPattern both returns the pattern for a scan time and remembers it, so ScanPattern()
 * gives the result of the most recent lookup and keeps the field's default value until the first
 * one. Optics config, image sites and drawing-oriented size all go through the Rules object, which
 * Dispose releases.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.Drawing;


using Solletra.IncuCyte.Models.Domain.Acquisition;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.Channels.Ons;
using Solletra.IncuCyte.Models.Domain.VesselWares;
using Solletra.IncuCyte.Models.Domain.VesselWares.Drawing;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Scans;
using Solletra.IncuCyte.Models.Domain.Scans.Rules;
using Solletra.IncuCyte.Models.Domain.Vessels;

namespace Solletra.IncuCyte.Models.Domain.Jobs {
    public class JobDetailsVesselSpec : DisposableBase, IVesselDrawingSpec {
        private AcquisitionType _AcquisitionType;
        private VesselType _VesselType;
        private ScanImageRules Rules;
        private bool _WideMode;
        private ImageSize _ImageSize;
        private ScanPattern _ScanPattern;

        /// <summary>
        /// Maps each scan time to its pattern; filled once in the constructor, and ScanDateTimes
        /// exposes its keys.
        /// </summary>
        private Dictionary<ScanDateTime, FauxScanPattern> _scanPatternsByScanDateTime;

        private JobDetailsVesselSpec(JobDetailsVesselSpecState aState) {
            _AcquisitionType = aState.AcquisitionType.ToAcquisitionType();
            _WideMode = aState.WideMode;
            _ImageSize = aState.ImageSize;
            // A null ScanDateTimeScanPatterns list throws here. The capacity is the pair count,
            // and if two pairs share a time, the later one overwrites the earlier.
            _scanPatternsByScanDateTime = new Dictionary<ScanDateTime, FauxScanPattern>(aState.ScanDateTimeScanPatterns.Count);
            foreach (DateTimeScanPatternPair pair in aState.ScanDateTimeScanPatterns) {
                // Each stored pattern state is rebuilt through ScanPattern.Create and wrapped in a
                // FauxScanPattern, so callers get the wrapper typed as ScanPattern.
                _scanPatternsByScanDateTime[new ScanDateTime(pair.Time)] = new FauxScanPattern(Solletra.IncuCyte.Models.Domain.VesselWares.ScanPattern.Create(pair.State));
            }

            // The vessel type is built from its own state's type code, with that same state passed
            // in.
            _VesselType = aState.VesselType.TypeCode.CreateVesselType(aState.VesselType);

            this.ImagePreSaveClockwiseRotation = aState.ImagePreSaveClockwiseRotation;
            // Rules is created after the other fields are assigned and receives this spec itself
            // together with optics config built from the state.
            this.Rules = new ScanImageRules(this, new ScanOpticsConfig(aState.OpticsConfig));
            this.Channels = aState.Channels.ToImageChannelOnSet();

        }

        public static JobDetailsVesselSpec Create(JobDetailsVesselSpecState aState) {
            if (aState == null) {
                return null;
            } else {
                return new JobDetailsVesselSpec(aState);
            }
        }

        public AcquisitionType AcquisitionType() {
            return _AcquisitionType;
        }

        public VesselType VesselType() {
            return _VesselType;
        }

        /// <summary>
        /// No separate field holds the optics config; it is read from Rules on each access.
        /// </summary>
        public ScanOpticsConfig OpticsConfig { get { return Rules.OpticsConfig; } }

        public bool WideMode() {
            return _WideMode;
        }

        public ImageSize ImageSize() {
            return _ImageSize;
        }

        /// <summary>
        /// Rules computes the sites on every access, so the result isn't cached here.
        /// </summary>
        public IEnumerable<PointF> ImageSites { get { return Rules.GetImageSites(); } }

        public IEnumerable<ScanDateTime> ScanDateTimes { get { return _scanPatternsByScanDateTime.Keys; } }

        /// <summary>
        /// Throws KeyNotFoundException for a time not in ScanDateTimes. A successful lookup also
        /// replaces the current pattern that ScanPattern() returns.
        /// </summary>
        public ScanPattern GetJobScanPattern(ScanDateTime sdt) {
            _ScanPattern = _scanPatternsByScanDateTime[sdt];
            return _ScanPattern;
        }

        public ScanPattern ScanPattern() {
            return _ScanPattern;
        }

        private int ImagePreSaveClockwiseRotation { get; set; }

        private ImageChannelOnSet Channels { get; set; }

        /// <summary>
        /// The IsDisposed guard makes repeated calls do nothing; Rules is disposed only on an
        /// explicit dispose, not from a finalizer path.
        /// </summary>
        protected override void Dispose(bool userCalled) {
            if (IsDisposed) {
                return;
            }
            base.Dispose(userCalled);
            if (userCalled && Rules != null) {                   //dispose managed resoures
                Rules.Dispose();
            }
        }

        #region NonDomainLogicRelated

        /// <summary>
        /// Takes the image size in mm and lets Rules orient it using the clockwise pre-save
        /// rotation from the state.
        /// </summary>
        public SizeF DrawingOrientedImageSize_mm { get { return Rules.OrientForDrawing(this.ImageSize().Size_mm, this.ImagePreSaveClockwiseRotation); } }

        /// <summary>
        /// Nothing is drawn when the vessel type is null. Whole-well acquisitions ignore imageSites
        /// and the oriented size; other types draw with both.
        /// </summary>
        public void DrawScanPattern(Graphics g, ScanPattern sp, IEnumerable<Swell> availableSwells, bool drawTransparent, IEnumerable<PointF> imageSites, VesselTypePainter painter) {
            try {
                if (this.VesselType() != null) {
                    if (this.AcquisitionType().AllWell) {
                        painter.DrawForWholeWellAcquisitionType(g, sp, availableSwells, drawTransparent, this.VesselType());
                    } else {
                        painter.DrawScanPattern(g, sp, availableSwells, this.DrawingOrientedImageSize_mm, imageSites, this.VesselType());
                    }
                }
            } catch (Exception o_O) {
                // The exception is traced and then rethrown with throw; so its original stack
                // trace is kept.
                SnTrace.WriteLine(o_O);
                throw;
            }
        }

        #endregion
    }

    /// <summary>
    /// Plain public-field snapshot that the private constructor reads; ScanDateTimeScanPatterns
    /// must not be null when passed to Create.
    /// </summary>
    public class JobDetailsVesselSpecState {
        public VesselTypeState VesselType;
        public AcquisitionTypeCode AcquisitionType;
        public ScanOpticsConfigState OpticsConfig;
        public bool WideMode;
        public ImageSize ImageSize;
        public List<DateTimeScanPatternPair> ScanDateTimeScanPatterns;
        public ImageChannelOnStateSet Channels;
        public int ImagePreSaveClockwiseRotation;
    }
}
