/*
 * Describes one device's configuration request: controller and gantry serial numbers, whether auto
 * warm-up is disabled, the license set, the objective magnification and the build type. The build
 * type picks the calib template path. Update writes the serial numbers and warm-up flag into a
 * loaded CalibFileDocument. The spec converts to and from a configSpecState XML element. The build
 * type is neither written nor read there, so a spec rebuilt from XML has the default BuildTypeCode
 * until a caller sets it.
 */
using Solletra.IncuCyte.LicenseValidation;
using Solletra.IncuCyte.Models.Devices.BuildTypes;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.Xml.Linq;
using System;
using System.Xml.Linq;

namespace Solletra.IncuCyte.Manufacturing
{
    [Serializable]
    public class ConfigSpec
    {
        public const string XName = "configSpecState";

        private const string ControllerSerialNumberXName = "controllerSerialNumber";

        private const string GantrySerialNumberXName = "gantrySerialNumber";

        private const string DisableAutoWarmupXName = "disableAutoWarmup";

        private const string OpticalMagnificationXName = "opticalMagnification";

        public bool DisableAutoWarmup
        {
            get;
            private set;
        }

        public string ControllerSerialNumber
        {
            get;
            private set;
        }

        public string GantrySerialNumber
        {
            get;
            private set;
        }

        public IcLicenseSet LicenseSet
        {
            get;
            private set;
        }

        /// <summary>
        /// Null when no license set is held; otherwise the device tag of that set.
        /// </summary>
        public string ExpectedDeviceTag
        {
            get
            {
                if (this.LicenseSet == null)
                {
                    return null;
                }
                return this.LicenseSet.DeviceTag;
            }
        }

        public ObjectiveMagnification Magnification
        {
            get;
            private set;
        }

		public BuildTypeCode BuildTypeConfig
        {
			get;
			set;
        }

        /// <summary>
        /// Resolved from BuildTypeConfig on every read, so changing the build type changes the
        /// template that the next calib file Configure loads.
        /// </summary>
        public string CalibTemplateFilePath
        {
            get
            {
                return BuildTypeConfig.ToBuildType().CalibFilePath;
            }
        }

        public string VesselwareDirectory
        {
            get
            {
                return Properties.Settings.Default.Config_Vesselware_ConfigRelativePath;
            }
        }

        public ConfigSpec(string aControllerSerialNumber, string aGantrySerialNumber,
            bool disableAutoWarmup, IcLicenseSet aLicenseSet, ObjectiveMagnification aMagnification, BuildTypeCode BuildType)
        {
            // Only the license set and the magnification are asserted non-null here.
            SnAssert.NotNull(aLicenseSet, aMagnification);

            this.BuildTypeConfig = BuildType;
            this.ControllerSerialNumber = aControllerSerialNumber;
            this.GantrySerialNumber = aGantrySerialNumber;
            this.DisableAutoWarmup = disableAutoWarmup;
            this.LicenseSet = aLicenseSet;
            this.Magnification = aMagnification;
        }

        public ConfigSpec(XElement xe)
        {
            SnAssert.NotNull(xe);
            xe.AssertLocalName(XName);

            this.ControllerSerialNumber = xe.StringAttributeVal(ControllerSerialNumberXName);
            this.GantrySerialNumber = xe.StringAttributeVal(GantrySerialNumberXName);
            // A missing attribute means auto warm-up is not disabled.
            this.DisableAutoWarmup = xe.Attribute(DisableAutoWarmupXName) == null ? 
                false : xe.BooleanAttributeVal(DisableAutoWarmupXName);
            string magnificationCode = xe.StringAttributeVal(OpticalMagnificationXName);
            // The attribute holds an ObjectiveMagnificationCode member name, in the form
            // ToXElement writes it. Enum.Parse throws ArgumentException for any other text.
            ObjectiveMagnificationCode code = (ObjectiveMagnificationCode)Enum.Parse(typeof(ObjectiveMagnificationCode), magnificationCode);
            Magnification = code.ToObjectiveMagnification();
            XElement icLicenseSetXe = xe.Element("licenseItemSet");
            IcLicenseSetIO licensingXXio = new IcLicenseSetIO();
            LicenseSet = licensingXXio.FromXElement(icLicenseSetXe);
        }

        /// <summary>
        /// Each of these keys must already be in the loaded template, or the document throws
        /// ConfigFileException.
        /// </summary>
        public void Update(CalibFileDocument doc)
        {
            doc.SetControllerSerialNumber(ControllerSerialNumber);
            doc.SetGantrySerialNumber(GantrySerialNumber);
            doc.SetDisableWarmUpAtBoot(DisableAutoWarmup);
        }

        public XElement ToXElement()
        {
            IcLicenseSetIO licensingIO = new IcLicenseSetIO();

            XElement r = new XElement(XName,
                new XAttribute(ControllerSerialNumberXName, ControllerSerialNumber),
                new XAttribute(GantrySerialNumberXName, GantrySerialNumber),
                new XAttribute(DisableAutoWarmupXName, DisableAutoWarmup),
                licensingIO.ToXElement(this.LicenseSet),
                new XAttribute(OpticalMagnificationXName, Magnification.TypeCode.ToString()));
            return r;
        }
    }
}
