namespace Solletra.IncuCyte.IO
{
    using System;

    using Models.Domain.Diagnostics;
    using Models.Domain.Images;
    using Models.Domain.Images.CalTests;

    /// <summary>
    /// Path maker of a local device or an archive, where the calibration and other device folders
    /// are reachable as well.
    /// </summary>
    public class IcPathUriMakerExtended : IcPathUriMaker
    {
        public IcPathUriMakerExtended(IBaseUriSetExtended aUriSet) : base(aUriSet)
        {
        }

        public static IcPathUriMakerExtended CreateForLocalDeviceExt()
        {
            return new IcPathUriMakerExtended(BaseUriSet.CreateForFolders(SpecialFolders.CreateForLocalDevice()));
        }

        public static IcPathUriMakerExtended CreateForArchiveExt(String archiveDir)
        {
            return new IcPathUriMakerExtended(BaseUriSet.CreateForFolders(SpecialFolders.CreateForArchive(archiveDir)));
        }

        public new IBaseUriSetExtended UriSet { get { return (IBaseUriSetExtended)base.UriSet; } }

        /// <summary>
        /// A calibration test image: "Images/{test type}/{id}-{site prefix}-{image type}.{ext}" under
        /// the Cal folder, as CalTestImageInfo names it.
        /// </summary>
        public Uri CalTest(Int32 calTestID, CalTestTypeCode calTestType, CalTestImageTypeCode imageType,
            ImageFileTypeCode fileType, String calTestImageSiteFilePrefix)
        {
            return new Uri(UriSet.Cal, "Images/{0}/{1}-{2}-{3}.{4}".FormatSafe(calTestType, calTestID, calTestImageSiteFilePrefix,
                imageType.ToImageType().FileNameImageTypeComponent, fileType.GetExtensionDotless()));
        }
    }
}
