/*
 * Defines the two calibration-test image types, phase and color, and the mapping from type code to
 * type. The abstract base fixes every shared answer of the general image-type contract. It treats
 * a cal-test image as a single-plane image with no mask, top or bottom, no icon and no deep-view
 * support. The subclasses supply file types, names, the file-name letter and which factory method
 * builds the image. They also convert stored bytes into an exported TIFF. Each call to ToImageType
 * returns a new instance, so type comparisons go by type code or runtime type, not by reference.
 */
using System.Drawing;

using Solletra.Diagnostics;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Data;
using Solletra.IncuCyte.Models.Domain.Images.DeepView;
using Solletra.IncuCyte.Models.Domain.Images.Exports.FormatProviders;
using Solletra.IncuCyte.Models.Domain.Acquisition;

namespace Solletra.IncuCyte.Models.Domain.Images.CalTests
{
    public abstract class CalTestImageType : IImageType
    {
        /// <summary>
        /// Goes through the extension switch below, so an unknown code throws instead of returning
        /// null.
        /// </summary>
        public static CalTestImageType GetImageType(CalTestImageTypeCode code)
        {
            return code.ToImageType();
        }

        /// <summary>
        /// Two instances are equal when their type codes match. Separate new instances of the same
        /// subclass therefore compare equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            var other = obj as CalTestImageType;
            if (other == null)
                return false;
            else
                return other.TypeCode == TypeCode;
        }

        /// <summary>
        /// Hashes the type code alone, which keeps it consistent with Equals.
        /// </summary>
        public override int GetHashCode()
        {
            return TypeCode.GetHashCode();
        }


        public override string ToString()
        {
            return FriendlyName;
        }

        public abstract ImageFileTypeCode FileType { get; }
        public abstract CalTestImageTypeCode TypeCode { get; }
        public abstract ICalTestImageChannelType ImageChannelType { get; }
        public abstract IIncuCyteImage CreateImage(ICalTestImageFactory factory, ICalTestImageStackIdentifier identifier, Solletra.IO.IReadOnlyRetrySpec aRetrySpec);
        public abstract string FriendlyName { get; }
        public abstract string FileNameImageTypeComponent { get; }
        public abstract bool IsPhase { get; }
        public abstract bool IsColor { get; }
        public abstract ImageFileTypeCode FileTypeOnDisk { get; }
        public abstract byte[] OrientCalTestImageBytesForExport(byte[] bytes, ImageInfo info);

        #region IImageType Members

        /// <summary>
        /// The single-plane flags stay false here, and the phase and color subclasses each override
        /// their own.
        /// </summary>
        public virtual bool IsPhaseSinglePlaneAcq { get { return false; } }

        public virtual bool IsColorSinglePlaneAcq { get { return false; } }

        public bool IsSinglePlaneAcqAlysJobMask { get { return false; } }

        public bool IsMask { get { return false; } }

        public bool IsAlysJobMask { get { return false; } }

        public bool IsTop { get { return false; } }

        public bool IsBottom { get { return false; } }

        /// <summary>
        /// Both blender index and group offset are fixed at 0 for every cal-test type.
        /// </summary>
        public int BlenderChannelIndex0 { get { return 0; } }

        public int ImageTypeBlenderGroupOffset0 { get { return 0; } }

        public bool IsSinglePlaneAcq { get { return true; } }

        public virtual bool RequiresColor1 { get { return false; } }

        public virtual bool RequiresColor2 { get { return false; } }

        public virtual bool RequiresPhase { get { return false; } }

        public string ImageTypeFriendlyNameTopOrBottomAgnostic { get { return FriendlyName; } }

        /// <summary>
        /// No icon is supplied for any process definition.
        /// </summary>
        public Image GetIcon(ProcDef pd)
        {
            return null;
        }

        /// <summary>
        /// Deep-view configuration is not supported for cal-test types, and any call throws.
        /// </summary>
        public bool AddImageTypeIfAbsent(DvEngineChannelConfigManager manager, AcquisitionType at)
        {
            throw new UnexpectedCaseException("If we bring cal test to deep view, we need to add appropriate lists in the config mangager.");
        }

        public IDvEngineChannelConfigList GetConfigListForType(DvEngineChannelConfigManager manager)
        {
            throw new UnexpectedCaseException("If we bring cal test to deep view, we need to add appropriate lists in the config mangager.");
        }


        /// <summary>
        /// Compares runtime classes, unlike Equals, which compares type codes. The other type must
        /// not be null.
        /// </summary>
        public bool EqualTypes(IImageType other)
        {
            return GetType().Equals(other.GetType());
        }
        #endregion
    }

    public class CalTestPhaseImageType : CalTestImageType
    {
        public override CalTestImageTypeCode TypeCode { get { return CalTestImageTypeCode.CalTestPhase; } }

        public override ImageFileTypeCode FileType { get { return ImageFileTypeCode.Jpeg; } }

        public override string FriendlyName { get { return "Phase LED"; } }

        public override IIncuCyteImage CreateImage(ICalTestImageFactory factory, ICalTestImageStackIdentifier identifier, Solletra.IO.IReadOnlyRetrySpec aRetrySpec)
        {
            return factory.CreatePhaseCalTestImage(identifier, aRetrySpec);
        }

        /// <summary>
        /// Loads the bytes as 8-bit gray with a flip and tags the TIFF with a microns-per-pixel
        /// calibration from the image size.
        /// </summary>
        public override byte[] OrientCalTestImageBytesForExport(byte[] bytes, ImageInfo info)
        {
            var calibration = ImageCalibration.FromMicrons(info.Size.MicronsPerPixel);
            var bmp = Solletra.Drawing.FreeImages.Fi8Gray.FromInMemoryFileLoadFlip(bytes);
            var exportProvider = new Gray8TiffExportProvider(bmp, "", "", "", "", calibration, null);
            return exportProvider.Bytes;
        }

        public override ICalTestImageChannelType ImageChannelType
        {
            // Each read returns a new channel-type object.
            get { return new CalTestPhaseImageChannelType(); }
        }

        public override bool IsPhaseSinglePlaneAcq { get { return true; } }

        public override string FileNameImageTypeComponent { get { return "P"; } }

        public override bool RequiresPhase { get { return true; } }

        public override bool IsColor { get { return false; } }

        public override bool IsPhase { get { return true; } }

        /// <summary>
        /// Phase images are described as JPEG in FileType but as 8-bit gray TIFF on disk.
        /// </summary>
        public override ImageFileTypeCode FileTypeOnDisk { get { return ImageFileTypeCode.TiffGray8; } }
    }

    public class CalTestColorImageType : CalTestImageType
    {
        public override CalTestImageTypeCode TypeCode { get { return CalTestImageTypeCode.CalTestColor; } }

        public override ImageFileTypeCode FileType { get { return ImageFileTypeCode.Jpeg; } }

        public override string FriendlyName { get { return "Color LED"; } }

        public override IIncuCyteImage CreateImage(ICalTestImageFactory factory, ICalTestImageStackIdentifier identifier, Solletra.IO.IReadOnlyRetrySpec aRetrySpec)
        {
            return factory.CreateColorCalTestImage(identifier, aRetrySpec);
        }

        /// <summary>
        /// Loads 16-bit gray with a flip and writes a float TIFF through the stored scale and bias.
        /// A null Scale or Bias makes .Value throw InvalidOperationException.
        /// </summary>
        public override byte[] OrientCalTestImageBytesForExport(byte[] bytes, ImageInfo info)
        {
            var bmp = Solletra.Drawing.FreeImages.Fi16Gray.FromInMemoryFileLoadFlip(bytes);
            var linearTransform = new Solletra.Drawing.FloatScaleAndBias(info.Scale.Value, info.Bias.Value);
            var exportProvider = new ScaleAndBiasTransformedFloat32TiffExportProvider(bmp, "", "", "", "", linearTransform, null);
            return exportProvider.Bytes;
        }

        public override ICalTestImageChannelType ImageChannelType
        {
            get { return new CalTestColorImageChannelType(); }
        }

        public override bool IsColorSinglePlaneAcq { get { return true; } }

        public override string FileNameImageTypeComponent { get { return "C"; } }

        public override bool RequiresColor1 { get { return true; } }

        public override bool IsColor { get { return true; } }

        public override bool IsPhase { get { return false; } }

        /// <summary>
        /// Color images are stored on disk as 16-bit gray TIFF, which is what the export method
        /// expects to load.
        /// </summary>
        public override ImageFileTypeCode FileTypeOnDisk { get { return ImageFileTypeCode.TiffGray16; } }
    }

    public static class CalTestImageTypeCodeExtensions
    {
        /// <summary>
        /// Maps the two known codes to new type instances. Any other code throws an
        /// UnexpectedCaseException that names the code.
        /// </summary>
        public static CalTestImageType ToImageType(this CalTestImageTypeCode code)
        {
            switch (code)
            {
                case CalTestImageTypeCode.CalTestPhase:
                    return new CalTestPhaseImageType();
                case CalTestImageTypeCode.CalTestColor:
                    return new CalTestColorImageType();
                default:
                    throw new UnexpectedCaseException("IncuCyteFactory.CreateTypeCodeInfo: did not expect '{0}'.", code);
            }
        }
    }
}
