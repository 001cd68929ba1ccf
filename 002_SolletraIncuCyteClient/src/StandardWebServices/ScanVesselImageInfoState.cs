using System;
using System.Xml.Serialization;

namespace Solletra.IncuCyte.Client.StandardWebServices
{
    [Serializable()]
    [System.CodeDom.Compiler.GeneratedCode("System.Xml", "4.7.2612.0")]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    public class ScanVesselImageInfoState : BlenderImageInfoState
    {
        private int idField;
        private int vesselIDField;
        private DateTime scanDateTimeField;
        private SwellState swellField;
        private SwellSiteState swellSiteField;
        private DateTime acquiredAtField;
        private ScanVesselImageTypeCode imageTypeField;
        private ImageSizePixelsState chipSourceImageSizeField;
        private float? imageMedianField;

        public int ID
        {
            get { return idField; }
            set { idField = value; }
        }

        public int VesselID
        {
            get { return vesselIDField; }
            set { vesselIDField = value; }
        }

        public DateTime ScanDateTime
        {
            get { return scanDateTimeField; }
            set { scanDateTimeField = value; }
        }

        public SwellState Swell
        {
            get { return swellField; }
            set { swellField = value; }
        }

        public SwellSiteState SwellSite
        {
            get { return swellSiteField; }
            set { swellSiteField = value; }
        }

        public DateTime AcquiredAt
        {
            get { return acquiredAtField; }
            set { acquiredAtField = value; }
        }

        public ScanVesselImageTypeCode ImageType
        {
            get { return imageTypeField; }
            set { imageTypeField = value; }
        }

        public ImageSizePixelsState ChipSourceImageSize
        {
            get { return chipSourceImageSizeField; }
            set { chipSourceImageSizeField = value; }
        }

        public float? ImageMedian
        {
            get { return imageMedianField; }
            set { imageMedianField = value; }
        }
    }
}
