/*
 * Records one configuration run: its spec, the chosen actions, the start time, and the status of
 * the calib, licensing and database-load steps. It converts this to and from a configState XML
 * element, with the spec and action state as child elements. The statuses can be copied from a
 * ConfigResults at construction or later with SetResults. ExWebServiceEntryPointStatus is not set
 * by any constructor and is not written to XML.
 */
using Solletra.Xml.Linq;
using System;
using System.Xml;
using System.Xml.Linq;

namespace Solletra.IncuCyte.Manufacturing
{
    [Serializable]
    public class ConfigState
    {
        public const string XName = "configState";
        private const string StartTimeXName = "startTime";

        private const string CalibStatusXName = "calibStatus";

        private const string LicensingStatusXName = "licensingStatus";

        private const string DbLoadStatusXName = "dbLoad";

        public ConfigSpec Spec;

        public ConfigActionState ActionState;

        public DateTime StartTime;

        public ConfigStepStatusCode CalibStatus;

        public ConfigStepStatusCode LicensingStatus;

        public ConfigStepStatusCode DbLoadStatus;

        public ConfigStepStatusCode ExWebServiceEntryPointStatus;

        /// <summary>
        /// Leaves Spec and ActionState null, so ToXElement throws until both are assigned.
        /// </summary>
        public ConfigState() : this(null, null)
        {

        }

        public ConfigState(ConfigSpec specState, ConfigActionState actionState) : this(specState, actionState, DateTime.Now, ConfigStepStatusCode.Unstarted, ConfigStepStatusCode.Unstarted, ConfigStepStatusCode.Unstarted)
        {
        }

        /// <summary>
        /// Takes the start time from the results as well as the three statuses.
        /// </summary>
        public ConfigState(ConfigSpec specState, ConfigActionState actionState, ConfigResults results) : this(
            specState, actionState, results.Start, results.CalibFileStatus,
            results.LicensingFilesStatus, results.ConfigDatabaseStatus)
        {
        }

        public ConfigState(ConfigSpec specState, ConfigActionState actionState,
            DateTime startTime, 
            ConfigStepStatusCode calib,
            ConfigStepStatusCode licensing, 
            ConfigStepStatusCode dbLoad)
        {
            Spec = specState;
            ActionState = actionState;
            StartTime = startTime;
            CalibStatus = calib;
            LicensingStatus = licensing;
            DbLoadStatus = dbLoad;            
        }

        /// <summary>
        /// Copies only the three statuses; StartTime keeps its value.
        /// </summary>
        public void SetResults(ConfigResults results)
        {
            this.CalibStatus = results.CalibFileStatus;
            this.LicensingStatus = results.LicensingFilesStatus;
            this.DbLoadStatus = results.ConfigDatabaseStatus;
        }

        public XElement ToXElement()
        {
            XElement r = new XElement(XName,
                new XAttribute(StartTimeXName, StartTime),
                new XAttribute(CalibStatusXName, CalibStatus),
                new XAttribute(LicensingStatusXName, LicensingStatus),
                new XAttribute(DbLoadStatusXName, DbLoadStatus));

            r.Add(Spec.ToXElement());
            r.Add(ActionState.ToXElement());

            return r;
        }

        public static ConfigState Create(XElement xe)
        {
            SnAssert.NotNull(xe);
            xe.AssertLocalName(XName);

            // The child element names match the XName constants of ConfigSpec and
            // ConfigActionState, and the start time is read in local time.
            return new ConfigState(
                new ConfigSpec(xe.Element("configSpecState")),
                ConfigActionState.Create(xe.Element("configActionState")),
                xe.DateTimeAttributeVal(StartTimeXName, XmlDateTimeSerializationMode.Local),
                (ConfigStepStatusCode) xe.EnumAttributeVal(CalibStatusXName, typeof(ConfigStepStatusCode)),
                (ConfigStepStatusCode) xe.EnumAttributeVal(LicensingStatusXName, typeof(ConfigStepStatusCode)),
                (ConfigStepStatusCode) xe.EnumAttributeVal(DbLoadStatusXName, typeof(ConfigStepStatusCode)));
        }
    }
}
