/*
 * Builds a unique string key for a scan-vessel image from the controller serial number and the
 * image's full local device path. That path comes from the stack identifier, image type, file type
 * and an optional use config. The key is computed once in the constructor and returned by
 * ToString.
 */
using System.Xml.Serialization;

using Solletra.IncuCyte.IO;
using Solletra.Diagnostics;

namespace Solletra.IncuCyte.Models.Domain.Images.ScanVesselImages
{
    public class ScanVesselImageGuid : ImageGuid
    {
        public ScanVesselImageGuid(string aControllerSerialNumber, ScanVesselImageStackIdentifier aIdentifier, ScanVesselImageType aImageType,
            ImageFileTypeCode aFileType, ProcDefImageUseConfig aUseConfig = null)
        {
            ControllerSerialNumber = aControllerSerialNumber;
            Identifier = aIdentifier;
            ImageType = aImageType;
            FileType = aFileType;
            UseConfig = aUseConfig;
            // Must run after every property is set, because MakeValue reads them all to build the
            // path.
            Value = MakeValue();
        }

        /// <summary>
        /// Derives the identifier, scan-vessel image type and file type from the image info before
        /// calling the main constructor.
        /// </summary>
        public ScanVesselImageGuid(string aControllerSerialNumber, ScanVesselImageInfo aInfo, ProcDefImageUseConfig aConfig = null)
            : this(aControllerSerialNumber, new ScanVesselImageStackIdentifier(aInfo), aInfo.ImageType.ToScanVesselImageType(), aInfo.FileType, aConfig)
        {
        }

        public string ControllerSerialNumber { get; private set; }

        public ScanVesselImageStackIdentifier Identifier { get; private set; }

        public int VesselID { get { return Identifier.VesselID; } }

        public ScanVesselImageType ImageType { get; private set; }

        public ImageFileTypeCode FileType { get; private set; }

        public ProcDefImageUseConfig UseConfig { get; private set; }

        public string Value { get; private set; }

        public override string ToString()
        {
            return Value;
        }

        private string MakeValue()
        {
            // The path is built for the local device, whatever machine builds the key, and then
            // combined with the serial number by the base MakeValue.
            var fullFileName = IcResUriMakerExtended.CreateForLocalDeviceExt().ScanVesselImage(Identifier, ImageType, FileType, UseConfig);
            return MakeValue(ControllerSerialNumber, fullFileName);
        }
    }
}
