/*
 * Immutable bundle of the objective magnification code and factor, the swell shape and sizes in
 * millimetres, the vessel type ID, swell count and acquisition type, and the orientation flags for
 * wide mode, 90-degree rotation and X and Y flips. All values are set once in the constructor and
 * exposed through properties with private setters.
 */
using Solletra.Drawing.Sizes;
using BitMiracle.LibTiff.Classic;
using Solletra.IncuCyte.Models.Domain.Images.Adjustments;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.Loading;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.DateTimeManagement;

namespace Solletra.IncuCyte.Models.Domain.Images.Rules
{
    public class ImageSiteEngineConfig
    {
        /// <summary>
        /// No argument is checked; values are stored exactly as given, so callers are responsible
        /// for consistent sizes and counts.
        /// </summary>
        public ImageSiteEngineConfig(ObjectiveMagnificationCode aMagnificationCode,
                    float aMagnificationFactor,
                    bool aSwellCircular,
                    double aSwellWidthOrDiameter_mm,
                    double aSwellHeight_mm,
                    int aVesselTypeID,
                    int aSwellCount,
                    Acquisition.AcquisitionTypeCode aVesselScanType,
                    bool aWideMode,
                    bool aRotate90,
                    bool aFlipX,
                    bool aFlipY)
        {
            // Each argument maps one-to-one onto the property of the matching name.
            MagnificationCode = aMagnificationCode;
            MagnificationFactor = aMagnificationFactor;
            SwellCircular = aSwellCircular;
            SwellWidthOrDiameter_mm = aSwellWidthOrDiameter_mm;
            SwellHeight_mm = aSwellHeight_mm;
            VesselTypeID = aVesselTypeID;
            SwellCount = aSwellCount;
            VesselScanType = aVesselScanType;
            WideMode = aWideMode;
            Rotate90 = aRotate90;
            FlipX = aFlipX;
            FlipY = aFlipY;
        }

        /// <summary>
        /// The private setters leave no way to change a value after construction, so a different
        /// setting needs a new instance.
        /// </summary>
        public ObjectiveMagnificationCode MagnificationCode { get; private set; }
        public float MagnificationFactor { get; private set; }
        public bool SwellCircular { get; private set; }
        public double SwellWidthOrDiameter_mm { get; private set; }
        public double SwellHeight_mm { get; private set; }
        public int VesselTypeID { get; private set; }
        public int SwellCount { get; private set; }
        public Acquisition.AcquisitionTypeCode VesselScanType { get; private set; }
        public bool WideMode { get; private set; }
        public bool Rotate90 { get; private set; }
        public bool FlipX { get; private set; }
        public bool FlipY { get; private set; }

    }


}
