using System;
using System.Collections.Generic;
using System.Linq;
using System.Diagnostics.Contracts;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using Solletra.IncuCyte.IO;
using Solletra.Reflections;
using Solletra.Drawing;
using Solletra.Drawing.FreeImages;
using Solletra.Drawing.Tiffs;
using Solletra.IncuCyte.Models.Domain;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Acquisition;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.Exports;
using Solletra.IncuCyte.Models.Domain.Images.Exports.FormatProviders;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.IncuCyte.Models.Domain.Jobs.ImageTypes;
using Solletra.IncuCyte.Models.Domain.Images.ScanVesselImages;
using VelveVo.Processing;


namespace Solletra.IncuCyte.Models.Domain.Jobs.JobImages
{
    /// <summary>
    /// The raw image base type for the image inputs and outputs for analysis jobs handled by Solletra.IncuCyte.DataManager process.
    /// There may be R/O Image and Labels in subtypes (for Mask types), and there may be just an Image (but maybe not) for some 
    /// subtypes that are not phase or color. Any measurement data has therefore been fully marked up as either measurement 
    /// points or regions, even if the chosen analysis type was objects and no thresholds were required. Therefore all the input and
    /// analysis results are in the following forms:
    ///    A) Images + labels (measurement points and regions)  Image.Tags and/or the labeled image tags.
    ///    B) Images + measurement points (not used currently)
    ///    C) Images + measurement regions (if the points are points. the point may be surrounded by a zero mask.) (not used currently)
    ///
    /// The image data determines the next Job and step in a pipeline unless all is stated in the Procdef, including the 
    /// region jobs which are subjobs to the caller that started with the region mask making job. These pipeline paths
    /// are made externally, or by the Image base class, as appropriate.
    ///
    /// The specializations embody the three main image manipulation domains, Phase, color and camera, so that image
    /// processing semantics are more readily accessed and available through class definition semantics rather than
    /// enum switching or identifying by filename (e.g., blending image retrieval).
    ///
    /// A final refactoring of AJobImagePLL (donor ancestor-> user) at the time these types were defined
    /// only stipulated the requirement of separate master vs ThumbImage types, and was left as is
    /// pending the above data and doc review.
    ///
    /// The basic concept is that the JobImages express IO to and from the job data sources through
    /// a chain of the bases towards the final R/O class exposed by IImage (image data, info, and status).
    /// (*Initially* an AJobImage with enough info in the info class and a control JobImage specialization are needed, with some common
    /// programming facilities).
    /// 
    /// It is not possible for anyone to have a non-useful instance, so all are usable.
    ///
    /// </summary>
    public abstract class AlysJobMask : AlysJobImage, IBlenderMaskImage
    {
        #region Data

        #region Const

        /// <summary>
        /// Leading spaces are part of the descriptions and are kept as they stand.
        /// </summary>
        protected const string BackgroundDescription = @"  Background";
        protected const string OutOfWellDescription = @"  Unprocessed Area";
        protected const string FilteredOutDescription = "  (filtered out)";

        /// <summary>
        /// Values start at 4 so they follow the common export indexes; ExportFormatProvider sends
        /// any index up to 3 to the common providers and switches on these for the rest.
        /// </summary>
        protected enum ExportFormatProviderTypes
        {
            Jpeg = 4,
            Png = 5,
            Tiff = 6,
            Max = Tiff,
        }

        #endregion // Const


        #region Job I/O Mutables

        /// <summary>
        /// Owned by this instance; the Image setter disposes the previous bitmap before it is
        /// replaced.
        /// </summary>
        Fi8Gray _Image; // in V3 these were both writable presumably because this base class handled both types?

        Fi32Labeled _Labels; // in V3 these were both writable presumably because this base class handled both types?

        #endregion // Job I/O Mutables


        #region Statics.

        /// <summary>
        /// Preview mode: the given filtered objects decide which labels pass, and the last passed
        /// index is 0.
        /// </summary>
        public static Fi8Gray GeneratePassMask(Size labeledImageSize, Fi32Labeled labeledImage, IEnumerable<IFilteredObject> objects)
        {
            return GeneratePassMask( labeledImageSize, labeledImage, objects, 0 );
        }

        /// <summary>
        /// Job mode: objects are null, so the last passed object index decides which labels pass.
        /// </summary>
        public static Fi8Gray GeneratePassMask(Size labeledImageSize, Fi32Labeled labeledImage, int lastPassedIndex)
        {
            return GeneratePassMask(labeledImageSize, labeledImage, null, lastPassedIndex);
        }

        /// <summary>
        /// Exactly one mode runs: a non-null object list takes priority and the index is then
        /// ignored.
        /// </summary>
        static Fi8Gray GeneratePassMask( Size labeledImageSize, Fi32Labeled labeledImage, IEnumerable<IFilteredObject> previewMode_objects, int jobMode_lastPassedIndex )
        {
            // A null labeled image gives null tags to the sink rather than throwing here.
            Fi8Gray gray = ScanVesselImage.CreateSegmentationMaskSink(labeledImageSize, labeledImage?.Tags);

            if ( previewMode_objects != null )
            {
                MaskGenerator.generatePass( labeledImage, previewMode_objects, gray );
            }
            else
            {
                // Convert.ToUInt32 throws OverflowException on a negative index; only the
                // developer-action path in the instance helper clamps it to 0 first.
                MaskGenerator.generatePass(labeledImage, Convert.ToUInt32( jobMode_lastPassedIndex ), gray );
            }

            return gray;
        }

        #endregion // Statics

        #endregion // Data


        #region Constructors.

        protected AlysJobMask( AlysJobMaskType aImageType )
            : base( aImageType, IncuCyteConstants.PatientIORetrySpec )
        {
        }

        #endregion // Constructors.


        #region ---------- Overrides ----------

        /// <summary>
        /// Labels is released before Image; each setter disposes the old value, so setting null
        /// frees it without disposing twice.
        /// </summary>
        protected override void Dispose( bool userCalled )
        {
            if ( !this.IsDisposed )
            {
                if ( userCalled )
                {
                    if ( Labels != null )
                    {
                        Labels.Dispose();
                        Labels = null;
                    }
                    if ( Image != null )
                    {
                        Image.Dispose();
                        Image = null;
                    }
                }
            }

            base.Dispose( userCalled );
        }

        #endregion // Overrides


        #region ---------- Helpers ----------

        /// <summary>
        /// Uses the size from Info, so Info must be set by a payload load before this is called.
        /// </summary>
        protected Fi8Gray GeneratePassMask( Fi32Labeled labeledImage, int lastPassedObjectIndex )
        {
            SnDev.DoDeveloperAction( delegate
            {
                // This clamp runs only inside the developer action, so other builds may pass a
                // negative index on to the conversion.
                lastPassedObjectIndex = SnMath.BoundLower( lastPassedObjectIndex, 0 );
            });

            return GeneratePassMask( Info.Size.Size_pixels, labeledImage, lastPassedObjectIndex );
        }


        /// <summary>
        /// Mask images are not loaded through this path; calling it always throws.
        /// </summary>
        protected override void DoLoadImage()
        {
            throw new ImageNotRequiredFunctionalityException();
        }


        #endregion // Helpers

        #region Properties

        /// <summary>
        /// Hide base property for convenience.
        /// </summary>
        public AlysJobMaskType ImageType { get { return ( AlysJobMaskType ) base.ImageType; } }

        /// <summary>
        /// Hide base property for convenience.
        /// </summary>
        public JobImageInfo Info { get { return ( JobImageInfo ) base.Info; } }


        /// <summary>
        /// Builds the info from the payload and passes its stage position along with it.
        /// </summary>
        protected void SetAfterLoad(JobImagePayloadLite p)
        {
            JobImageInfo info = new JobImageInfo(p);
            SetAfterLoad(info, p.StagePosition);
        }
        #endregion // Properties


        #region ----------  Mutables  ----------


        #region Job I/O Mutables


        public Fi8Gray Image
        {
            get
            {
                return _Image;
            }

            // Assigning the same instance again disposes it and then keeps the disposed object.
            protected set
            {
                if ( _Image != null ) _Image.Dispose();
                _Image = value;
            }
        }

        protected override FiBase GetFiImage()
        {
            return Image;
        }


        public Fi32Labeled Labels
        {
            get
            {
                return _Labels;
            }

            protected set
            {
                if ( _Labels != null ) _Labels.Dispose();
                _Labels = value;
            }
        }


        protected override void DoLoadPayloadLite()
        {
            JobImagePayloadLite p = this.LoadPayloadLite();
            SetAfterLoad(p);
        }

        /// <summary>
        /// Subclasses that can load a payload must override this; the base getter always throws.
        /// </summary>
        protected virtual Func<JobImagePayloadLite> LoadPayloadLite
        {
            get { throw new ImageNotRequiredFunctionalityException(); }
        }


        #endregion // Job I/O Mutables

        #endregion // Mutables


        #region IIncuCyteImage

        /// <summary>
        /// The common descriptions come first, then JPEG, PNG and TIFF with indexes 4 to 6.
        /// ExportFormatProvider depends on these indexes.
        /// </summary>
        public override IEnumerable<GenericImageFormatProviderDescription> ExportFormatProviderDescriptions(bool blendedImageAvailable)
        {
            // Example: a TypeCode that prints as "Foo" gives the group "foo" and the identifiers
            // "foo_jpeg", "foo_png" and "foo_tiff".
            string typeGroup = ImageType.TypeCode.ToString().ToLower();

            IEnumerable<GenericImageFormatProviderDescription> commonDescriptions =
            CommonExportFormatProviderDescriptions(typeGroup, blendedImageAvailable);

            foreach (GenericImageFormatProviderDescription cd in commonDescriptions) yield return cd;

            yield return new GenericImageFormatProviderDescription
            (
                (int)ExportFormatProviderTypes.Jpeg,
                ImageType,
                true,              // no index offset
                true,               // JobMask
                true,               // empty allowed
                false,
                false,          // flip not allowed
                1,
                typeGroup,
                typeGroup + "_jpeg",
                ImageExportFormatGroup.Original,
                StringExtensions.FormatSafe("Raw 8-bit {0}", ChannelName),
                StagePosition,
                ChannelName,
                "JPEG",
                "8-bit grayscale JPEG",
                "jpg",
                false,
                false,  // registration
                false,   //trim
                false    // flipped
            );

            yield return new GenericImageFormatProviderDescription
            (
                (int)ExportFormatProviderTypes.Png,
                ImageType,
                true,              // no index offset
                true,               // JobMask
                true,               // empty allowed
                false,
                false,          // flip not allowed
                1,
                typeGroup,
                typeGroup + "_png",
                ImageExportFormatGroup.Original,
                StringExtensions.FormatSafe("Raw 8-bit {0}", ChannelName),
                StagePosition,
                ChannelName,
                "PNG",
                "8-bit grayscale PNG",
                "png",
                false,
                false,  // registration
                false,   //trim
                false    // flipped
            );

            yield return new GenericImageFormatProviderDescription
            (
                (int)ExportFormatProviderTypes.Tiff,
                ImageType,
                true,              // no index offset
                true,               // JobMask
                true,               // empty allowed
                false,
                false,          // flip not allowed
                1,
                typeGroup,
                typeGroup + "_tiff",
                ImageExportFormatGroup.Original,
                StringExtensions.FormatSafe("Raw 8-bit {0}", ChannelName),
                StagePosition,
                ChannelName,
                "TIFF",
                "8-bit grayscale TIFF",
                "tif",
                false,
                false,  // registration
                false,   //trim
                false    // flipped
            );
        }

        /// <summary>
        /// Same list as the overload above, but the source and channel text come from the object
        /// name resolved through the ProcDef instead of ChannelName.
        /// </summary>
        public override IEnumerable<GenericImageFormatProviderDescription> ExportFormatProviderDescriptions(IProcDefObjectNameContext objectNameContext, bool blendedImageAvailable)
        {
            string typeGroup = ImageType.TypeCode.ToString().ToLower();

            IEnumerable<GenericImageFormatProviderDescription> commonDescriptions =
            CommonExportFormatProviderDescriptions(typeGroup, blendedImageAvailable);

            foreach (GenericImageFormatProviderDescription cd in commonDescriptions) yield return cd;

            string objectName = ImageType.ResolveObjectNameWithProcDefForExport(objectNameContext);


            yield return new GenericImageFormatProviderDescription
            (
                (int)ExportFormatProviderTypes.Jpeg,
                ImageType,
                true,              // no index offset
                true,               // JobMask
                true,               // empty allowed
                false,
                false,          // flip not allowed
                1,
                typeGroup,
                typeGroup + "_jpeg",
                ImageExportFormatGroup.Original,
                StringExtensions.FormatSafe("Raw 8-bit {0}", objectName),
                StagePosition,
                objectName,
                "JPEG",
                "8-bit grayscale JPEG",
                "jpg",
                false,
                false,  // registration
                false,   //trim
                false    // flipped
            );

            yield return new GenericImageFormatProviderDescription
            (
                (int)ExportFormatProviderTypes.Png,
                ImageType,
                true,              // no index offset
                true,               // JobMask
                true,               // empty allowed
                false,
                false,          // flip not allowed
                1,
                typeGroup,
                typeGroup + "_png",
                ImageExportFormatGroup.Original,
                StringExtensions.FormatSafe("Raw 8-bit {0}", objectName),
                StagePosition,
                objectName,
                "PNG",
                "8-bit grayscale PNG",
                "png",
                false,
                false,  // registration
                false,   //trim
                false    // flipped
            );

            yield return new GenericImageFormatProviderDescription
            (
                (int)ExportFormatProviderTypes.Tiff,
                ImageType,
                true,              // no index offset
                true,               // JobMask
                true,               // empty allowed
                false,
                false,          // flip not allowed
                1,
                typeGroup,
                typeGroup + "_tiff",
                ImageExportFormatGroup.Original,
                StringExtensions.FormatSafe("Raw 8-bit {0}", objectName),
                StagePosition,
                objectName,
                "TIFF",
                "8-bit grayscale TIFF",
                "tif",
                false,
                false,  // registration
                false,   //trim
                false    // flipped
            );

        }

        /// <summary>
        /// Returns null when Info is null. A blended export needs blenderDelayLoader; otherwise the
        /// raw image is loaded first.
        /// </summary>
        public override IExportFormatProvider ExportFormatProvider(GenericImageFormatProviderDescription description, BlenderExportDelayLoader blenderDelayLoader)
        {
            SnAssert.NotNull(description);

            if (Info == null)
            {
                //Heads Up: This can happen during unit tests. But should not happen in production.
                return null;
            }

            if (description.BlendedImageNeeded)
            {
                SnAssert.NotNull(blenderDelayLoader);
            }

            IExportFormatProvider provider = null;

            ImageCalibration calibration = ImageCalibration.FromMicrons(Info.Size.MicronsPerPixel);

            DateTime imageDateTime = Info.SourceIdentifier.ScanDateTime.ToDateTime();

            Image blendImage = null;
            // If the maker is null, blendImage stays null and is passed to the common provider as
            // null.
            if (description.BlendedImageNeeded)
            {
                IExportBlenderHeadless maker = blenderDelayLoader.CreateExportAdjustedImageCopyHeadless(ImageType);
                if (maker != null)
                {
                    blendImage = maker.GetBlendedImage(true);
                    // The blended image is fetched before the context is cleared, so the two calls
                    // cannot be swapped.
                    maker.ClearContext();
                }
            }
            else
            {
                // Loads Image for the 8-bit providers below, which read Image directly.
                LoadImage();
            }

            // Indexes 0 to 3 belong to the common providers and 4 to 6 to this class; any other
            // index throws UnexpectedCaseException.
            if (description.Index <= 3)
            {
                provider = CommonExportFormatProvider(description, calibration, imageDateTime, blendImage);
            }
            else
            {
                switch ((ExportFormatProviderTypes)description.Index)
                {
                    case ExportFormatProviderTypes.Jpeg:
                        provider = new Gray8JpegExportProvider(Image, description.TypeGroup.ToString(), description.TypeCode, description.ImageSourceDescription, description.ImageTypeDescription, calibration, imageDateTime);
                        break;

                    case ExportFormatProviderTypes.Png:
                        provider = new Gray8PngExportProvider(Image, description.TypeGroup.ToString(), description.TypeCode, description.ImageSourceDescription, description.ImageTypeDescription, calibration, imageDateTime);
                        break;

                    case ExportFormatProviderTypes.Tiff:
                        provider = new Gray8TiffExportProvider(Image, description.TypeGroup.ToString(), description.TypeCode, description.ImageSourceDescription, description.ImageTypeDescription, calibration, imageDateTime);
                        break;

                    default:
                        throw new UnexpectedCaseException();
                }
            }

            return provider;
        }

        #endregion // IIncuCyteImage
    }
}
