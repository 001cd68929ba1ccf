/*
 * Holds which configuration steps to run, the database logs, and the fan configuration and build
 * type to write into the calib file. It converts this to and from a configActionState XML element.
 * Update pushes the fan and build-type numbers into a CalibFileDocument. ToXElement writes
 * calibStep, licensingStep and dbLoadStep children. Create reads back the three doIt flags and the
 * two numbers, and leaves the key file name and both logs at their defaults.
 */
using Solletra.IncuCyte.Data.SqlServers;
using Solletra.Xml.Linq;
using System;
using System.Xml.Linq;

namespace Solletra.IncuCyte.Manufacturing
{
    [Serializable]
    public class ConfigActionState
    {
        public const string XName = "configActionState";
        private const string CalibFileStepXName = "calibStep";
        private const string DbLoadStepXName = "dbLoadStep";
        private const string DbLogXName = "dbLog";
        private const string LicensingStepXName = "licensingStep";
        private const string DoItXName = "doIt";
        private const string HardwareConfigXName = "hardwareConfig";
        private const string BuildTypeXName = "buildType";

        /// <summary>
        /// Defaults: all three steps on, an empty key file name, no logs, fan configuration 2 and
        /// build type 1.
        /// </summary>
        public ConfigActionState() : this(true, true, string.Empty, true, null, null, 2, 1) {}

        public ConfigActionState(bool doCalibFileStep, bool doLicensingStep,
            string aLicensingPrivateKeyFileName, bool doDbLoadStep, DatabasesCreationLog aDbCreationLog,
            DatabasesUpdateLog aDbUpdateLog, int hardwareConfig, int buildType)
        {
            DoCalibFileStep = doCalibFileStep;
            DoLicensingStep = doLicensingStep;
            LicensingPrivateKeyFileName = aLicensingPrivateKeyFileName;
            DoDbLoadStep = doDbLoadStep;
            DbCreationLog = aDbCreationLog;
            DbUpdateLog = aDbUpdateLog;
            FanConfiguration = hardwareConfig;
            BuildType = buildType;
        }

        public bool DoCalibFileStep { get; set; }
        public bool DoDbLoadStep { get; set; }
        public DatabasesCreationLog DbCreationLog { get; set; }
        public DatabasesUpdateLog DbUpdateLog { get; set; }
        public bool DoLicensingStep { get; set; }
        public string LicensingPrivateKeyFileName { get; set; }
        /// <summary>
        /// These two are settable only inside the class, so outside code fixes them through the
        /// constructor or Create.
        /// </summary>
        public int FanConfiguration { get; private set; }
        public int BuildType { get; private set; }

        public bool HasAnyActions
        {
            get
            {
                // True if at least one of the three step flags is set; the key file name and the
                // logs do not count.
                return DoCalibFileStep || DoDbLoadStep || DoLicensingStep;
            }
        }

        public void Update(CalibFileDocument doc)
        {
            doc.SetFanConfigNumber(FanConfiguration);
            doc.SetBuildTypeNumber(BuildType);
        }

        public XElement ToXElement()
        {
            XElement r = new XElement(XName);

            XElement souceXElement = new XElement(CalibFileStepXName,
                new XAttribute(DoItXName, DoCalibFileStep),
                new XAttribute(HardwareConfigXName, FanConfiguration),
                new XAttribute(BuildTypeXName, BuildType)
                );
            r.Add(souceXElement);

            XElement licensingStepXElement = new XElement(LicensingStepXName,
                new XAttribute(DoItXName, DoLicensingStep)
                );
            r.Add(licensingStepXElement);

            XElement dbStepXElement = new XElement(DbLoadStepXName,
                new XAttribute(DoItXName, DoDbLoadStep)
                );

            // The log children are written only when a log is present, and Create does not read
            // them back.
            if (DbCreationLog != null)
            {
                dbStepXElement.Add(
                    DbCreationLog.ToXElement()
                    );
            }

            if (DbUpdateLog != null)
            {
                dbStepXElement.Add(
                    DbUpdateLog.ToXElement()
                    );
            }

            r.Add(dbStepXElement);

            return r;
        }

        public static ConfigActionState Create(XElement xe)
        {
            SnAssert.NotNull(xe);
            xe.AssertLocalName(XName);

            // Create starts from the default instance, so any field not read below keeps its
            // default value.
            ConfigActionState properties = new ConfigActionState();
            properties.DoCalibFileStep = xe.Element(CalibFileStepXName).BooleanAttributeVal(DoItXName);
            XElement fromXElement = xe.Element(LicensingStepXName);
            properties.DoLicensingStep = fromXElement.BooleanAttributeVal(DoItXName);
            properties.DoDbLoadStep = xe.Element(DbLoadStepXName).BooleanAttributeVal(DoItXName);
            // When calibStep is missing, the fan configuration becomes 0 rather than the
            // constructor default of 2, while the build type falls back to 1.
            properties.FanConfiguration = xe.Element(CalibFileStepXName) == null ? 
                0 : 
                xe.Element(CalibFileStepXName).Int32AttributeVal(HardwareConfigXName);
            properties.BuildType = xe.Element(CalibFileStepXName) == null ?
                1 :
                xe.Element(CalibFileStepXName).Int32AttributeVal(BuildTypeXName);

            return properties;
        }
    }
}
