/*
 * Calls the device service for its scan calendar, a reference layout, the cube and objective
 * lists, the active objective, licences and stored app settings. Each method puts its arguments
 * into an object array in signature order and passes that array, with its own name, to the
 * inherited Invoke. It then casts the first returned object to the response class declared further
 * down. The calendar calls narrow step by step: AllScanYears takes nothing, AllScanMonths takes a
 * year, AllScanDays a year and month, and AllScanTimes a full day, so a caller walks them in that
 * order and uses each reply's values as the next call's arguments. The XML serializer fills the
 * response classes from the reply, and they all derive from WebServicesResponse.
 */
using System;
using Solletra.IncuCyte.Models.Domain.Scans.ReferenceLayouts;

namespace Solletra.IncuCyte.Client.StandardWebServices
{
    /// <summary>
    /// The Standard service's calls of the device screens: scan calendar and scans, cubes and
    /// objectives, active objective, licences and the device's app settings; the reference layout
    /// comes as the device's own type (a scan comes through StandardStates).
    /// </summary>
    public partial class Standard
    {
        /// <summary>
        /// With no arguments, Invoke still sends an empty AllScanYears wrapper element. The int
        /// array in the reply is what a calendar walk feeds, one value at a time, into
        /// AllScanMonths.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/AllScanYears", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public AllScanYearsResp AllScanYears()
        {
            // Invoke finds this method's metadata by the name string, so the string, the C# method
            // name and the action in the attribute must change together. Renaming only one of them
            // makes the call fail inside Invoke.
            object[] results = this.Invoke("AllScanYears", new object[] {  });
            // results[0] is the deserialized result element, already of the method's return type,
            // so the cast cannot mismatch. If the reply holds no result element, it is null, the
            // cast passes null through, and the caller's first member access throws.
            return (AllScanYearsResp)results[0];
        }

        /// <summary>
        /// In the wrapped literal style each parameter name becomes a child element name, so
        /// renaming year here changes what the service receives even though every caller still
        /// compiles.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/AllScanMonths", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public AllScanMonthsResp AllScanMonths(int year)
        {
            object[] results = this.Invoke("AllScanMonths", new object[] { year });
            return (AllScanMonthsResp)results[0];
        }

        /// <summary>
        /// Invoke pairs array entries with parameters by position, so { year, month } must stay in
        /// signature order; { month, year } still compiles and sends each number under the other's
        /// element.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/AllScanDays", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public AllScanDaysResp AllScanDays(int year, int month)
        {
            object[] results = this.Invoke("AllScanDays", new object[] { year, month });
            return (AllScanDaysResp)results[0];
        }

        /// <summary>
        /// The reply switches from int arrays to DateTime values, giving points in time inside the
        /// chosen day rather than another level of calendar numbers.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/AllScanTimes", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public AllScanTimesResp AllScanTimes(int year, int month, int day)
        {
            object[] results = this.Invoke("AllScanTimes", new object[] { year, month, day });
            return (AllScanTimesResp)results[0];
        }

        /// <summary>
        /// scanLayoutID is the single argument. The reply's Value is deserialized into
        /// ReferenceLayout, so only that type's public writable members can be filled from the XML.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetReferenceScanLayout", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetReferenceScanLayoutResp GetReferenceScanLayout(int scanLayoutID)
        {
            object[] results = this.Invoke("GetReferenceScanLayout", new object[] { scanLayoutID });
            return (GetReferenceScanLayoutResp)results[0];
        }

        /// <summary>
        /// One call fills two lists: Cubes and Objectives are read from sibling elements of the
        /// same result, and either can come back null if its element is missing.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetAllCubesAndObjectives", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetAllCubesAndObjectivesResp GetAllCubesAndObjectives()
        {
            object[] results = this.Invoke("GetAllCubesAndObjectives", new object[] {  });
            return (GetAllCubesAndObjectivesResp)results[0];
        }

        /// <summary>
        /// objID and userID are both int, so a swapped call compiles and sends the user id as the
        /// objective. The reply class adds nothing, so only what WebServicesResponse carries tells
        /// the outcome.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/SetActiveObjective", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SetActiveObjectiveResp SetActiveObjective(int objID, int userID)
        {
            object[] results = this.Invoke("SetActiveObjective", new object[] { objID, userID });
            return (SetActiveObjectiveResp)results[0];
        }

        /// <summary>
        /// A present result with no Value element leaves Value at its default of false, while a
        /// missing result makes the whole response null.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/HasColorCubeLicense", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public HasColorCubeLicenseResp HasColorCubeLicense()
        {
            object[] results = this.Invoke("HasColorCubeLicense", new object[] {  });
            return (HasColorCubeLicenseResp)results[0];
        }

        /// <summary>
        /// The serializer writes the DateTime according to its Kind: Utc gets a trailing Z, Local
        /// gets the machine's offset and Unspecified gets none. The same clock reading can
        /// therefore mean different instants to the service.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/IsValidControllerUpdateLicense", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public IsValidControllerUpdateLicenseResp IsValidControllerUpdateLicense(DateTime updaterMajorReleaseDate)
        {
            object[] results = this.Invoke("IsValidControllerUpdateLicense", new object[] { updaterMajorReleaseDate });
            return (IsValidControllerUpdateLicenseResp)results[0];
        }

        /// <summary>
        /// Both arrays are marked base64Binary and travel as base64 text. licenses and signature
        /// share a type, so swapping them compiles; the order must stay licenses, signature,
        /// userName.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/UpdateLicenses", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public UpdateLicensesResp UpdateLicenses([System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] licenses, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] signature, string userName)
        {
            object[] results = this.Invoke("UpdateLicenses", new object[] { licenses, signature, userName });
            return (UpdateLicensesResp)results[0];
        }

        /// <summary>
        /// One reply carries two ints. Their property names, including the _ms suffix, are the
        /// element names the serializer matches, so neither can be renamed on its own.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetJobProcessorAppSettings", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetJobProcessorAppSettingsResp GetJobProcessorAppSettings()
        {
            object[] results = this.Invoke("GetJobProcessorAppSettings", new object[] {  });
            return (GetJobProcessorAppSettingsResp)results[0];
        }

        /// <summary>
        /// This call and the four after it share GetStringAppSettingResp and differ only in the
        /// operation name sent, so each yields a single string Value.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetSystemIdentifierAppSetting", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetStringAppSettingResp GetSystemIdentifierAppSetting()
        {
            object[] results = this.Invoke("GetSystemIdentifierAppSetting", new object[] {  });
            return (GetStringAppSettingResp)results[0];
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetControllerMachineNameAppSetting", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetStringAppSettingResp GetControllerMachineNameAppSetting()
        {
            object[] results = this.Invoke("GetControllerMachineNameAppSetting", new object[] {  });
            return (GetStringAppSettingResp)results[0];
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetControllerSerialNumberAppSetting", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetStringAppSettingResp GetControllerSerialNumberAppSetting()
        {
            object[] results = this.Invoke("GetControllerSerialNumberAppSetting", new object[] {  });
            return (GetStringAppSettingResp)results[0];
        }

        /// <summary>
        /// The limit arrives as a string inside GetStringAppSettingResp, so a caller that needs a
        /// number must parse it and handle a null or unparsable Value.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetArchiveHardSizeLimit", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetStringAppSettingResp GetArchiveHardSizeLimit()
        {
            object[] results = this.Invoke("GetArchiveHardSizeLimit", new object[] {  });
            return (GetStringAppSettingResp)results[0];
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetArchiveSoftSizeLimit", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetStringAppSettingResp GetArchiveSoftSizeLimit()
        {
            object[] results = this.Invoke("GetArchiveSoftSizeLimit", new object[] {  });
            return (GetStringAppSettingResp)results[0];
        }

        /// <summary>
        /// The reply has its own class although its shape, one bool Value, matches
        /// HasColorCubeLicenseResp. The cast on the return line needs this exact type, so the two
        /// classes are not interchangeable.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/IsSolletraOwnedDevice", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetIsSolletraOwnedDeviceAppSettingResp IsSolletraOwnedDevice()
        {
            object[] results = this.Invoke("IsSolletraOwnedDevice", new object[] {  });
            return (GetIsSolletraOwnedDeviceAppSettingResp)results[0];
        }

    }

    /// <summary>
    /// The XML serializer builds each response class through its implicit public parameterless
    /// constructor and public setters. A property's name is the element it reads, and an absent
    /// element leaves the property at its default.
    /// </summary>
    public class AllScanYearsResp : WebServicesResponse
    {
        public int[] Value { get; set; }
    }

    public class AllScanMonthsResp : WebServicesResponse
    {
        public int[] Value { get; set; }
    }

    public class AllScanDaysResp : WebServicesResponse
    {
        public int[] Value { get; set; }
    }

    public class AllScanTimesResp : WebServicesResponse
    {
        public DateTime[] Value { get; set; }
    }

    public class GetReferenceScanLayoutResp : WebServicesResponse
    {
        public ReferenceLayout Value { get; set; }
    }

    /// <summary>
    /// Both arrays stay null, not empty, when their elements are missing, so each must be tested
    /// before iterating.
    /// </summary>
    public class GetAllCubesAndObjectivesResp : WebServicesResponse
    {
        public CubeState[] Cubes { get; set; }
        public ObjectiveState[] Objectives { get; set; }
    }

    /// <summary>
    /// No members beyond the base, so SetActiveObjective's outcome shows only in what
    /// WebServicesResponse defines.
    /// </summary>
    public class SetActiveObjectiveResp : WebServicesResponse
    {
    }

    public class HasColorCubeLicenseResp : WebServicesResponse
    {
        public bool Value { get; set; }
    }

    public class IsValidControllerUpdateLicenseResp : WebServicesResponse
    {
        public bool Value { get; set; }
    }

    public class UpdateLicensesResp : WebServicesResponse
    {
    }

    public class GetJobProcessorAppSettingsResp : WebServicesResponse
    {
        public int TaskProcessorSleepAfterLoadException_ms { get; set; }
        public int JobProcessorTaskSeenCountLimit { get; set; }
    }

    /// <summary>
    /// Value stays null when the setting element is absent from the reply, and that applies to all
    /// five calls that share this class.
    /// </summary>
    public class GetStringAppSettingResp : WebServicesResponse
    {
        public string Value { get; set; }
    }

    public class GetIsSolletraOwnedDeviceAppSettingResp : WebServicesResponse
    {
        public bool Value { get; set; }
    }
}
