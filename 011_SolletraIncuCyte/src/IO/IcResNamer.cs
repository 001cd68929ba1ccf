/*
 * Builds bare file names, not paths, for images, histograms and a database file that belong to one
 * swell site. Every full name begins with the string forms of the swell and the site joined by a
 * hyphen. An image-type component follows, then, for some kinds, a "-pmd" pyramid marker, and then
 * the extension that ImageFileTypeCode gives without its dot. Several public methods route through
 * private helpers that share one format string. The class holds no fields, so one instance can
 * serve any number of calls.
 */
namespace Solletra.IncuCyte.IO
{
    using System;

    using Models.Domain.Images;
    using Models.Domain.Images.AcquisitionTypes.Chemotaxis;
    using Models.Domain.Images.AcquisitionTypes.SSA;
    using Models.Domain.Images.ColorImages.ChannelTypes;
    using Models.Domain.Images.ColorImages.Histograms;
    using Models.Domain.Images.ColorImages.SinglePlanes;
    using Models.Domain.Jobs;
    using Models.Domain.Jobs.JobImages.Backgrounds;
    using Models.Domain.Jobs.ProcDefs.ImageStacks;
    using Models.Domain.Vessels;

    public class IcResNamer
    {
        public string CommonSitePrefix(Swell swell, SwellSite swellSite)
        {
            // This prefix uses the ToString forms of Swell and SwellSite; a change to its shape
            // changes every name this class produces.
            return "{0}-{1}".FormatSafe(swell, swellSite);
        }


        public string ScanVesselImage(Swell swell, SwellSite swellSite, ScanVesselImageType imageType, ImageFileTypeCode fileType, ProcDefImageStackChip chipInfo = null)
        {
            var commonPrefix = CommonSitePrefix(swell, swellSite);
            var chipStr = GetChipSegment(chipInfo);
            var imageTypeStr = imageType.FileNameImageTypeComponent;
            var extensionStr = fileType.GetExtensionDotless();
            // Result shape is "<swell>-<site>-<type><chip>.<ext>"; when chipInfo is null, chipStr
            // is null, which string concatenation treats as empty, so no chip segment appears.
            return commonPrefix + "-" + imageTypeStr + chipStr + "." + extensionStr;
        }

        public string GetChipSegment(ProcDefImageStackChip chipInfo)
        {
            // A null chip yields null rather than a segment; the concatenation in ScanVesselImage
            // absorbs that.
            if (chipInfo == null)
                return null;
            else
                return String.Format("-Chip-{0}-{1}-{2}-{3}", chipInfo.Origin.X, chipInfo.Origin.Y, chipInfo.ChipSize.Width, chipInfo.ChipSize.Height);
        }

        public string JobImageTypical(Swell swell, SwellSite swellSite, JobImageType imageType, ImageFileTypeCode fileType, bool createPyramidUri = false)
        {
            return JobImageTypical(swell, swellSite, imageType.FileNameImageTypeComponent, fileType, createPyramidUri);
        }

        private string JobImageTypical(Swell swell, SwellSite swellSite, string jobImageType_FileNameImageTypeComponent, ImageFileTypeCode fileType, bool createPyramidUri)
        {
            // The marker goes between the type component and the dot, giving
            // "<swell>-<site>-<type>-pmd.<ext>" when requested.
            var pyramidStr = (createPyramidUri ? "-pmd" : "");
            return "{0}-{1}-{2}{3}.{4}".FormatSafe(swell, swellSite
                , jobImageType_FileNameImageTypeComponent, pyramidStr
                , fileType.GetExtensionDotless());
        }
        /// <summary>
        /// The output equals that of JobImageTypical with createPyramidUri false; there is no
        /// pyramid option here.
        /// </summary>
        public string JobImageTypicalSourceless(Swell swell, SwellSite swellSite, JobImageType imageType, ImageFileTypeCode fileType)
        {
            return "{0}-{1}-{2}.{3}".FormatSafe(swell, swellSite
                                  , imageType.FileNameImageTypeComponent
                                                                            , fileType.GetExtensionDotless());
        }


        /// <summary>
        /// Reuses the private JobImageTypical overload, so background names follow the same pattern
        /// as job images and take the same pyramid marker.
        /// </summary>
        public string BackgroundImage(Swell swell, SwellSite swellSite, ColorBackgroundImageType imageType, ImageFileTypeCode fileType, bool createPyramidUri = false)
        {
            var imgTypeStr = imageType.FileNameImageTypeComponent;
            var filenameBase = JobImageTypical(swell, swellSite, imgTypeStr, fileType, createPyramidUri);
            return filenameBase;
        }



        public string ImageHistogram(Swell sw, SwellSite sws, IHistogramImageType imageType)
        {
            // The type component is joined with an underscore rather than a hyphen, and the
            // extension is always ".eihf", giving "<swell>-<site>_<type>.eihf".
            return "{0}-{1}{2}{3}{4}".FormatSafe(sw, sws, '_', imageType.FileNameImageTypeComponent, ".eihf");
        }

        public string SSAColorRangeImage(Swell swell, SwellSite swellSite, string jobImageType_FileNameImageTypeComponent, ImageFileTypeCode fileType)
        {
            // Same shape as JobImageTypicalSourceless, but it takes the type component as a raw
            // string and formats with String.Format.
            return String.Format("{0}-{1}-{2}.{3}", swell, swellSite
                                  , jobImageType_FileNameImageTypeComponent
                                                                            , fileType.GetExtensionDotless());
        }

        public string SsaMovieImage(Swell swell, SwellSite site, ColorChannelType ct)
        {
            // The type component comes from the colour channel, and the extension is always the
            // TiffGray8 one.
            var nameCore = SSAMovieImage.FileNameImageTypeComponent(ct);
            return String.Format("{0}-{1}-{2}.{3}", swell, site
                                              , nameCore
                                              , ImageFileTypeCode.TiffGray8.GetExtensionDotless());
        }

        public string ChemoPhaseTopStrengthImage(Swell swell, SwellSite swellSite, ImageFileTypeCode fileType, bool createPyramidUri = false)
        {
            // The fully qualified name reaches the static component on the Chemotaxis type,
            // because this class has a method with the same simple name.
            var jobImageType_FileNameImageTypeComponent = Models.Domain.Images.AcquisitionTypes.Chemotaxis.ChemoPhaseTopStrengthImage.FileNameImageTypeComponent;
            return ChemoPhaseStrengthImage(swell, swellSite, jobImageType_FileNameImageTypeComponent, fileType, createPyramidUri);
        }

        public string ChemoPhaseBottomStrengthImage(Swell swell, SwellSite swellSite, ImageFileTypeCode fileType, bool createPyramidUri = false)
        {
            var jobImageType_FileNameImageTypeComponent = Models.Domain.Images.AcquisitionTypes.Chemotaxis.ChemoPhaseBottomStrengthImage.FileNameImageTypeComponent;
            return ChemoPhaseStrengthImage(swell, swellSite, jobImageType_FileNameImageTypeComponent, fileType, createPyramidUri);
        }

        /// <summary>
        /// Same format as the private JobImageTypical overload; the top and bottom variants differ
        /// only in the component passed in.
        /// </summary>
        private string ChemoPhaseStrengthImage(Swell swell, SwellSite swellSite, string jobImageType_FileNameImageTypeComponent, ImageFileTypeCode fileType, bool createPyramidUri)
        {
            var pyramidStr = createPyramidUri ? "-pmd" : "";
            return "{0}-{1}-{2}{3}.{4}".FormatSafe
                ( swell, swellSite
                , jobImageType_FileNameImageTypeComponent, pyramidStr
                , fileType.GetExtensionDotless()
                );
        }

        /// <summary>
        /// Returns a file name, not a path; both the type component and the file type come from
        /// statics on AdherentSubPopSeedImage.
        /// </summary>
        public string GetAdherentSubPopSeedImagePath(Swell swell, SwellSite swellSite, bool createPyramidUri = false)
        {
            var pyramidStr = createPyramidUri ? "-pmd" : "";
            var jobImageType_FileNameImageTypeComponent = AdherentSubPopSeedImage.FileNameImageTypeComponent;
            var fileType = AdherentSubPopSeedImage.MyFileType;
            return "{0}-{1}-{2}{3}.{4}".FormatSafe
                ( swell, swellSite
                , jobImageType_FileNameImageTypeComponent, pyramidStr
                , fileType.GetExtensionDotless()
                );
        }

        public string SwimImage(Swell swell, SwellSite swellSite, bool createPyramidUri = false)
        {
            var fileType = ImageFileTypeCode.TiffGray8;
            var pyramidStr = createPyramidUri ? "-pmd" : "";
            // There is no type component: "<swell>-<site>" is followed directly by the optional
            // "-pmd" and the TiffGray8 extension.
            return "{0}-{1}{2}.{3}".FormatSafe(swell, swellSite
                , pyramidStr
                , fileType.GetExtensionDotless()
                );
        }

        public string AlysJobjectDB(Swell swell, SwellSite swellSite)
        {
            // A fixed suffix with an .sdf extension, independent of any image or file type.
            return CommonSitePrefix(swell, swellSite) + "-AlysJobjectDB.sdf";
        }
    }
}
