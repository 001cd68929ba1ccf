/*
 * Image channel set for scans holding phase, bright-field and color channels, with accessors that
 * cast the base slots to their scan types. CreateScanVesselImageTypes yields each image type of
 * each collected channel. CreateScanVesselImagesForAsSavedExport turns each of those types into a
 * scan vessel image for export, using the cube's colors. Both are iterators, so no work happens
 * until the result is enumerated, and each enumeration repeats the work.
 */
using System.Collections.Generic;
using System.Linq;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Acquisition;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.Channels;

namespace Solletra.IncuCyte.Models.Domain.Scans.Channels
{
    public class ScanImageChannelSet : ImageChannelSet, IScanImageChannelSet
    {
        /// <summary>
        /// see ImageChannelSet.ImageChannelSet()
        /// </summary>
        public ScanImageChannelSet()
        {
            // The default set gets an empty ScanColorImageChannelSet, so Colors is not null.
            base.Colors = new ScanColorImageChannelSet();
        }

        /// <summary>
        /// see ImageChannelSet
        /// </summary>
        public ScanImageChannelSet(IPhaseImageChannel phase, IBrightFieldImageChannel brightField, IColorImageChannelSet colors, ImageSize imageSize)
        {
            // Phase and bright field are stored as given and may be null; only colors and
            // imageSize get defaults. A colors argument that is not a ScanColorImageChannelSet
            // makes the typed Colors getter throw.
            base.Phase = phase;
            base.BrightField = brightField;
            base.Colors = colors ?? new ScanColorImageChannelSet();
            this.ImageSize = imageSize ?? new ImageSize();
        }

        #region Properties
        public new ScanBrightFieldImageChannel BrightField { get { return (ScanBrightFieldImageChannel)base.BrightField; } }
        public new ScanPhaseImageChannel Phase { get { return (ScanPhaseImageChannel)base.Phase; } }
        public new ScanColorImageChannelSet Colors { get { return (ScanColorImageChannelSet)base.Colors; } }
        /// <summary>
        /// The explicit interface property casts to IScanColorImageChannelSet, so any colors set
        /// passed in must implement it for this call to succeed.
        /// </summary>
        IScanColorImageChannelSet IScanImageChannelSet.Colors { get { return (IScanColorImageChannelSet)base.Colors; } }
        
        /// <summary>
        /// Cast throws during enumeration at the first element that is not a ScanImageChannel.
        /// </summary>
        public new IEnumerable<ScanImageChannel> All { get { return base.All.Cast<ScanImageChannel>().Select(sic => sic); } }
        public new IEnumerable<ScanImageChannel> Collected { get { return base.Collected.Cast<ScanImageChannel>().Select(sic => sic); } }
        #endregion

        public IEnumerable<IScanVesselImage> CreateScanVesselImagesForAsSavedExport(IScanVesselImageFactory f, IScanVesselImageStackIdentifier identifier
                                                                                  , AcquisitionType acqT, Cube c, IEnumerable <Images.ColorImages.Unmixing.VesselUnmixPair> unmixes, Solletra.IO.IReadOnlyRetrySpec retrySpec)
        {
            // Because this is an iterator, these lines run on the first MoveNext, so a null cube
            // fails at enumeration rather than at the call.
            IEnumerable<ScanVesselImageType> types = this.CreateScanVesselImageTypes();
            CubeColorSet cubeColors = c.Colors;
            foreach (ScanVesselImageType t in types)
            {
                // Yields one image per type, in the order of collected channels and then each
                // channel's types.
                yield return t.CreateScanVesselImageForAsSavedExport(f, identifier, acqT, cubeColors, unmixes, retrySpec);
            }
        }

        public IEnumerable<ScanVesselImageType> CreateScanVesselImageTypes()
        {
            // Only Collected channels are used, not All, so channels outside the collected set add
            // no image types.
            foreach (ScanImageChannel sic in this.Collected)
            {
                foreach (ScanVesselImageType t in sic.GetImageTypes())
                {
                    yield return t;
                }
            }
        }

        /// <summary>
        /// For use in export.
        /// </summary>
        public ImageSize ImageSize { get; set; }
    }
}
