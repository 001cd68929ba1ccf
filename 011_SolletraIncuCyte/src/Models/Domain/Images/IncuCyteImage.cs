/*
 * Base class for images that load in two lazy stages. The light payload (info, stage position and
 * color specifics) comes from DoLoadPayloadLite the first time one of those getters is read. The
 * full image comes from DoLoadImage, which LoadImage runs under a lock. A failure in either stage
 * is stored in LoadException, and both paths then stop retrying until ClearPayload resets it.
 * Derived classes supply the loaders, the FreeImage object and their export descriptions. The base
 * adds the shared JPEG, PNG and TIFF display exports, which are offered only when a blended
 * display image exists and are turned back into providers by index.
 */
namespace Solletra.IncuCyte.Models.Domain.Images
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.IO;
    using System.Linq;
    using Solletra.Collections;
    using Solletra.Drawing.FreeImages;
    using Solletra.Drawing.Tiffs;
    using Solletra.IO;
    using Solletra.IncuCyte.Drawing;
    using Solletra.IncuCyte.Models.Devices.Optics;
    using Solletra.IncuCyte.Models.Domain.Acquisition;
    using Solletra.IncuCyte.Models.Domain.Images.ColorImages;
    using Solletra.IncuCyte.Models.Domain.Images.ColorImages.Specialties;
    using Solletra.IncuCyte.Models.Domain.Images.Exports;
    using Solletra.IncuCyte.Models.Domain.Images.Exports.FormatProviders;

    public abstract class IncuCyteImage : DisposableBase, IIncuCyteImage
    {
        private ulong DebugID;
        private static NextULong DebugIdProvider = new NextULong();

        private ImageInfo _Info;
        private string _StagePosition;
        private ColorSpecifics _MyColorSpecifics;

        /// <summary>
        /// These values are stored in GenericImageFormatProviderDescription.Index and cast back in
        /// CommonExportFormatProvider, so a new value needs a matching case there or the switch
        /// throws UnexpectedCaseException.
        /// </summary>
        protected enum ExportFormatProviderTypes
        {
            DisplayJpeg = 1,
            DisplayPng = 2,
            DisplayTiff = 3,

            Max = 3
        }

        /// <summary>
        /// The image type is asserted non-null because ChannelName and the export descriptions read
        /// it; the retry spec is stored without a check.
        /// </summary>
        protected IncuCyteImage(IImageType aImageType, IReadOnlyRetrySpec aRetrySpec)
        {
            SnAssert.NotNull(aImageType);
            ImageType = aImageType;
            RetrySpec = aRetrySpec;

            LoadLock = new object();
        }

        public override string ToString()
        {
            if (SnDev.IsDebug)
            {
                return DebugIdDescription;
            }

            return base.ToString();
        }

        protected string DebugIdDescription
        {
            get
            {
                return "{0} #{1}".FormatSafe(GetType().Name, DebugID);
            }
        }

        public IReadOnlyRetrySpec RetrySpec
        {
            get;
            private set;
        }

        public IImageType ImageType
        {
            get;
        }

        public virtual string ChannelName
        {
            get { return ImageType.FriendlyName; }
        }

        /// <summary>
        /// Reads _Info directly rather than Info, so this check never starts the lazy payload load;
        /// both the image object and the info must be present.
        /// </summary>
        public bool IsLoaded
        {
            get { return HasNonNullImage && _Info != null; }
        }

        public bool LoadAttempted
        {
            get { return IsLoaded || HasLoadException; }
        }

        public bool HasNonNullImage
        {
            get { return GetFiImage() != null; }
        }

        /// <summary>
        /// Gives the same fixed text whatever exception was recorded; the exception itself is in
        /// LoadException.
        /// </summary>
        public string LoadFailureDescription
        {
            get
            {
                if (HasLoadException)
                {
                    return "No Image Found";
                }
                else
                {
                    return "";
                }
            }
        }

        protected abstract Solletra.Drawing.FreeImages.FiBase GetFiImage();

        protected abstract void DoLoadImage();

        /// <summary>
        /// Under LoadLock, returns true at once if the image is already loaded, and returns false
        /// without retrying while any failure is recorded, including one from the lazy payload
        /// load. AssertNotDisposed runs before the try, so its exception reaches the caller. An
        /// exception from DoLoadImage or from an OnLoadImageSucceeded override is traced, stored
        /// and passed to OnLoadImageFailed, and the method then returns false.
        /// </summary>
        public bool LoadImage()
        {
            var myLoadSucceeded = false;
            lock (LoadLock)
            {
                AssertNotDisposed();

                try
                {

                    if (IsLoaded)
                    {
                        return true;
                    }

                    if (HasLoadException)
                    {
                        return false;
                    }

                    DoLoadImage();


                    LoadException = null;

                    OnLoadImageSucceeded();

                    myLoadSucceeded = true;
                    return myLoadSucceeded;
                }
                catch (Exception ex)
                {
                    SnTrace.WriteLine(ex);
                    LoadException = ex;
                    OnLoadImageFailed(ex);
                    return myLoadSucceeded;
                }
            }
        }

        protected virtual void OnLoadImageSucceeded()
        {
        }

        protected virtual void OnLoadImageFailed(Exception ex)
        {
        }

        public bool HasLoadException
        {
            get { return LoadException != null; }
        }

        public Exception LoadException
        {
            get;
            protected set;
        }

        /// <summary>
        /// The payload load runs only while _Info is null and no failure is recorded; if the load
        /// fails or leaves the info unset, null is returned.
        /// </summary>
        public ImageInfo Info
        {
            get
            {
                if (_Info == null && !HasLoadException)
                {
                    LazyLoadPayloadLiteSafe();
                }
                return _Info;
            }
            set
            {
                _Info = value;
            }
        }

        /// <summary>
        /// Swallows the loader's exception and stores it in LoadException, which stops further lazy
        /// loads from the Info, StagePosition and MyColorSpecifics getters and makes LoadImage
        /// return false. A success clears any stored failure. LoadLock is not taken here.
        /// </summary>
        protected void LazyLoadPayloadLiteSafe()
        {
            try
            {
                DoLoadPayloadLite();
                LoadException = null;
            }
            catch (Exception ex)
            {
                SnTrace.WriteLine(ex);
                LoadException = ex;
            }
        }

        /// <summary>
        /// Null until an image object exists; reading Tags does not start a load.
        /// </summary>
        public SnTiffTags Tags
        {
            get
            {
                var di = GetFiImage();
                if (di == null)
                {
                    return null;
                }
                return di.Tags;
            }
        }

        public string StagePosition
        {
            get
            {
                if (_StagePosition == null && !HasLoadException)
                {
                    LazyLoadPayloadLiteSafe();
                }
                return _StagePosition;
            }
            protected set { _StagePosition = value; }
        }

        /// <summary>
        /// Once Info and StagePosition are set non-null, their getters no longer start the lazy
        /// load.
        /// </summary>
        protected void SetAfterLoad(ImageInfo i, string aStagePosition)
        {
            Info = i;
            StagePosition = aStagePosition;
        }

        protected void SetColorAfterLoad(
            ImageInfo i,
            string stagePosition,
            ScanOpticsConfig oc,
            Solletra.IncuCyte.Models.Domain.Images.ColorImages.ChannelTypes.ColorChannelType ct)
        {
            SetAfterLoad(i, stagePosition);
            _MyColorSpecifics = ColorSpecifics.CreateColorSpecifics(oc, i, ct);
        }

        /// <summary>
        /// Stage position is set to "N/A" so that StagePosition is non-null and its getter will not
        /// load. i.Scale and i.Bias must carry values because their Value is read.
        /// </summary>
        protected void SetPreviewColorAfterLoad(ImageInfo i, CubeColor cc)
        {
            SetAfterLoad(i, "N/A");
            var sb = new Solletra.Drawing.FloatScaleAndBias(i.Scale.Value, i.Bias.Value);
            _MyColorSpecifics = new ColorSpecifics(cc.WaveLength, sb);
        }

        /// <summary>
        /// If the lazy load leaves no color specifics, a default ColorSpecifics is stored, so from
        /// then on this getter neither loads nor returns null.
        /// </summary>
        protected ColorSpecifics MyColorSpecifics
        {
            get
            {
                if (_MyColorSpecifics == null && !HasLoadException)
                {
                    LazyLoadPayloadLiteSafe();
                }

                if (_MyColorSpecifics == null)
                {
                    _MyColorSpecifics = new ColorSpecifics();
                }

                return _MyColorSpecifics;
            }
            private set { _MyColorSpecifics = value; }
        }

        /// <summary>
        /// After this reset, the next read of Info or StagePosition runs DoLoadPayloadLite again.
        /// Because IsLoaded is then false, the next LoadImage calls DoLoadImage again. Color
        /// specifics and the image object are not touched here.
        /// </summary>
        public virtual void ClearPayload()
        {
            Info = null;
            StagePosition = null;
            LoadException = null;
        }

        protected abstract void DoLoadPayloadLite();

        public abstract IEnumerable<GenericImageFormatProviderDescription> ExportFormatProviderDescriptions(bool blendedImageAvailable);

        /// <summary>
        /// Yields the three display exports only when a blended image is available, and nothing
        /// otherwise. For typeGroupBase "Phase" the group is "Phase_display" and the codes are
        /// "Phase_display_jpeg", "Phase_display_png" and "Phase_display_tiff". StagePosition, which
        /// may start the lazy load, is read only when the sequence is enumerated.
        /// </summary>
        public virtual IEnumerable<GenericImageFormatProviderDescription> CommonExportFormatProviderDescriptions(
            string typeGroupBase,
            bool blendedImageAvailable)
        {
            if (blendedImageAvailable)
            {
                yield return new GenericImageFormatProviderDescription(
                    (int)ExportFormatProviderTypes.DisplayJpeg, ImageType, true, true, false, false, false, 1,
                    typeGroupBase + "_display", typeGroupBase + "_display_jpeg",
                    ImageExportFormatGroup.Display,
                    "Export only the {0} layer of the composite".FormatSafe(ChannelName),
                    StagePosition, ChannelName, "JPEG", "JPEG", "jpg", true, false, false, false);

                yield return new GenericImageFormatProviderDescription(
                    (int)ExportFormatProviderTypes.DisplayPng, ImageType, true, true, false, false, false, 1,
                    typeGroupBase + "_display", typeGroupBase + "_display_png",
                    ImageExportFormatGroup.Display,
                    "Export only the {0} layer of the composite".FormatSafe(ChannelName),
                    StagePosition, ChannelName, "PNG", "PNG", "png", true, false, false, false);

                yield return new GenericImageFormatProviderDescription(
                    (int)ExportFormatProviderTypes.DisplayTiff, ImageType, true, true, false, false, false, 1,
                    typeGroupBase + "_display", typeGroupBase + "_display_tiff",
                    ImageExportFormatGroup.Display,
                    "Export only the {0} layer of the composite".FormatSafe(ChannelName),
                    StagePosition, ChannelName, "TIFF", "TIFF", "tif", true, false, false, false);
            }
        }

        public virtual IEnumerable<GenericImageFormatProviderDescription> ExportFormatProviderDescriptions(IProcDefObjectNameContext objectNameContext, bool blendedImageAvailable)
        {
            return ExportFormatProviderDescriptions(blendedImageAvailable);
        }
        
        /// <summary>
        /// A description that needs the blended image requires a non-null display image; an Index
        /// outside the three display values throws UnexpectedCaseException.
        /// </summary>
        public virtual IExportFormatProvider CommonExportFormatProvider(GenericImageFormatProviderDescription description, ImageCalibration calibration, DateTime? dateTime, Image displayImage)
        {
            SnAssert.NotNull(description);

            if (description.BlendedImageNeeded)
            {
                SnAssert.NotNull(displayImage);
            }

            switch ((ExportFormatProviderTypes)description.Index)
            {
                case ExportFormatProviderTypes.DisplayJpeg:
                    return new JpegExportProvider(displayImage, description.TypeGroup, description.TypeCode, description.ImageSourceDescription, description.ImageTypeDescription, calibration, dateTime);

                case ExportFormatProviderTypes.DisplayPng:
                    return new PngExportProvider(displayImage, description.TypeGroup, description.TypeCode, description.ImageSourceDescription, description.ImageTypeDescription, calibration, dateTime);

                case ExportFormatProviderTypes.DisplayTiff:
                    return new TiffExportProvider(displayImage, description.TypeGroup, description.TypeCode, description.ImageSourceDescription, description.ImageTypeDescription, calibration, dateTime);

                default:
                    throw new UnexpectedCaseException();
            }
        }
        
        /// <summary>
        /// Passing displayImage != null as the availability flag means a null display image yields
        /// no providers, so CommonExportFormatProvider never gets a null image from here.
        /// </summary>
        public virtual IEnumerable<IExportFormatProvider> CommonExportFormatProviders(string typeCodeBase, ImageCalibration calibration, DateTime? dateTime, Image displayImage)
        {
            var descriptions = CommonExportFormatProviderDescriptions(typeCodeBase, displayImage != null);

            foreach (var description in descriptions)
            {
                yield return CommonExportFormatProvider(description, calibration, dateTime, displayImage);
            }
        }
        
        /// <summary>
        /// Availability comes from the delay loader for this image type, and providers that the
        /// derived ExportFormatProvider returns as null are dropped.
        /// </summary>
        public virtual IEnumerable<IExportFormatProvider> ExportFormatProviders(BlenderExportDelayLoader blenderDelayLoader)
        {
            var descriptions = ExportFormatProviderDescriptions(blenderDelayLoader.IsExportAdjustedImageAvailable(ImageType));

            foreach (var description in descriptions)
            {
                IExportFormatProvider provider = null;
                provider = ExportFormatProvider(description, blenderDelayLoader);
                if (provider != null)
                {
                    yield return provider;
                }
            }
        }

        public abstract IExportFormatProvider ExportFormatProvider(GenericImageFormatProviderDescription description, BlenderExportDelayLoader blenderDelayLoader);

        /// <summary>
        /// The MemoryStream is not disposed because a Bitmap built from a stream keeps reading from
        /// it for its lifetime.
        /// </summary>
        protected Bitmap LoadBitmap(byte[] imageBytes)
        {
            MemoryStream memStream = new MemoryStream(imageBytes);
            return new Bitmap(memStream);
        }

        protected Fi8Gray LoadFlipFi8Gray(byte[] imageBytes)
        {
            return Fi8Gray.FromInMemoryFileLoadFlip(imageBytes);
        }

        protected Fi16Gray LoadFlipFi16Gray(byte[] imageBytes)
        {
            return Fi16Gray.FromInMemoryFileLoadFlip(imageBytes);
        }

        protected Fi32Labeled LoadFlipFi32Labeled(byte[] imageBytes)
        {
            return Fi32Labeled.FromInMemoryFileLoadFlip(imageBytes);
        }

        /// <summary>
        /// Serializes LoadImage only; the lazy getters do not take this lock.
        /// </summary>
        private object LoadLock;
    }
}
