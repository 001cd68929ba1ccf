/*
 * Calls the device's Service SOAP endpoint synchronously. It fetches event logs and setup files as
 * bytes, asks about scan times and counts, prepares and cleans up a database backup, and fetches
 * device tests. Every method packs its arguments into an object array in parameter order and hands
 * it to Invoke with the operation name. It then casts the first element of the returned array to
 * its result type. The address is set once in the constructor, and the instance keeps no other
 * state between calls.
 */
using System;

namespace Solletra.IncuCyte.Client.ServiceWebServices
{
    /// <summary>
    /// SOAP client of the device's Service service (event logs, setup files, scan counts, device
    /// tests, database backup); the address comes from the settings with localhost replaced by the
    /// device (IncuCyteDeviceUri.CorrectServiceUrl).
    /// </summary>
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="ServiceSoap", Namespace="http://labdevice.example/IncuCyteWS/")]
    public partial class Service : System.Web.Services.Protocols.SoapHttpClientProtocol
    {
        /// <summary>
        /// Url starts as the raw settings value. Until a caller replaces it, for example with the
        /// address from IncuCyteDeviceUri.CorrectServiceUrl, each call goes to that address as
        /// written.
        /// </summary>
        public Service()
        {
            this.Url = global::Solletra.IncuCyte.Client.Properties.Settings.Default.Solletra_IncuCyte_Client_ServiceWebServices_Service;
        }

        /// <summary>
        /// Wrapped literal style turns the parameter names, in order, into child elements of the
        /// request element. Renaming or reordering a parameter therefore changes the message the
        /// device receives, and the same holds for every method below.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://labdevice.example/IncuCyteWS/GetApplicationEventLogsBin", RequestNamespace="http://labdevice.example/IncuCyteWS/", ResponseNamespace="http://labdevice.example/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] GetApplicationEventLogsBin()
        {
            // The base64Binary return attribute makes the XML serializer decode the reply element
            // into bytes, so results[0] is already a byte array.
            object[] results = this.Invoke("GetApplicationEventLogsBin", new object[] {  });
            return (byte[])results[0];
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://labdevice.example/IncuCyteWS/GetSystemEventLogsBin", RequestNamespace="http://labdevice.example/IncuCyteWS/", ResponseNamespace="http://labdevice.example/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] GetSystemEventLogsBin()
        {
            object[] results = this.Invoke("GetSystemEventLogsBin", new object[] {  });
            return (byte[])results[0];
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://labdevice.example/IncuCyteWS/GetSetupFiles", RequestNamespace="http://labdevice.example/IncuCyteWS/", ResponseNamespace="http://labdevice.example/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] GetSetupFiles()
        {
            object[] results = this.Invoke("GetSetupFiles", new object[] {  });
            return (byte[])results[0];
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://labdevice.example/IncuCyteWS/GetNextScanDateTime", RequestNamespace="http://labdevice.example/IncuCyteWS/", ResponseNamespace="http://labdevice.example/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public DateTime GetNextScanDateTime(DateTime scanDateTime)
        {
            // The time is sent as given, and the reply is only unboxed from the result array, so
            // no conversion happens on this side.
            object[] results = this.Invoke("GetNextScanDateTime", new object[] { scanDateTime });
            return (DateTime)results[0];
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://labdevice.example/IncuCyteWS/GetScansCountBetween", RequestNamespace="http://labdevice.example/IncuCyteWS/", ResponseNamespace="http://labdevice.example/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetScansCountBetween(DateTime scanDateTime1, DateTime scanDateTime2)
        {
            // The two times go out in the order given, as scanDateTime1 then scanDateTime2.
            // Nothing here sorts or checks them, so any ordering rule belongs to the device.
            object[] results = this.Invoke("GetScansCountBetween", new object[] { scanDateTime1, scanDateTime2 });
            return (int)results[0];
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://labdevice.example/IncuCyteWS/PrepareDatabaseBackup", RequestNamespace="http://labdevice.example/IncuCyteWS/", ResponseNamespace="http://labdevice.example/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string PrepareDatabaseBackup(string connectionServerName)
        {
            object[] results = this.Invoke("PrepareDatabaseBackup", new object[] { connectionServerName });
            return (string)results[0];
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://labdevice.example/IncuCyteWS/CleanupDatabaseBackup", RequestNamespace="http://labdevice.example/IncuCyteWS/", ResponseNamespace="http://labdevice.example/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void CleanupDatabaseBackup(string fileName)
        {
            // The result array is discarded because the operation returns nothing. A SOAP fault
            // from the device still surfaces as an exception thrown by Invoke.
            this.Invoke("CleanupDatabaseBackup", new object[] { fileName });
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://labdevice.example/IncuCyteWS/GetDeviceTests", RequestNamespace="http://labdevice.example/IncuCyteWS/", ResponseNamespace="http://labdevice.example/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public DeviceTestsResponse GetDeviceTests()
        {
            // Unlike the other methods, this result is a WebServicesResponse subclass rather than
            // a bare value, so the bytes arrive inside a response object together with whatever
            // the base type carries.
            object[] results = this.Invoke("GetDeviceTests", new object[] {  });
            return (DeviceTestsResponse)results[0];
        }
    }

    /// <summary>
    /// Adds a byte payload to the shared response base; the serializer fills DeviceTestsZipBytes
    /// from the reply element of the same name.
    /// </summary>
    public class DeviceTestsResponse : StandardWebServices.WebServicesResponse
    {
        public byte[] DeviceTestsZipBytes { get; set; }
    }
}
