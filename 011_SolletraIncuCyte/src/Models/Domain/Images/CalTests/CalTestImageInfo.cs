/*
 * Describes one calibration-test image and builds its file locations. It carries the test id,
 * time, image type, acquisition objective and site names on top of the base image info. It can be
 * rebuilt from the flat state class at the bottom of the file. Three static builders share one
 * private formatter and differ only in base location and separator: a fixed device folder, a
 * folder under a demo archive path, and an HTTP share on a named device.
 */
using System;
using System.Xml.Serialization;
using Newtonsoft.Json;

using Solletra.Diagnostics;
using Solletra.IncuCyte.IO;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Diagnostics;

namespace Solletra.IncuCyte.Models.Domain.Images.CalTests
{
    public class CalTestImageInfo : BlenderImageInfo
    {
        /// <summary>
        /// This constructor does not set the site file prefix or friendly name, so both stay null.
        /// Only the state constructor fills them.
        /// </summary>
        public CalTestImageInfo(ImageSize aImageSize, ImageFileTypeCode aImageFileType, int calTestId,
            DateTime dateTime, CalTestImageTypeCode aImageType, float? aScale, float? aBias, float? aNoiseStd, Objective acqObj)
            : base(aImageSize, aImageFileType, aScale, aBias, aNoiseStd)
        {
            ID = calTestId;
            DateTime = dateTime;
            this.ImageType = aImageType;
            AcquisitionObjective = acqObj;
        }

        /// <summary>
        /// Copies the shared size, file type, scale, bias and noise fields into a base state
        /// object. The base class is then built from that state the same way.
        /// </summary>
        public CalTestImageInfo(CalTestImageInfoState aState)
            : base(new BlenderImageInfoState() { Bias = aState.Bias, FileType = aState.FileType, NoiseStd = aState.NoiseStd, Scale = aState.Scale, Size = aState.Size })
        {
            ID = aState.ID;
            DateTime = aState.DateTime;
            this.ImageType = aState.ImageType;
            CalTestImageSiteFilePrefix = aState.CalTestImageSiteFilePrefix;
            CalTestImageSiteFriendlyName = aState.CalTestImageSiteFriendlyName;
            // The objective is rebuilt from its saved state, so the state must carry a non-null
            // objective state.
            AcquisitionObjective = new Objective(aState.AcquisitionObjective);
        }

        public int ID { get; private set; }
        public DateTime DateTime { get; private set; }
        public CalTestImageTypeCode ImageType { get; private set; }
        public Objective AcquisitionObjective { get; private set; }
        public string CalTestImageSiteFilePrefix { get; private set; }
        public string CalTestImageSiteFriendlyName { get; private set; }

        public static string DeviceLocalFileFullName(int calTestId, CalTestTypeCode calTestType, CalTestImageTypeCode imageType,
            ImageFileTypeCode fileType,
            string calTestImageSiteFilePrefix)
        {
            // The device path uses a fixed drive folder, and the platform's directory separator
            // goes between the segments added after it.
            var baseUri = @"D:\SolletraFiles\Cal\Images";
            return Path(System.IO.Path.DirectorySeparatorChar, baseUri, calTestType, calTestId, imageType, fileType, calTestImageSiteFilePrefix);
        }

        public static string DemoLocalFileFullName(string archivePath, int calTestId, CalTestTypeCode calTestType, CalTestImageTypeCode imageType,
            ImageFileTypeCode fileType,
            string calTestImageSiteFilePrefix)
        {
            // The literal tail is joined to archivePath with backslashes as text. Only the
            // segments after it use the platform separator.
            var baseUri = archivePath + @"\SolletraFiles\Cal\Images";
            return Path(System.IO.Path.DirectorySeparatorChar, baseUri, calTestType, calTestId, imageType, fileType, calTestImageSiteFilePrefix);
        }

        public static string IisShareUriString(string deviceDescriptor, int calTestId, CalTestTypeCode calTestType, CalTestImageTypeCode imageType,
            ImageFileTypeCode fileType, string calTestImageSiteFilePrefix)
        {
            // The device descriptor fills the host slot of the URL, and the path segments after it
            // are always joined with '/'.
            var uriString = "http://{0}/IncuCyteWS/Cal/Images";
            return Path('/', uriString.FormatSafe(deviceDescriptor), calTestType, calTestId, imageType, fileType, calTestImageSiteFilePrefix);
        }

        /// <summary>
        /// Output is base, separator, test type, separator, then a file name of id, site prefix and
        /// image-type letter joined by '-', with the dotless extension. For example, with '\', id
        /// 7, prefix "S1" and a phase image, the result is D:\SolletraFiles\Cal\Images\&lt;test
        /// type&gt;\7-S1-P.&lt;extension&gt;.
        /// </summary>
        private static string Path(char pathSeparator, string baseUri, CalTestTypeCode calTestType, int calTestId, CalTestImageTypeCode imageType,
            ImageFileTypeCode fileType, string calTestImageSiteFilePrefix)
        {
            return "{1}{0}{2}{0}{3}-{4}-{5}.{6}".FormatSafe(pathSeparator, baseUri, calTestType, calTestId, calTestImageSiteFilePrefix,
                imageType.ToImageType().FileNameImageTypeComponent, fileType.GetExtensionDotless());
        }
}

    /// <summary>
    /// Flat public-field copy of the info, which the state constructor of CalTestImageInfo reads
    /// back. Unlike the main constructor, it also carries the site prefix and friendly name.
    /// </summary>
    public class CalTestImageInfoState : BlenderImageInfoState
    {
        public int ID;
        public DateTime DateTime;
        public CalTestImageTypeCode ImageType;
        public string CalTestImageSiteFriendlyName;
        public string CalTestImageSiteFilePrefix;
        public ObjectiveState AcquisitionObjective;
    }
}
